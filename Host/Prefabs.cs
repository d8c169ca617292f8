// The prefab table: what the Unity editor's prefab assets held, rebuilt as plain GameObjects.
// Host's Resources.Load("Prefabs/…") hook (Engine.PrefabFactory) calls Make once per path; the
// engine marks the result as an asset (never started, updated or found) and clones it on
// Instantiate. Sources: the game's own code (its Resources.Load paths, GetChild indices,
// GetComponent<T> on children, OnTrigger* handlers, collision.tag tests).
//
// Notation, one line a prefab:
//   P(path under Prefabs/, game class or null, tag or null, collider box or null, children…)
//   C(name, children…)                        a plain child (engine parts such as SpriteRenderer
//                                             are made on demand by GetComponent)
//   C(name, class, tag, box, children…)       a child carrying a game class, tag and/or collider
//   .At(x, y)                                 the child's local position (.Pos on a P: the root's)
//   Parts("Part", n)                          n plain children Part0 … Part{n-1}
// Children are listed in GetChild order. Boxes are trigger BoxCollider2Ds: Hit is 1×1;
// PlayerBox is the ship's small hit box. Small is the "EnemySmall" tag, which every EnemySmall
// subclass carries (SaitamaUtil/GameManagerTutorial.DamageAllEnemy GetComponent<EnemySmall>() on
// every object with that tag).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Specs are registered by Fill on the first Make call. Each later Make builds a new GameObject
/// tree from the stored Spec, so two loads of one path never share objects.
/// </summary>
public static class Prefabs
{
    /// <summary>A child (or root) of a prefab: name, game class, tag, collider, local position, children.</summary>
    public sealed class Spec
    {
        /// <summary>
        /// This is the GameObject's name. For a root, P sets it to the last segment of the path;
        /// for a child, it is the name given to C.
        /// </summary>
        public string Name;
        /// <summary>
        /// When not null, this class is added with AddComponent at build time. When null, the
        /// object carries no game class of its own.
        /// </summary>
        public Type Class;
        /// <summary>
        /// When not null, this is assigned to the object's tag; null leaves the object untagged.
        /// </summary>
        public string Tag;
        /// <summary>
        /// Null means no collider. Otherwise Build adds a BoxCollider2D of this size, such as Hit's
        /// 1×1 or PlayerBox's 0.24×0.24.
        /// </summary>
        public Vector2? Box;
        /// <summary>
        /// This is the local position within the parent. On a root, it is where a fresh template
        /// starts.
        /// </summary>
        public Vector3 Pos;
        /// <summary>
        /// The array starts empty, so Build can loop over it without a null check. P and C replace
        /// it with the flattened children.
        /// </summary>
        public Spec[] Kids = new Spec[0];

        /// <summary>
        /// At returns a placed copy instead of moving the original, so a spec shared between
        /// prefabs keeps its own position everywhere else.
        /// </summary>
        public Spec At(float x, float y)
        {
            // MemberwiseClone is shallow: the copy shares the Kids array, class, tag and box with
            // the original, and only Pos is set anew.
            var copy = (Spec)MemberwiseClone();
            copy.Pos = new Vector3(x, y, 0f);
            return copy;
        }
    }

    /// <summary>
    /// This is passed in the tag slot of P and C. A null in that slot leaves the object untagged.
    /// </summary>
    private const string Small = "EnemySmall";
    /// <summary>
    /// The box is nullable so it can sit in the same Box slot as a literal null.
    /// </summary>
    private static readonly Vector2? Hit = new Vector2(1f, 1f);
    // Enemy bullets hit the ship by distance (EnemyBullet.hitDepth 0.12), so its contact box for
    // SkyHit, lasers, cannons and the like is as small: 0.24 × 0.24.
    private static readonly Vector2? PlayerBox = new Vector2(0.24f, 0.24f);

    // Shared children.
    // Background child 0: the colour overlay (BackGroundManager tints it; GameManagerStage21B
    // finds it by the name "BackGroundColor").
    private static readonly Spec BgColor = C("BackGroundColor");
    // Cars' child 0: the cannon turret, turned by eulerAngles.z every frame.
    private static readonly Spec Turret = C("Turret");
    // The body that kills the ship on contact (EnemySkyHit tests collision.tag == "Player").
    private static readonly Spec SkyHit = C("SkyHit", typeof(EnemySkyHit), null, Hit);

    /// <summary>
    /// The table is keyed by the full Resources path, including the "Prefabs/" prefix. Only P adds
    /// entries, through Dictionary.Add, which throws on a repeated key, so each path may appear in
    /// Fill just once.
    /// </summary>
    private static readonly Dictionary<string, Spec> table = new Dictionary<string, Spec>();

    /// <summary>The template for a full Resources path ("Prefabs/Enemy1/Enemy11CarBlue"), or null
    /// for a path the game never loads.</summary>
    public static GameObject Make(string path)
    {
        // An empty table means Fill has not run yet. Once Fill has added entries, the check is
        // false on every later call.
        if (table.Count == 0) Fill();
        // A null or unknown path returns null rather than throwing. A known path gets a fresh
        // tree: "Prefabs/Enemy1/Enemy11CarBlue" yields a root named Enemy11CarBlue that carries
        // Enemy11SmallCarBlue, the EnemySmall tag and a 1×1 box, with one child, Turret.
        return path != null && table.TryGetValue(path, out var spec) ? Build(spec) : null;
    }

    /// <summary>
    /// Build is recursive. Each object gets its name, position, class, tag and box, and then its
    /// children are attached in Kids order, so GetChild(i) on the result finds Kids[i].
    /// </summary>
    private static GameObject Build(Spec spec)
    {
        var go = new GameObject(spec.Name);
        // The object has no parent yet, so this is also its world position. For a root it is
        // final; for a child, it is set again after parenting.
        go.transform.localPosition = spec.Pos;
        if (spec.Class != null) go.AddComponent(spec.Class);
        if (spec.Tag != null) go.tag = spec.Tag;
        // AddComponent returns the new collider, so its size is set in the same step.
        if (spec.Box != null) go.AddComponent<BoxCollider2D>().size = spec.Box.Value;
        foreach (var kid in spec.Kids)
        {
            // The child's whole subtree is built before the child is attached to this object.
            var child = Build(kid);
            child.transform.parent = go.transform;
            // The position is set again after the parent is assigned, so the child sits at kid.Pos
            // in its parent's space, whatever the parent assignment did to its position. Detteiu's
            // Right therefore sits at (1.4, 0) from its root.
            child.transform.localPosition = kid.Pos;
        }
        return go;
    }

    /// <summary>
    /// Flatten lets P and C take single specs and Parts arrays mixed in one params list, keeping
    /// the written order: (Parts("Part", 3), SkyHit) gives Part0, Part1, Part2, SkyHit.
    /// </summary>
    private static Spec[] Flatten(object[] kids)
    {
        var list = new List<Spec>();
        foreach (var k in kids)
        {
            // A null child passes neither type test and reaches the throw, as does any other type.
            if (k is Spec s) list.Add(s);
            else if (k is Spec[] many) list.AddRange(many);
            else throw new ArgumentException("a child must be a Spec or Spec[]: " + k);
        }
        return list.ToArray();
    }

    /// <summary>
    /// P registers the spec under "Prefabs/" + path and returns the stored object itself. A caller
    /// can therefore set .Pos on the result and change the table entry, as stages 1 and 4 do.
    /// </summary>
    private static Spec P(string path, Type cls, string tag, Vector2? box, params object[] kids)
    {
        // The name is the text after the last '/', so "BackGround/BackGroundManagerStage1" gives
        // "BackGroundManagerStage1". A path without '/' gives the whole path, since LastIndexOf
        // returns -1.
        var name = path.Substring(path.LastIndexOf('/') + 1);
        var spec = new Spec { Name = name, Class = cls, Tag = tag, Box = box, Kids = Flatten(kids) };
        table.Add("Prefabs/" + path, spec);
        return spec;
    }

    /// <summary>
    /// This makes a plain child with no class, tag or box; its engine parts come on demand at run
    /// time.
    /// </summary>
    private static Spec C(string name, params object[] kids) =>
        new Spec { Name = name, Kids = Flatten(kids) };

    /// <summary>
    /// This has the same fields as P but is not registered, so the spec exists only inside the
    /// prefab that lists it.
    /// </summary>
    private static Spec C(string name, Type cls, string tag, Vector2? box, params object[] kids) =>
        new Spec { Name = name, Class = cls, Tag = tag, Box = box, Kids = Flatten(kids) };

    /// <summary>
    /// Names are numbered from zero: Parts("Phase", 3) gives Phase0, Phase1 and Phase2. An n of 0
    /// gives an empty array, which adds no children.
    /// </summary>
    private static Spec[] Parts(string name, int n)
    {
        var parts = new Spec[n];
        for (int i = 0; i < n; i++) parts[i] = C(name + i);
        return parts;
    }

    /// <summary>
    /// Fill runs once, on the first Make. Each P call adds one entry, nothing removes entries, and
    /// the order of the P calls here does not affect lookups.
    /// </summary>
    private static void Fill()
    {
        // Background roots: where the code does not place them, their start follows from the scroll.
        // Stage 1's area A drifts right by 2/3 of its fall from y 19 to 10 and back left from 8 to
        // -1, and stops at area C's start (-3, -18): it starts at (-3, 19).
        P("BackGround/BackGroundManagerStage1", typeof(BackGroundManagerStage1), null, null, BgColor).Pos = new Vector3(-3f, 19f, 0f);
        // A root without a .Pos assignment starts at (0, 0, 0), as stages 2, 3, 3D, 5 and 6 do
        // here.
        P("BackGround/BackGroundManagerStage2", typeof(BackGroundManagerStage2), null, null, BgColor);
        // BgColor comes first so it stays child 0. Stage 3's areas follow as A1 = 1, A2 = 2, B =
        // 3, C = 4.
        P("BackGround/BackGroundManagerStage3", typeof(BackGroundManagerStage3), null, null, BgColor, C("A1"), C("A2"), C("B"), C("C"));
        // Stage 3D has no children at all, not even the colour overlay.
        P("BackGround/BackGroundManagerStage3D", typeof(BackGroundManagerStage3D), null, null);
        // Stage 4's areas A to D (down to -33.4, right to 38.4, down to -52.6, left to 12.8) take
        // 8662 frames after y 8; they end at 14A's hand-over (frame 9480) from y 26.2.
        P("BackGround/BackGroundManagerStage4", typeof(BackGroundManagerStage4), null, null, BgColor, C("A"), C("B"), C("C"), C("D"), C("E"), C("F0"), C("F1"), C("F2"), C("F3"), C("G")).Pos = new Vector3(0f, 26.2f, 0f);
        // G1 and G2 each hold a child named Sprite, one level deeper than the other areas'
        // children. Their indices are 9 and 10.
        P("BackGround/BackGroundManagerStage5", typeof(BackGroundManagerStage5), null, null, BgColor, C("A1"), C("A2"), C("B"), C("C"), C("D"), C("E1"), C("E2"), C("F"), C("G1", C("Sprite")), C("G2", C("Sprite")));
        // Stage 6 has only two areas after the overlay, A1 = 1 and A2 = 2.
        P("BackGround/BackGroundManagerStage6", typeof(BackGroundManagerStage6), null, null, BgColor, C("A1"), C("A2"));

        // Every car entry lists the same Turret spec. Build makes a separate Turret object for
        // each instance, so turning one turret leaves the others alone.
        P("Enemy1/Enemy11CarBlue", typeof(Enemy11SmallCarBlue), Small, Hit, Turret);
        P("Enemy1/Enemy11CarRed", typeof(Enemy11SmallCarRed), Small, Hit, Turret);
        // The King is untagged, unlike its wings, so objects found by the EnemySmall tag do not
        // include it. Its only child is Phase2.
        P("Enemy1/Enemy11King", typeof(Enemy11LargeKing), null, Hit, C("Phase2"));
        // ShootPos is the wing's only child, at index 0.
        P("Enemy1/Enemy11KingWing", typeof(Enemy11SmallKingWing), Small, Hit, C("ShootPos"));
        P("Enemy1/Enemy11Saiboku", typeof(Enemy11SmallSaiboku), Small, Hit);
        P("Enemy1/Enemy11SaitamaKakure", typeof(EnemySmallSaitamaKakure), Small, Hit);
        // The four supporter paths share one class and differ only in their root names.
        P("Enemy1/Enemy11SupporterOmiyaFemale", typeof(Enemy11SmallSupporter), Small, Hit);
        P("Enemy1/Enemy11SupporterOmiyaMale", typeof(Enemy11SmallSupporter), Small, Hit);
        P("Enemy1/Enemy11SupporterUrawaFemale", typeof(Enemy11SmallSupporter), Small, Hit);
        P("Enemy1/Enemy11SupporterUrawaMale", typeof(Enemy11SmallSupporter), Small, Hit);
        // Muzzle is child 0 and holds Body, reached as GetChild(0).GetChild(0); Ads is child 1.
        P("Enemy1/Enemy11Vanilla", typeof(Enemy11SmallVanilla), Small, Hit, C("Muzzle", C("Body")), C("Ads"));
        P("Enemy1/Enemy21CarBlue", typeof(Enemy21SmallCarBlue), Small, Hit, Turret);
        P("Enemy1/Enemy21CarRed", typeof(Enemy21SmallCarRed), Small, Hit, Turret);
        // This is the same layout as Enemy11King: no tag, a Hit box and a single Phase2 child.
        P("Enemy1/Enemy21King", typeof(Enemy21LargeKing), null, Hit, C("Phase2"));
        P("Enemy1/Enemy21KingWing", typeof(Enemy21SmallKingWing), Small, Hit, C("ShootPos"));
        P("Enemy1/Enemy21Saiboku", typeof(Enemy21SmallSaiboku), Small, Hit);
        P("Enemy1/Enemy21SaitamaKakure", typeof(EnemySmallSaitamaKakure), Small, Hit);
        P("Enemy1/Enemy21SupporterOmiyaFemale", typeof(Enemy21SmallSupporter), Small, Hit);
        P("Enemy1/Enemy21SupporterOmiyaMale", typeof(Enemy21SmallSupporter), Small, Hit);
        P("Enemy1/Enemy21SupporterUrawaFemale", typeof(Enemy21SmallSupporter), Small, Hit);
        P("Enemy1/Enemy21SupporterUrawaMale", typeof(Enemy21SmallSupporter), Small, Hit);
        P("Enemy1/Enemy21Vanilla", typeof(Enemy21SmallVanilla), Small, Hit, C("Muzzle", C("Body")), C("Ads"));

        P("Enemy2/Enemy12CarBlue", typeof(Enemy12SmallCarBlue), Small, Hit, Turret);
        P("Enemy2/Enemy12CarRed", typeof(Enemy12SmallCarRed), Small, Hit, Turret);
        // Part0 to Part2 take indices 0 to 2. SkyHit is child 3 and carries its own class and box,
        // separate from the root's box.
        P("Enemy2/Enemy12Jumangoku", typeof(Enemy12SmallJumangoku), Small, Hit, Parts("Part", 3), SkyHit);
        // Nine plain parts, Part0 to Part8, take indices 0 to 8. There is no SkyHit child, and the
        // root is untagged.
        P("Enemy2/Enemy12LineMusashino", typeof(Enemy12LargeLineMusashino), null, Hit, Parts("Part", 9));
        // The left and right subs share one class and have no children.
        P("Enemy2/Enemy12LineMusashinoSubLeft", typeof(Enemy12SmallLineMusashinoSub), Small, Hit);
        P("Enemy2/Enemy12LineMusashinoSubRight", typeof(Enemy12SmallLineMusashinoSub), Small, Hit);
        P("Enemy2/Enemy12Malaria", typeof(Enemy12SmallMalaria), Small, Hit);
        P("Enemy2/Enemy12Saiboku", typeof(Enemy12SmallSaiboku), Small, Hit);
        P("Enemy2/Enemy12Vanilla", typeof(Enemy12SmallVanilla), Small, Hit, C("Muzzle", C("Body")), C("Ads"));
        P("Enemy2/Enemy22CarBlue", typeof(Enemy22SmallCarBlue), Small, Hit, Turret);
        P("Enemy2/Enemy22CarRed", typeof(Enemy22SmallCarRed), Small, Hit, Turret);
        P("Enemy2/Enemy22Jumangoku", typeof(Enemy22SmallJumangoku), Small, Hit, Parts("Part", 3), SkyHit);
        P("Enemy2/Enemy22LineMusashino", typeof(Enemy22LargeLineMusashino), null, Hit, Parts("Part", 9));
        P("Enemy2/Enemy22LineMusashinoSubLeft", typeof(Enemy22SmallLineMusashinoSub), Small, Hit);
        P("Enemy2/Enemy22LineMusashinoSubRight", typeof(Enemy22SmallLineMusashinoSub), Small, Hit);
        P("Enemy2/Enemy22Malaria", typeof(Enemy22SmallMalaria), Small, Hit);
        P("Enemy2/Enemy22Saiboku", typeof(Enemy22SmallSaiboku), Small, Hit);
        P("Enemy2/Enemy22Vanilla", typeof(Enemy22SmallVanilla), Small, Hit, C("Muzzle", C("Body")), C("Ads"));
        // EnemySmallSaitamaKakure is shared across stage folders, so these entries differ only in
        // path.
        P("Enemy2/EnemySaitamaKakure", typeof(EnemySmallSaitamaKakure), Small, Hit);

        P("Enemy3/Enemy13Atsubei", typeof(Enemy13SmallAtsubei), Small, Hit);
        P("Enemy3/Enemy13CarBlue", typeof(Enemy13SmallCarBlue), Small, Hit, Turret);
        // The NoCannon car has no Turret child, unlike the other cars.
        P("Enemy3/Enemy13CarBlueNoCannon", typeof(Enemy13SmallCarBlueNoCannon), Small, Hit);
        P("Enemy3/Enemy13CarRed", typeof(Enemy13SmallCarRed), Small, Hit, Turret);
        // Kencho and KenchoMini are untagged roots with a box and no children.
        P("Enemy3/Enemy13Kencho", typeof(Enemy13LargeKencho), null, Hit);
        P("Enemy3/Enemy13KenchoMini", typeof(Enemy13LargeKenchoMini), null, Hit);
        // Shadow is the only child, at index 0.
        P("Enemy3/Enemy13Malaria", typeof(Enemy13SmallMalaria), Small, Hit, C("Shadow"));
        P("Enemy3/Enemy13SaitamaBit", typeof(Enemy13SmallSaitamaBit), Small, Hit);
        P("Enemy3/Enemy13SaitamaFly", typeof(EnemySmallSaitamaFly), Small, Hit);
        P("Enemy3/Enemy13SaitamaKakure", typeof(EnemySmallSaitamaKakure), Small, Hit);
        // EnemySmall classes that never read enemyRemainLife (Takasaki, TakasakiCannonGreenB,
        // KonnyakuBomb, HomoBit/Bullet/Shadow/Wange, and in stage 6 BulletGenerator, KiteString,
        // LockPlayer, SaitamaCircle, ShimonitaGun/Unit, UkitaBit) have no box: a box would only eat
        // the shots (LockPlayer sits on the ship itself).
        P("Enemy3/Enemy13Tabasaki", typeof(Enemy13SmallTakasaki), Small, null);
        // The A cannons keep a Hit box. GreenB, on the next line, has none, following the rule
        // above.
        P("Enemy3/Enemy13TakasakiCannonGreenA", typeof(Enemy13SmallTakasakiCannonGreenA), Small, Hit);
        P("Enemy3/Enemy13TakasakiCannonGreenB", typeof(Enemy13SmallTakasakiCannonGreenB), Small, null);
        P("Enemy3/Enemy13TakasakiCannonYellowA", typeof(Enemy13SmallTakasakiCannonYellowA), Small, Hit);
        P("Enemy3/Enemy13TakasakiCannonYellowB", typeof(Enemy13SmallTakasakiCannonYellowB), Small, Hit);
        // The children are ArmRight = 0, ArmLeft = 1, Unused = 2, SkyHit = 3 and Shadow = 4.
        P("Enemy3/Enemy13Yamada", typeof(Enemy13SmallYamada), Small, Hit, C("ArmRight"), C("ArmLeft"), C("Unused"), SkyHit, C("Shadow"));
        P("Enemy3/Enemy23Atsubei", typeof(Enemy23SmallAtsubei), Small, Hit);
        P("Enemy3/Enemy23CarBlue", typeof(Enemy23SmallCarBlue), Small, Hit, Turret);
        P("Enemy3/Enemy23CarBlueNoCannon", typeof(Enemy23SmallCarBlueNoCannon), Small, Hit);
        P("Enemy3/Enemy23CarRed", typeof(Enemy23SmallCarRed), Small, Hit, Turret);
        P("Enemy3/Enemy23Kencho", typeof(Enemy23LargeKencho), null, Hit);
        P("Enemy3/Enemy23KenchoMini", typeof(Enemy23LargeKenchoMini), null, Hit);
        // Konnyaku keeps a box, while its bomb on the next line has none.
        P("Enemy3/Enemy23Konnyaku", typeof(Enemy23SmallKonnyaku), Small, Hit);
        P("Enemy3/Enemy23KonnyakuBomb", typeof(Enemy23SmallKonnyakuBomb), Small, null);
        P("Enemy3/Enemy23Malaria", typeof(Enemy23SmallMalaria), Small, Hit, C("Shadow"));
        P("Enemy3/Enemy23SaitamaFly", typeof(EnemySmallSaitamaFly), Small, Hit);
        P("Enemy3/Enemy23SaitamaKakure", typeof(EnemySmallSaitamaKakure), Small, Hit);
        // ShimonitaRed has a Hit box but no tag, so the EnemySmall tag lookup does not reach it.
        P("Enemy3/Enemy23ShimonitaRed", typeof(Enemy23SmallShimonitaRed), null, Hit);
        P("Enemy3/Enemy23Tabasaki", typeof(Enemy23SmallTakasaki), Small, null);
        P("Enemy3/Enemy23TakasakiCannonGreenA", typeof(Enemy23SmallTakasakiCannonGreenA), Small, Hit);
        P("Enemy3/Enemy23TakasakiCannonGreenB", typeof(Enemy23SmallTakasakiCannonGreenB), Small, null);
        P("Enemy3/Enemy23TakasakiCannonYellowA", typeof(Enemy23SmallTakasakiCannonYellowA), Small, Hit);
        P("Enemy3/Enemy23TakasakiCannonYellowB", typeof(Enemy23SmallTakasakiCannonYellowB), Small, Hit);
        P("Enemy3/Enemy23Yamada", typeof(Enemy23SmallYamada), Small, Hit, C("ArmRight"), C("ArmLeft"), C("Unused"), SkyHit, C("Shadow"));
        // No script: a charge effect, parented to the Kencho and destroyed after 1.5 s.
        P("Enemy3/EnemyX3SaitamaChargeWinder", null, null, null);

        P("Enemy4/Enemy14CarBlue", typeof(Enemy14SmallCarBlue), Small, Hit, Turret);
        P("Enemy4/Enemy14HomoBig", typeof(Enemy14LargeHomoBig), null, Hit);
        // HomoBit has no box, following the rule above, though it keeps the Small tag.
        P("Enemy4/Enemy14HomoBit", typeof(Enemy14SmallHomoBit), Small, null);
        P("Enemy4/Enemy14HomoBlue", typeof(Enemy14SmallHomoBlue), Small, Hit);
        P("Enemy4/Enemy14HomoBullet", typeof(Enemy14SmallHomoBullet), Small, null);
        P("Enemy4/Enemy14HomoFly", typeof(Enemy14SmallHomoFly), Small, Hit);
        P("Enemy4/Enemy14HomoRed", typeof(Enemy14SmallHomoRed), Small, Hit);
        P("Enemy4/Enemy14HomoWalk", typeof(Enemy14SmallHomoWalk), Small, Hit);
        // ShootRight is child 0 and ShootLeft is child 1, matching the other Kobaton entries.
        P("Enemy4/Enemy14KobatonFemale", typeof(Enemy14SmallKobatonFemale), Small, Hit, C("ShootRight"), C("ShootLeft"));
        P("Enemy4/Enemy14KobatonMale", typeof(Enemy14SmallKobatonMale), Small, Hit, C("ShootRight"), C("ShootLeft"));
        // Seven parts, Part0 to Part6, are followed by SkyHit as child 7.
        P("Enemy4/Enemy14LineArakawa", typeof(Enemy14LargeLineArakawa), null, Hit, Parts("Part", 7), SkyHit);
        // The four Moukoneeyo variants share one class and differ only in name.
        P("Enemy4/Enemy14MoukoneeyoA", typeof(Enemy14SmallMoukoneeyo), Small, Hit);
        P("Enemy4/Enemy14MoukoneeyoB", typeof(Enemy14SmallMoukoneeyo), Small, Hit);
        P("Enemy4/Enemy14MoukoneeyoC", typeof(Enemy14SmallMoukoneeyo), Small, Hit);
        P("Enemy4/Enemy14MoukoneeyoD", typeof(Enemy14SmallMoukoneeyo), Small, Hit);
        P("Enemy4/Enemy14SaitamaFly", typeof(EnemySmallSaitamaFly), Small, Hit);
        P("Enemy4/Enemy14SupporterUrawaFemale", typeof(Enemy14SmallSupporter), Small, Hit);
        P("Enemy4/Enemy14SupporterUrawaMale", typeof(Enemy14SmallSupporter), Small, Hit);
        P("Enemy4/Enemy14Vanilla", typeof(Enemy14SmallVanilla), Small, Hit, C("Muzzle", C("Body")), C("Ads"));
        P("Enemy4/Enemy24CarBlue", typeof(Enemy24SmallCarBlue), Small, Hit, Turret);
        // The stage-2 HomoBig carries an Overlay child at index 0; Enemy14HomoBig has no children.
        P("Enemy4/Enemy24HomoBig", typeof(Enemy24LargeHomoBig), null, Hit, C("Overlay"));
        P("Enemy4/Enemy24HomoBit", typeof(Enemy24SmallHomoBit), Small, null);
        P("Enemy4/Enemy24HomoBlue", typeof(Enemy24SmallHomoBlue), Small, Hit);
        P("Enemy4/Enemy24HomoBullet", typeof(Enemy24SmallHomoBullet), Small, null);
        P("Enemy4/Enemy24HomoFly", typeof(Enemy24SmallHomoFly), Small, Hit);
        // HomoFujoshi: shadows 0..2 are destroyed 2, 1, 0 in the death run, so the barrier sprite
        // (Enemy24LargeHomoFujoshiBarrier) comes last as child 3.
        P("Enemy4/Enemy24HomoFujoshi", typeof(Enemy24LargeHomoFujoshi), null, Hit, C("Shadow0"), C("Shadow1"), C("Shadow2"), C("Barrier", typeof(Enemy24LargeHomoFujoshiBarrier), null, null));
        P("Enemy4/Enemy24HomoRed", typeof(Enemy24SmallHomoRed), Small, Hit);
        // The shadow and Wange entries are tagged but have no box, following the rule above.
        P("Enemy4/Enemy24HomoShadow", typeof(Enemy24SmallHomoShadow), Small, null);
        P("Enemy4/Enemy24HomoWalk", typeof(Enemy24SmallHomoWalk), Small, Hit);
        P("Enemy4/Enemy24HomoWange", typeof(Enemy24SmallHomoWange), Small, null);
        P("Enemy4/Enemy24KobatonFemale", typeof(Enemy24SmallKobatonFemale), Small, Hit, C("ShootRight"), C("ShootLeft"));
        P("Enemy4/Enemy24KobatonMale", typeof(Enemy24SmallKobatonMale), Small, Hit, C("ShootRight"), C("ShootLeft"));
        P("Enemy4/Enemy24LineArakawa", typeof(Enemy24LargeLineArakawa), null, Hit, Parts("Part", 7), SkyHit);
        P("Enemy4/Enemy24MoukoneeyoA", typeof(Enemy24SmallMoukoneeyo), Small, Hit);
        P("Enemy4/Enemy24MoukoneeyoB", typeof(Enemy24SmallMoukoneeyo), Small, Hit);
        P("Enemy4/Enemy24MoukoneeyoC", typeof(Enemy24SmallMoukoneeyo), Small, Hit);
        P("Enemy4/Enemy24MoukoneeyoD", typeof(Enemy24SmallMoukoneeyo), Small, Hit);
        P("Enemy4/Enemy24SaitamaFly", typeof(EnemySmallSaitamaFly), Small, Hit);
        P("Enemy4/Enemy24SupporterUrawaFemale", typeof(Enemy24SmallSupporter), Small, Hit);
        P("Enemy4/Enemy24SupporterUrawaMale", typeof(Enemy24SmallSupporter), Small, Hit);
        P("Enemy4/Enemy24Vanilla", typeof(Enemy24SmallVanilla), Small, Hit, C("Muzzle", C("Body")), C("Ads"));
        P("Enemy4/EnemySaitamaKakure", typeof(EnemySmallSaitamaKakure), Small, Hit);

        P("Enemy5/Enemy15Atsubei", typeof(Enemy15SmallAtsubei), Small, Hit);
        P("Enemy5/Enemy15AtsubeiGold", typeof(Enemy15SmallAtsubeiGold), Small, Hit);
        P("Enemy5/Enemy15CarBlue", typeof(Enemy15SmallCarBlue), Small, Hit, Turret);
        // Detteiu: the root holds no box; the two halves are EnemyLarge hit parts. Their x placement
        // is not in the code (only y moves): ±1.4 is a guess. JumangokuA's cannons likewise at ±0.6.
        P("Enemy5/Enemy15Detteiu", typeof(Enemy15LargeDetteiu), null, null, C("Right", typeof(Enemy15LargeDetteiuHit), null, Hit).At(1.4f, 0f), C("Left", typeof(Enemy15LargeDetteiuHit), null, Hit).At(-1.4f, 0f));
        // Gobo: the laser is a child (at frame 180 it destroys its parent, the whole Gobo).
        P("Enemy5/Enemy15Gobo", null, null, null, C("Laser", typeof(Enemy15SmallGoboLaser), Small, Hit));
        // The children are Part0 to Part2, SkyHit = 3, CannonRight = 4 at x 0.6 and CannonLeft = 5
        // at x -0.6. Each cannon carries its own class, Small tag and box, so shots hit it
        // separately from the body.
        P("Enemy5/Enemy15JumangokuA", typeof(Enemy15SmallJumangokuA), Small, Hit, Parts("Part", 3), SkyHit, C("CannonRight", typeof(Enemy15SmallJumangokuCannon), Small, Hit).At(0.6f, 0f), C("CannonLeft", typeof(Enemy15SmallJumangokuCannon), Small, Hit).At(-0.6f, 0f));
        // JumangokuB has the same parts and SkyHit but no cannons.
        P("Enemy5/Enemy15JumangokuB", typeof(Enemy15SmallJumangokuB), Small, Hit, Parts("Part", 3), SkyHit);
        P("Enemy5/Enemy15KobatonFemale", typeof(Enemy15SmallKobatonFemale), Small, Hit, C("ShootRight"), C("ShootLeft"));
        // Madam = 0, Wing = 1 and Ebifurai = 2, with ShootPos under Ebifurai at
        // GetChild(2).GetChild(0).
        P("Enemy5/Enemy15Madam", typeof(Enemy15LargeMadam), null, Hit, C("Madam"), C("Wing"), C("Ebifurai", C("ShootPos")));
        P("Enemy5/Enemy15Malaria", typeof(Enemy15SmallMalaria), Small, Hit);
        // The three children Phase0 to Phase2 take indices 0 to 2.
        P("Enemy5/Enemy15Marimo", typeof(Enemy15LargeMarimo), null, Hit, Parts("Phase", 3));
        P("Enemy5/Enemy15Miso", typeof(Enemy15SmallMiso), Small, Hit);
        P("Enemy5/Enemy15MoukoneeyoA", typeof(Enemy15SmallMoukoneeyo), Small, Hit);
        P("Enemy5/Enemy15MoukoneeyoB", typeof(Enemy15SmallMoukoneeyo), Small, Hit);
        P("Enemy5/Enemy15MoukoneeyoC", typeof(Enemy15SmallMoukoneeyo), Small, Hit);
        P("Enemy5/Enemy15MoukoneeyoD", typeof(Enemy15SmallMoukoneeyo), Small, Hit);
        P("Enemy5/Enemy15Pirania", typeof(Enemy15SmallPirania), Small, Hit);
        P("Enemy5/Enemy15SaitamaFly", typeof(EnemySmallSaitamaFly), Small, Hit);
        // The root carries the body class. Its child "Body" holds ArmRight and ArmLeft, reached as
        // GetChild(0).GetChild(0) and GetChild(0).GetChild(1).
        P("Enemy5/Enemy15Senkosha", typeof(Enemy15LargeSenkoshaBody), null, Hit, C("Body", C("ArmRight"), C("ArmLeft")));
        // The arm and cannon also exist as separate prefabs, each with the Small tag and a box.
        P("Enemy5/Enemy15SenkoshaArm", typeof(Enemy15SmallSenkoshaArm), Small, Hit);
        P("Enemy5/Enemy15SenkoshaCannon", typeof(Enemy15SmallSenkoshaCannon), Small, Hit);
        P("Enemy5/Enemy15Yamada", typeof(Enemy15SmallYamada), Small, Hit, C("ArmRight"), C("ArmLeft"));
        P("Enemy5/Enemy25Atsubei", typeof(Enemy25SmallAtsubei), Small, Hit);
        P("Enemy5/Enemy25AtsubeiGold", typeof(Enemy25SmallAtsubeiGold), Small, Hit);
        P("Enemy5/Enemy25CarBlue", typeof(Enemy25SmallCarBlue), Small, Hit, Turret);
        // This uses the same layout as Enemy15Detteiu: the root has no box, and its halves sit at
        // x 1.4 and -1.4 with their own boxes.
        P("Enemy5/Enemy25Detteiu", typeof(Enemy25LargeDetteiu), null, null, C("Right", typeof(Enemy25LargeDetteiuHit), null, Hit).At(1.4f, 0f), C("Left", typeof(Enemy25LargeDetteiuHit), null, Hit).At(-1.4f, 0f));
        // This matches Enemy15Gobo: a classless root whose Laser child carries the class, tag and
        // box.
        P("Enemy5/Enemy25Gobo", null, null, null, C("Laser", typeof(Enemy25SmallGoboLaser), Small, Hit));
        P("Enemy5/Enemy25JumangokuA", typeof(Enemy25SmallJumangokuA), Small, Hit, Parts("Part", 3), SkyHit, C("CannonRight", typeof(Enemy25SmallJumangokuCannon), Small, Hit).At(0.6f, 0f), C("CannonLeft", typeof(Enemy25SmallJumangokuCannon), Small, Hit).At(-0.6f, 0f));
        P("Enemy5/Enemy25JumangokuB", typeof(Enemy25SmallJumangokuB), Small, Hit, Parts("Part", 3), SkyHit);
        P("Enemy5/Enemy25KobatonFemale", typeof(Enemy25SmallKobatonFemale), Small, Hit, C("ShootRight"), C("ShootLeft"));
        P("Enemy5/Enemy25Madam", typeof(Enemy25LargeMadam), null, Hit, C("Madam"), C("Wing"), C("Ebifurai", C("ShootPos")));
        P("Enemy5/Enemy25Malaria", typeof(Enemy25SmallMalaria), Small, Hit);
        P("Enemy5/Enemy25Marimo", typeof(Enemy25LargeMarimo), null, Hit, Parts("Phase", 3));
        P("Enemy5/Enemy25Miso", typeof(Enemy25SmallMiso), Small, Hit);
        P("Enemy5/Enemy25MoukoneeyoA", typeof(Enemy25SmallMoukoneeyo), Small, Hit);
        P("Enemy5/Enemy25MoukoneeyoB", typeof(Enemy25SmallMoukoneeyo), Small, Hit);
        P("Enemy5/Enemy25MoukoneeyoC", typeof(Enemy25SmallMoukoneeyo), Small, Hit);
        P("Enemy5/Enemy25MoukoneeyoD", typeof(Enemy25SmallMoukoneeyo), Small, Hit);
        P("Enemy5/Enemy25Pirania", typeof(Enemy25SmallPirania), Small, Hit);
        P("Enemy5/Enemy25SaitamaFly", typeof(EnemySmallSaitamaFly), Small, Hit);
        P("Enemy5/Enemy25Senkosha", typeof(Enemy25LargeSenkoshaBody), null, Hit, C("Body", C("ArmRight"), C("ArmLeft")));
        P("Enemy5/Enemy25SenkoshaArm", typeof(Enemy25SmallSenkoshaArm), Small, Hit);
        P("Enemy5/Enemy25SenkoshaCannon", typeof(Enemy25SmallSenkoshaCannon), Small, Hit);
        P("Enemy5/Enemy25Yamada", typeof(Enemy25SmallYamada), Small, Hit, C("ArmRight"), C("ArmLeft"));
        P("Enemy5/EnemySaitamaKakure", typeof(EnemySmallSaitamaKakure), Small, Hit);

        // The Enemy6 entries with a null box are the stage-6 classes named in the rule above.
        P("Enemy6/Enemy26BulletGenerator", typeof(Enemy26SmallBulletGenerator), Small, null);
        P("Enemy6/Enemy26GoboLaser", typeof(Enemy26SmallGoboLaser), Small, Hit);
        // Outer is child 0 and Inner is child 1.
        P("Enemy6/Enemy26Gokabo", typeof(Enemy26SmallGokaboCannon), Small, Hit, C("Outer"), C("Inner"));
        // Phase0 to Phase2 take indices 0 to 2, then ShootRight = 3 and ShootLeft = 4.
        P("Enemy6/Enemy26Kite", typeof(Enemy26LargeKite), null, Hit, Parts("Phase", 3), C("ShootRight"), C("ShootLeft"));
        P("Enemy6/Enemy26KiteString", typeof(Enemy26SmallKiteString), Small, null);
        P("Enemy6/Enemy26LockPlayer", typeof(Enemy26SmallLockPlayer), Small, null);
        // The six children are Member0 to Member5.
        P("Enemy6/Enemy26SaitamaCircle", typeof(Enemy26SmallSaitamaCircle), Small, null, Parts("Member", 6));
        P("Enemy6/Enemy26ShimonitaGun", typeof(Enemy26ShimonitaGun), Small, null);
        P("Enemy6/Enemy26ShimonitaGunUnit", typeof(Enemy26ShimonitaGunUnit), Small, null);
        // Ukita: child 0 is unread by the code; it carries the barrier sprite (Enemy26LargeUkitaBarrier
        // follows its parent). 1 = wing, 2 = laser pivot.
        P("Enemy6/Enemy26Ukita", typeof(Enemy26LargeUkita), null, Hit, C("Barrier", typeof(Enemy26LargeUkitaBarrier), null, null), C("Wing"), C("LaserAngle"));
        // LaserAngle is UkitaBit's only child, at index 0, whereas on Ukita the laser pivot is
        // child 2.
        P("Enemy6/Enemy26UkitaBit", typeof(Enemy26SmallUkitaBit), Small, null, C("LaserAngle"));

        // Enemy bullets hit by distance (hitDepth): no box. The dummy (handed out when the pool is
        // empty) stays untagged so bomb clears do not turn its parked position into a coin.
        P("EnemyBullet/EnemyBullet", typeof(EnemyBullet), "BulletEnemy", null);
        // This shares the class and tag of EnemyBullet, so the two prefabs differ only by name.
        P("EnemyBullet/EnemyBullet24Vanilla01", typeof(EnemyBullet), "BulletEnemy", null);
        P("EnemyBullet/EnemyBulletDummy", typeof(EnemyBulletDummy), null, null);
        // The two Shimonita bombs are untagged and have no box.
        P("EnemyBullet/EnemyBulletShimonitaBomb01", typeof(EnemyBulletShimonitaBomb01), null, null);
        P("EnemyBullet/EnemyBulletShimonitaBomb02", typeof(EnemyBulletShimonitaBomb02), null, null);

        // The coin prefabs carry only their class: no tag, box or children.
        P("EnemyCoin/EnemyCoin", typeof(EnemyCoin), null, null);
        P("EnemyCoin/EnemyCoinDummy", typeof(EnemyCoinDummy), null, null);
        P("EnemyCoin/EnemyCoinMultiple", typeof(EnemyCoinMultiple), null, null);

        // "Common" prefabs carry the EnemySmallSaitama / EnemySmallSaitamaCount classes.
        P("EnemyCommon/EnemyCommonSaitama", typeof(EnemySmallSaitama), Small, Hit);
        // The Count variant is untagged and has no box, unlike EnemyCommonSaitama.
        P("EnemyCommon/EnemyCommonSaitamaCount", typeof(EnemySmallSaitamaCount), null, null);

        P("EnemyDisplay/EnemySaitamaBonus", typeof(EnemySaitamaBonus), null, null);
        P("EnemyDisplay/EnemySaitamaBonusFadeaway", typeof(EnemySaitamaBonusFadeaway), null, null);
        // With no class, tag or box, this builds only an empty object named EnemySaitamaBonusText.
        P("EnemyDisplay/EnemySaitamaBonusText", null, null, null);
        P("EnemyDisplay/EnemyTargetLine", typeof(EnemyTargetLine), null, null);
        // The two target texts share one class and differ only in name.
        P("EnemyDisplay/EnemyTargetText01", typeof(EnemyTargetText), null, null);
        P("EnemyDisplay/EnemyTargetText02", typeof(EnemyTargetText), null, null);

        // The fadeaway effects are bare roots carrying only their class.
        P("Fadeaway/FadeawayEnemyDust", typeof(FadeawayEnemyDust), null, null);
        P("Fadeaway/FadeawayEnemyGround", typeof(FadeawayEnemyGround), null, null);
        P("Fadeaway/FadeawayEnemySky", typeof(FadeawayEnemySky), null, null);

        // Each game manager is a bare root carrying only its stage class: no tag, box or children.
        P("GameManager/GameManagerStage11A", typeof(GameManagerStage11A), null, null);
        P("GameManager/GameManagerStage11B", typeof(GameManagerStage11B), null, null);
        P("GameManager/GameManagerStage12A", typeof(GameManagerStage12A), null, null);
        P("GameManager/GameManagerStage12B", typeof(GameManagerStage12B), null, null);
        P("GameManager/GameManagerStage13A", typeof(GameManagerStage13A), null, null);
        P("GameManager/GameManagerStage13B", typeof(GameManagerStage13B), null, null);
        P("GameManager/GameManagerStage13C", typeof(GameManagerStage13C), null, null);
        P("GameManager/GameManagerStage14A", typeof(GameManagerStage14A), null, null);
        P("GameManager/GameManagerStage14B", typeof(GameManagerStage14B), null, null);
        P("GameManager/GameManagerStage15A", typeof(GameManagerStage15A), null, null);
        P("GameManager/GameManagerStage15B", typeof(GameManagerStage15B), null, null);
        P("GameManager/GameManagerStage15C", typeof(GameManagerStage15C), null, null);
        P("GameManager/GameManagerStage15D", typeof(GameManagerStage15D), null, null);
        P("GameManager/GameManagerStage21A", typeof(GameManagerStage21A), null, null);
        P("GameManager/GameManagerStage21B", typeof(GameManagerStage21B), null, null);
        P("GameManager/GameManagerStage22A", typeof(GameManagerStage22A), null, null);
        P("GameManager/GameManagerStage22B", typeof(GameManagerStage22B), null, null);
        P("GameManager/GameManagerStage23A", typeof(GameManagerStage23A), null, null);
        P("GameManager/GameManagerStage23B", typeof(GameManagerStage23B), null, null);
        P("GameManager/GameManagerStage23C", typeof(GameManagerStage23C), null, null);
        P("GameManager/GameManagerStage24A", typeof(GameManagerStage24A), null, null);
        P("GameManager/GameManagerStage24B", typeof(GameManagerStage24B), null, null);
        P("GameManager/GameManagerStage24C", typeof(GameManagerStage24C), null, null);
        P("GameManager/GameManagerStage25A", typeof(GameManagerStage25A), null, null);
        P("GameManager/GameManagerStage25B", typeof(GameManagerStage25B), null, null);
        P("GameManager/GameManagerStage25C", typeof(GameManagerStage25C), null, null);
        P("GameManager/GameManagerStage25D", typeof(GameManagerStage25D), null, null);
        P("GameManager/GameManagerStage26A", typeof(GameManagerStage26A), null, null);
        P("GameManager/GameManagerStage26B", typeof(GameManagerStage26B), null, null);

        // Items and coins are picked up by distance (distanceMagnet): no box.
        P("Item/ItemBomb", typeof(ItemBomb), null, null);
        // The life item, like the bomb item, has no tag and no box.
        P("Item/ItemLife", typeof(ItemLife), null, null);

        // This entry has no class, so it builds only an empty object named MenuWeaponBackGround.
        P("Menu/MenuWeaponBackGround", null, null, null);

        P("Player/PlayerBulletFedeAway", typeof(PlayerBulletFedeAway), null, null);
        // The Dummy variant has its own class and, like PlayerBulletFedeAway, no tag or box.
        P("Player/PlayerBulletFedeAwayDummy", typeof(PlayerBulletFedeAwayDummy), null, null);
        // Player bullets: every enemy handler tests tag BulletPlayer, then GetComponent<PlayerBullet>().
        P("Player/PlayerBulletLinner", typeof(PlayerBullet), "BulletPlayer", Hit);
        // Wide and Linner share the PlayerBullet class, the BulletPlayer tag and a 1×1 box, so
        // they differ only by name.
        P("Player/PlayerBulletWide", typeof(PlayerBullet), "BulletPlayer", Hit);
        P("Player/PlayerFadeaway", typeof(FadeawayPlayer), null, null);
        // The ship: tag Player and the small box on the root (SkyHit, lasers, cannons test
        // collision.tag). Child 0 walk, 1 fly whose child 0 is the airplane; the barrier sprite is a
        // child of its own (PlayerManagerBarrier re-parents itself to PlayerManager.instance).
        // PlayerManagerBomb is NOT here: it belongs once in the StageBattle scene.
        P("Player/PlayerManager", typeof(PlayerManager), "Player", PlayerBox, C("Walk"), C("Fly", C("AirPlane")), C("Barrier", typeof(PlayerManagerBarrier), null, null));
        // No script: an effect destroyed after 2.5 s (not PlayerManagerBomb, whose Start would re-arm
        // the bomb timers every bomb).
        P("Player/PlayerManagerBombEffect", null, null, null);

        // The tutorial cars reuse the shared Turret spec, like the stage cars.
        P("Tutorial/EnemyTutorialCarBlue01", typeof(EnemyTutorialCarBlue01), Small, Hit, Turret);
        P("Tutorial/EnemyTutorialCarBlue02", typeof(EnemyTutorialCarBlue02), Small, Hit, Turret);
        P("Tutorial/EnemyTutorialLargeKencho", typeof(EnemyTutorialLargeKencho), null, Hit);
        P("Tutorial/EnemyTutorialLargeKing01", typeof(EnemyTutorialLargeKing01), null, Hit, C("Phase2"));
        P("Tutorial/EnemyTutorialLargeKing02", typeof(EnemyTutorialLargeKing02), null, Hit, C("Phase2"));
        // Both tutorial LineMusashino entries carry the Small tag and a box, with no Part
        // children.
        P("Tutorial/EnemyTutorialLargeLineMusashino01", typeof(EnemyTutorialLargeLineMusashino01), Small, Hit);
        P("Tutorial/EnemyTutorialLargeLineMusashino02", typeof(EnemyTutorialLargeLineMusashino02), Small, Hit);
        // This has the same three children as Enemy26Ukita and reuses its barrier class at child
        // 0.
        P("Tutorial/EnemyTutorialLargeUkita", typeof(EnemyTutorialLargeUkita), null, Hit, C("Barrier", typeof(Enemy26LargeUkitaBarrier), null, null), C("Wing"), C("LaserAngle"));
        P("Tutorial/EnemyTutorialMoukoneeyoA", typeof(EnemyTutorialSmallMoukoneeyo), Small, Hit);
        P("Tutorial/EnemyTutorialMoukoneeyoB", typeof(EnemyTutorialSmallMoukoneeyo), Small, Hit);
        P("Tutorial/EnemyTutorialMoukoneeyoC", typeof(EnemyTutorialSmallMoukoneeyo), Small, Hit);
        P("Tutorial/EnemyTutorialMoukoneeyoD", typeof(EnemyTutorialSmallMoukoneeyo), Small, Hit);
        P("Tutorial/EnemyTutorialSaiboku01", typeof(EnemyTutorialSmallSaiboku01), Small, Hit);
        P("Tutorial/EnemyTutorialSaiboku02", typeof(EnemyTutorialSmallSaiboku02), Small, Hit);
        P("Tutorial/EnemyTutorialSaitamaFly", typeof(EnemySmallSaitamaFly), Small, Hit);
        P("Tutorial/EnemyTutorialSmallHomoWalk", typeof(EnemyTutorialSmallHomoWalk), Small, Hit);
        // This uses the same layout as the stage Jumangoku: Part0 to Part2, then SkyHit as child
        // 3.
        P("Tutorial/EnemyTutorialSmallJumangoku", typeof(EnemyTutorialSmallJumangoku), Small, Hit, Parts("Part", 3), SkyHit);
        P("Tutorial/EnemyTutorialSmallKobatonFemale", typeof(EnemyTutorialSmallKobatonFemale), Small, Hit, C("ShootRight"), C("ShootLeft"));
        P("Tutorial/EnemyTutorialSmallMalaria01", typeof(EnemyTutorialSmallMalaria01), Small, Hit, C("Shadow"));
        P("Tutorial/EnemyTutorialSmallMalaria02", typeof(EnemyTutorialSmallMalaria02), Small, Hit, C("Shadow"));
        P("Tutorial/EnemyTutorialSmallVanilla01", typeof(EnemyTutorialSmallVanilla01), Small, Hit, C("Muzzle", C("Body")), C("Ads"));
        P("Tutorial/EnemyTutorialSmallVanilla02", typeof(EnemyTutorialSmallVanilla02), Small, Hit, C("Muzzle", C("Body")), C("Ads"));
        // Yamada01 has the five-child layout of Enemy13Yamada. Yamada02 has only the two arms,
        // like Enemy15Yamada.
        P("Tutorial/EnemyTutorialSmallYamada01", typeof(EnemyTutorialSmallYamada01), Small, Hit, C("ArmRight"), C("ArmLeft"), C("Unused"), SkyHit, C("Shadow"));
        P("Tutorial/EnemyTutorialSmallYamada02", typeof(EnemyTutorialSmallYamada02), Small, Hit, C("ArmRight"), C("ArmLeft"));
        P("Tutorial/EnemyTutorialSupporterUrawaFemale", typeof(EnemyTutorialSmallSupporter), Small, Hit);
        P("Tutorial/EnemyTutorialSupporterUrawaMale", typeof(EnemyTutorialSmallSupporter), Small, Hit);
        // Loaded by CanvasTutorial as "Prefabs/Tutorial/GameManagerTutorial" + NN.ToString("00").
        P("Tutorial/GameManagerTutorial01", typeof(GameManagerTutorial01), null, null);
        // The suffixes run from 01 to 12, each with two digits as the loader's "00" format
        // produces.
        P("Tutorial/GameManagerTutorial02", typeof(GameManagerTutorial02), null, null);
        P("Tutorial/GameManagerTutorial03", typeof(GameManagerTutorial03), null, null);
        P("Tutorial/GameManagerTutorial04", typeof(GameManagerTutorial04), null, null);
        P("Tutorial/GameManagerTutorial05", typeof(GameManagerTutorial05), null, null);
        P("Tutorial/GameManagerTutorial06", typeof(GameManagerTutorial06), null, null);
        P("Tutorial/GameManagerTutorial07", typeof(GameManagerTutorial07), null, null);
        P("Tutorial/GameManagerTutorial08", typeof(GameManagerTutorial08), null, null);
        P("Tutorial/GameManagerTutorial09", typeof(GameManagerTutorial09), null, null);
        P("Tutorial/GameManagerTutorial10", typeof(GameManagerTutorial10), null, null);
        P("Tutorial/GameManagerTutorial11", typeof(GameManagerTutorial11), null, null);
        P("Tutorial/GameManagerTutorial12", typeof(GameManagerTutorial12), null, null);
        // The two information entries are bare roots carrying only their class.
        P("Tutorial/InformationHand", typeof(InformationHand), null, null);
        P("Tutorial/InformationKirikaeshi", typeof(InformationKirikaeshi), null, null);
    }
}
