// The five scenes of the game, built on SceneManager.sceneLoaded as the Unity player would load
// them: root objects in start order (FrameManager first, SaveDataManager next, sound managers
// before their users, GameManager / CanvasTutorial last), the names, tags and children the code
// finds, and the public fields that point at other objects of the scene. A public GameObject or
// engine-component field left unset gets a blank child placeholder named after the field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build is the handler Program.Boot attaches to SceneManager.sceneLoaded, so it runs once for each
/// scene load with the loaded scene's name.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each scene method creates and wires only the objects it names. The fill pass then adds
    /// placeholders for whatever those methods left unset. An unknown name writes an error and
    /// returns before the fill pass, so nothing is created for it.
    /// </summary>
    public static void Build(string sceneName)
    {
        switch (sceneName)
        {
            case "Title": Title(); break;
            case "StageSelect": StageSelect(); break;
            case "StageBattle": StageBattle(); break;
            case "TutorialPlay": TutorialPlay(); break;
            case "AllClear": AllClear(); break;
            default: Console.Error.WriteLine("Host: no scene named " + sceneName); return;
        }
        // This must run after the scene-specific wiring, because Fill skips fields that already
        // hold an object. The list is a snapshot taken before filling, so placeholders created
        // during the pass are not themselves visited.
        FillUnsetFields(Engine.SceneObjects().ToList());
    }

    // ---------------------------------------------------------------- Title
    static void Title()
    {
        Root("FrameManager", typeof(FrameManager));
        var save = Root("SaveDataManager", typeof(SaveDataManager));
        Root("GameManagerSe", typeof(GameManagerSe));
        var audio = Audio();
        Root("GameManagerLoadAds", typeof(GameManagerLoadAds));
        Root("GameManagerAutoSave", typeof(GameManagerAutoSave));
        // The Title camera sits at z 0, while the other four scenes place theirs at z -10.
        MainCamera(new Vector3(0, 0, 0));

        var title = Root("CanvasTitle", typeof(CanvasTitle)).GetComponent<CanvasTitle>();
        var manager = Root("CanvasTitleManager", typeof(CanvasTitleManager)).GetComponent<CanvasTitleManager>();
        // The sub-screens sit 12 units up (the camera slides there); they start hidden and
        // SetMoveType turns one on.
        var tutorial = Root("CanvasTutorialTitle", typeof(CanvasTitleTutorial));
        var collection = Root("CanvasTitleCollection", typeof(CanvasTitleCollection));
        var thanks = Root("CanvasTitleThanks", typeof(Canvas), typeof(CanvasTitleThanks));
        var privacy = Root("CanvasTitlePrivacy", typeof(Canvas));
        // The loop moves each of the four roots to y 12 and deactivates it, which also hides
        // everything later parented under it.
        foreach (var c in new[] { tutorial, collection, thanks, privacy }) { c.transform.position = new Vector3(0, 12, 0); c.SetActive(false); }

        // These fields take the GameObjects themselves, not their components.
        title.saveData = save;
        title.gameManagerAudio = audio;
        title.canvasTitleManager = manager.gameObject;
        manager.canvasTutorial = tutorial;
        // canvasCollecction and canvasTanks are the manager's field names exactly as declared.
        manager.canvasCollecction = collection;
        manager.canvasTanks = thanks;
        manager.canvasPrivacy = privacy;

        // Collection: 32 menu scrolls; the descriptions live under the ScrollRect and only
        // description11CarBlue is shown at first (Start assumes it is the visible one).
        var col = Fill(collection.GetComponent<CanvasTitleCollection>());
        // Fill above has already given every unset description field a placeholder, so GetValue is
        // not null here. The prefix match picks only public fields of type GameObject whose names
        // start with "description".
        foreach (var f in GameObjectFields(col, "description"))
        {
            var d = (GameObject)f.GetValue(col);
            // Reparenting under scrollDescription (filled by Fill if it was unset) places each
            // description inside the scroll view.
            d.transform.parent = col.scrollDescription.transform;
            // The text is "Enemy " plus the rest of the field name. For example,
            // description11CarBlue gets "Enemy 11CarBlue".
            d.GetComponent<TextMeshProUGUI>().text = "Enemy " + f.Name.Substring("description".Length);
            // Exactly one description stays active, and only if a field with that exact name
            // exists.
            d.SetActive(f.Name == "description11CarBlue");
        }

        // Thanks: four pages, each a text with a link (OpenHyperlinks); only the first is shown.
        var th = Fill(thanks.GetComponent<CanvasTitleThanks>());
        LinkText(th.descriptionShootingCave, "Inspiration (1): <link=\"https://example.com/inspiration-1\">example.com/inspiration-1</link>");
        LinkText(th.descriptionShootingRaizing, "Inspiration (2): <link=\"https://example.com/inspiration-2\">example.com/inspiration-2</link>");
        LinkText(th.descriptionMusic, "Music: <link=\"https://example.com/music\">example.com/music</link>");
        LinkText(th.descriptionImage, "Images: <link=\"https://example.com/images\">example.com/images</link>");
        // descriptionShootingCave is left out of this list, so it is the page that stays visible.
        foreach (var d in new[] { th.descriptionShootingRaizing, th.descriptionMusic, th.descriptionImage }) d.SetActive(false);

        // Privacy: no class of its own, a linked text only.
        LinkText(Child(privacy, "TextPrivacy"), "<link=\"https://example.com/privacy\">Privacy policy</link>");
    }

    // ---------------------------------------------------------------- StageSelect
    static void StageSelect()
    {
        Root("FrameManager", typeof(FrameManager));
        var save = Root("SaveDataManager", typeof(SaveDataManager));
        Root("GameManagerSe", typeof(GameManagerSe));
        Root("GameManagerLoadAds", typeof(GameManagerLoadAds));
        MainCamera(new Vector3(0, 0, -10));   // found by name "MainCamera"
        var manager = Root("CanvasMenuManager", typeof(CanvasMenuManager));
        Root("CanvasMenuBackGround", typeof(CanvasMenuBackGround));

        // The menus are laid out on the grid the camera moves across. Weapon sits at x 0, stage at
        // x 12, partner at x 24, and arcade at y -10 below the weapon menu.
        var weapon = At(Root("CanvasMenuWeapon", typeof(CanvasMenuWeapon)), 0, 0).GetComponent<CanvasMenuWeapon>();
        weapon.saveData = save; weapon.menuManager = manager;
        At(Root("CanvasMenuStage", typeof(CanvasMenuStage)), 12, 0).GetComponent<CanvasMenuStage>().menuManager = manager;

        var partner = At(Root("CanvasMenuPartner", typeof(CanvasMenuPartner)), 24, 0).GetComponent<CanvasMenuPartner>();
        partner.saveData = save; partner.canvasMenuManager = manager;
        // The partner pages and their nested parts are built by hand so the hierarchy matches the
        // fields. Fields not set here are still filled by the pass in Build.
        partner.canvasPartner01 = Child(partner.gameObject, "canvasPartner01");
        partner.canvasPartner02 = Child(partner.gameObject, "canvasPartner02");
        partner.canvasPartner03 = Child(partner.gameObject, "canvasPartner03");
        partner.canvasPartner04 = Child(partner.gameObject, "canvasPartner04");
        partner.canvasPartnerBackImage01 = Child(partner.canvasPartner01, "canvasPartnerBackImage01");
        partner.canvasPartnerBackImage02 = Child(partner.canvasPartner02, "canvasPartnerBackImage02");
        partner.canvasPartnerBackImage03 = Child(partner.canvasPartner03, "canvasPartnerBackImage03");
        partner.canvasPartnerBackImage04 = Child(partner.canvasPartner04, "canvasPartnerBackImage04");
        // Lock overlays: only ever switched on (by play count), so they start hidden.
        partner.canvasUnlock02 = Child(partner.canvasPartner02, "canvasUnlock02");
        partner.canvasUnlock03 = Child(partner.canvasPartner03, "canvasUnlock03");
        partner.canvasUnlock04 = Child(partner.canvasPartner04, "canvasUnlock04");
        // Each unlock text is a child of its overlay. Deactivating the overlay below therefore
        // hides the text too, since activeInHierarchy follows the parent.
        partner.canvasUnlockText02 = Child(partner.canvasUnlock02, "canvasUnlockText02");
        partner.canvasUnlockText03 = Child(partner.canvasUnlock03, "canvasUnlockText03");
        partner.canvasUnlockText04 = Child(partner.canvasUnlock04, "canvasUnlockText04");
        foreach (var u in new[] { partner.canvasUnlock02, partner.canvasUnlock03, partner.canvasUnlock04 }) u.SetActive(false);

        At(Root("CanvasMenuArcade", typeof(CanvasMenuArcade)), 0, -10).GetComponent<CanvasMenuArcade>().saveData = save;
    }

    // ---------------------------------------------------------------- StageBattle
    static void StageBattle()
    {
        Root("FrameManager", typeof(FrameManager));
        Root("SaveDataManager", typeof(SaveDataManager));
        Root("GameManagerSe", typeof(GameManagerSe));
        Audio();
        Root("GameManagerLoadAds", typeof(GameManagerLoadAds));
        // The bullet pools are created before the camera and the canvases, and long before
        // GameManager.
        Pools();
        MainCamera(new Vector3(0, 0, -10));

        // CanvasInformation gets no wiring here, so any of its object fields get placeholders from
        // the fill pass.
        Root("CanvasInformation", typeof(CanvasInformation));
        var top = Root("CanvasInformationTop", typeof(CanvasInformationTop)).GetComponent<CanvasInformationTop>();
        // Set by name keeps the numbered fields in one loop. For i = 1, field
        // canvasInformationHeart01 gets child CanvasInformationHeart01. A missing field throws
        // MissingFieldException.
        for (int i = 1; i <= 5; i++) Set(top, "canvasInformationHeart0" + i, Child(top.gameObject, "CanvasInformationHeart0" + i));
        for (int i = 1; i <= 3; i++) Set(top, "canvasInformationBomb0" + i, Child(top.gameObject, "CanvasInformationBomb0" + i));
        top.canvasInformationHeart04.SetActive(false);   // turned on when lifeMax reaches 4 / 5
        top.canvasInformationHeart05.SetActive(false);

        var score = Root("CanvasScore", typeof(CanvasScore)).GetComponent<CanvasScore>();
        // Group makes canvasScoreStage a child of the score object and the two numbers children of
        // that panel. All three are stored on CanvasScore's own fields.
        Group(score, "canvasScoreStage", "canvasScoreStageHighNum", "canvasScoreStageCurNum");
        // canvacsScoreArcade is the field's name as declared.
        Group(score, "canvacsScoreArcade", "canvasScoreArcadeHighNum", "canvasScoreArcadePrevNum", "canvasScoreArcadeCurNum", "canvasScoreArcadeTotalNum");

        // CanvasHud is a bare root with no component; it only groups the three information
        // canvases below.
        var hud = Root("CanvasHud");
        var navi = Child(hud, "CanvasInformationNavigate", typeof(CanvasInformationNavigate)).GetComponent<CanvasInformationNavigate>();
        Group(navi, "canvasInformationScore", "canvasInformationScoreDestroy", "canvasInformationScoreCoin").SetActive(false);   // SCORE partner only
        Child(hud, "CanvasInformationBoss", typeof(CanvasInformationBoss));
        Child(hud, "CanvasInformationStageText", typeof(CanvasInformationStageText));

        var warning = Root("CanvasWarningCall", typeof(CanvasWarningCall));
        // These four parts are created as children only; no field is assigned to them here.
        foreach (var n in new[] { "CanvasWarningBackColor", "CanvasWarningUpperLine", "CanvasWarningLowerLine", "CanvasWarningText" }) Child(warning, n);

        // The overlays hide themselves in Start, so they must be active now.
        var stop = Root("CanvasGameStop", typeof(CanvasGameStop)).GetComponent<CanvasGameStop>();
        foreach (var n in new[] { "AutoShot", "BombQuick", "BombDouble" })
        {
            // For "AutoShot", canvasConfigAutoShotImage is created under the stop canvas, and
            // canvasConfigAutoShotImageOn and ImageOff are created under that label.
            var label = Set(stop, "canvasConfig" + n + "Image", Child(stop.gameObject, "canvasConfig" + n + "Image"));
            Set(stop, "canvasConfig" + n + "ImageOn", Child(label, "canvasConfig" + n + "ImageOn"));
            Set(stop, "canvasConfig" + n + "ImageOff", Child(label, "canvasConfig" + n + "ImageOff"));
        }
        // Fill runs after the config fields are set, so only the remaining fields get
        // placeholders. The circle and button fields used on the next two lines are therefore not
        // null.
        Fill(stop);
        foreach (var g in new[] { stop.canvasStopCircleWhite, stop.canvasStopCircleBlack, stop.canvasStopCircleCountDown }) g.SetActive(false);
        Makimono(stop.canvasStopRestert, stop.canvasStopRetry, stop.canvasStopTitle, stop.canvasConfigExitImage);

        // Fill is called directly here so the Yes and No fields exist before Makimono uses them.
        // The later pass in Build finds them set and adds nothing.
        var over = Fill(Root("CanvasGameOver", typeof(CanvasGameOver)).GetComponent<CanvasGameOver>());
        Makimono(over.canvasGameOverYes, over.canvasGameOverNo);
        Result();
        Quick();
        Root("PlayerManagerBomb", typeof(PlayerManagerBomb));
        Root("GameManagerAutoSave", typeof(GameManagerAutoSave));
        // Created last because its start work relies on the pools, overlays and managers above.
        Root("GameManager", typeof(GameManager));   // last: spawns the player and the stage, plays the music
    }

    // ---------------------------------------------------------------- TutorialPlay
    static void TutorialPlay()
    {
        // TutorialPlay, unlike StageBattle, creates no GameManagerLoadAds or GameManagerAutoSave.
        Root("FrameManager", typeof(FrameManager));
        Root("SaveDataManager", typeof(SaveDataManager));
        Root("GameManagerSe", typeof(GameManagerSe));
        Audio();   // found by name "GameManagerAudio"
        Pools();
        MainCamera(new Vector3(0, 0, -10));

        // A bare root; its title, voice text and bomb icons are plain children found by name, not
        // fields.
        var ui = Root("CanvasInformationTutorial");
        Child(ui, "CanvasTutorialTitleSub");
        Child(ui, "CanvasInformationVoiceText");
        for (int i = 1; i <= 3; i++) Child(ui, "CanvasInformationBomb0" + i);
        // Lessons 11 (Vanilla02, Yamada02) show the quick-kill banner; the tutorial bosses call
        // CanvasResult.CanvasAppear on a time-out.
        Result();
        Quick();
        // Lessons 07, 08, 10 parent enemies to BackGroundManager.instance; Start tints child 0.
        Child(Root("BackGroundManagerTutorial", typeof(BackGroundManagerTutorial)), "BackGroundColor");
        Root("CanvasTutorial", typeof(CanvasTutorial));   // last: its Start makes the lesson
    }

    // ---------------------------------------------------------------- AllClear
    static void AllClear()
    {
        Root("FrameManager", typeof(FrameManager));
        Root("SaveDataManager", typeof(SaveDataManager));
        Root("GameManagerSe", typeof(GameManagerSe));
        Audio();
        Root("GameManagerLoadAds", typeof(GameManagerLoadAds));
        MainCamera(new Vector3(0, 0, -10));
        // CanvasAllClear's object fields are filled here, so the pass in Build finds nothing left
        // to add for it.
        Fill(Root("CanvasAllClear", typeof(CanvasAllClear)).GetComponent<CanvasAllClear>());
    }

    // ---------------------------------------------------------------- shared parts
    /// <summary>GameManagerAudio with its two AudioSources as child 0 and child 1.</summary>
    static GameObject Audio()
    {
        var audio = Root("GameManagerAudio", typeof(GameManagerAudio));
        Child(audio, "AudioSource01");
        Child(audio, "AudioSource02");
        // The GameObject is returned so Title can hand it to CanvasTitle.gameManagerAudio; other
        // scenes ignore it.
        return audio;
    }

    static void Pools()
    {
        Root("ObjectPoolBulletPlayer", typeof(PoolBulletPlayer));   // found by name
        Root("ObjectPoolBulletEnemy", typeof(PoolBulletEnemy));     // found by name
        Root("ObjectPoolBulletCoin", typeof(PoolBulletCoin));
        Root("ObjectPoolBulletFadeaway", typeof(PoolBulletFadeaway));
    }

    static void MainCamera(Vector3 position)
    {
        // Camera.main returns the first active object tagged MainCamera, so the tag is set
        // explicitly and Root adds the Camera component.
        var cam = Root("MainCamera", typeof(Camera));
        cam.tag = "MainCamera";
        // ScreenToWorldPoint offsets from this position at 2 × 5 / 1280 = 0.0078125 units per
        // pixel. With the camera at (0,0,-10), screen point (720,1280,10) maps to (2.8125, 5, 0).
        cam.transform.position = position;
    }

    /// <summary>The result overlay: each panel holds its own parts.</summary>
    static void Result()
    {
        // The six panels are children of CanvasResult, and their parts are children of each panel.
        // All twenty-odd fields are set on CanvasResult itself.
        var r = Root("CanvasResult", typeof(CanvasResult)).GetComponent<CanvasResult>();
        Group(r, "canvasResultMultiple", "canvasResultMultiple1", "canvasResultMultiple2", "canvasResultMultiple3", "canvasResultMultiple4", "canvasResultMultiple5");
        Group(r, "canvasResultMisc", "canvasResultMiscStart", "canvasResultMiscSaitamaStage", "canvasResultMiscSaitamaBoss", "canvasResultMiscBomb", "canvasResultMiscMiss", "canvasResultMiscContinue");
        // canvasResutRankBarScore is the field name as declared.
        Group(r, "canvasResultScore", "canvasResultScoreTotal", "canvasResutRankBarScore", "canvasResultScoreRankA", "canvasResultScoreRankB", "canvasResultScoreRankC");
        Group(r, "canvasResultComment", "canvasResultCommentStamp", "canvasResultCommentText");
        Group(r, "canvasResultButton", "canvasResultButtonNext", "canvasResultButtonRetry", "canvasResultButtonTitle");
        Group(r, "canvasResultBonus", "canvasResultBonusText");
        // Only the three scroll buttons get the green scroll sprite.
        Makimono(r.canvasResultButtonNext, r.canvasResultButtonRetry, r.canvasResultButtonTitle);
    }

    /// <summary>Scroll buttons show the green scroll until tapped, as the code's resets leave them.</summary>
    static void Makimono(params GameObject[] buttons)
    {
        // The sprite is loaded from Resources once per button and written to each button's Image
        // component.
        foreach (var b in buttons) b.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
    }

    /// <summary>The "Quick Destroy" banner: child 1 is the text its OnEnable writes.</summary>
    static void Quick()
    {
        var quick = Root("EnemyQuick", typeof(EnemyQuick));
        // Adding the image first is what makes the text child 1.
        Child(quick, "EnemyQuickImage");
        Child(quick, "EnemyQuickText");
    }

    // ---------------------------------------------------------------- helpers
    static GameObject Root(string name, params Type[] components)
    {
        // Components are added in the order given, and AddComponent puts any RequireComponent
        // types first. With no types, the result is a bare object.
        var go = new GameObject(name);
        foreach (var t in components) go.AddComponent(t);
        return go;
    }

    /// <summary>
    /// The parent is set before localPosition is zeroed, so the child sits exactly at its parent's
    /// position wherever the parent was placed.
    /// </summary>
    static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        var go = Root(name, components);
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        return go;
    }

    /// <summary>
    /// At sets a world position with z 0 and returns the same object so it can wrap a Root call.
    /// </summary>
    static GameObject At(GameObject go, float x, float y)
    {
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>Sets a public field by name (for numbered fields); returns the value.</summary>
    static GameObject Set(Component owner, string field, GameObject value)
    {
        // The value is returned so the caller can keep building under it, as Group and the config
        // loop do.
        Field(owner, field).SetValue(owner, value);
        return value;
    }

    /// <summary>
    /// Only public instance fields are searched. A misspelled name throws with the type and field
    /// names instead of yielding a null FieldInfo.
    /// </summary>
    static FieldInfo Field(Component owner, string field) =>
        owner.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance)
        ?? throw new MissingFieldException(owner.GetType().Name, field);

    /// <summary>A panel field (child of owner) holding the given fields as its children.</summary>
    static GameObject Group(Component owner, string panel, params string[] parts)
    {
        // Both the panel and its parts become fields of owner. Only their parents differ: the
        // panel hangs under owner, and the parts hang under the panel.
        var p = Set(owner, panel, Child(owner.gameObject, panel));
        foreach (var part in parts) Set(owner, part, Child(p, part));
        return p;
    }

    /// <summary>
    /// Only fields whose type is exactly GameObject match, and the prefix test is ordinal and
    /// case-sensitive. The query is lazy and runs when enumerated.
    /// </summary>
    static IEnumerable<FieldInfo> GameObjectFields(Component owner, string prefix) =>
        owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
            .Where(f => f.FieldType == typeof(GameObject) && f.Name.StartsWith(prefix, StringComparison.Ordinal));

    /// <summary>A text holding a link, clickable through the game's OpenHyperlinks.</summary>
    static void LinkText(GameObject go, string text)
    {
        // The text is written first, and OpenHyperlinks is then added to the same object.
        go.GetComponent<TextMeshProUGUI>().text = text;
        go.AddComponent<OpenHyperlinks>();
    }

    /// <summary>Gives every unset public field of a game component a blank child placeholder.</summary>
    static T Fill<T>(T component) where T : Component
    {
        // Engine types are recognised by coming from the same assembly as GameObject. Non-abstract
        // components from it qualify, such as Camera, Canvas or AudioSource; game scripts' own
        // types do not.
        var engine = typeof(GameObject).Assembly;
        foreach (var f in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            bool isObject = f.FieldType == typeof(GameObject);
            bool isEngineComponent = typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType.Assembly == engine && !f.FieldType.IsAbstract;
            if (!isObject && !isEngineComponent) continue;
            // Fields that already hold an object are left alone, which makes a second Fill on the
            // same component add nothing.
            if (f.GetValue(component) as UnityEngine.Object != null) continue;
            var child = Child(component.gameObject, f.Name);
            // A GameObject field gets the new child itself. A component field gets whatever
            // GetComponent of its type returns on that child.
            f.SetValue(component, isObject ? child : (object)child.GetComponent(f.FieldType));
        }
        return component;
    }

    static void FillUnsetFields(List<GameObject> objects)
    {
        // Only components from outside the engine assembly are filled, so engine parts such as
        // Camera or Canvas are not touched. An object with several game components gets each one
        // filled, with all placeholders under the same object.
        var engine = typeof(GameObject).Assembly;
        foreach (var go in objects)
            foreach (var c in Engine.ComponentsOf(go).ToList())
                if (c != null && c.GetType().Assembly != engine) Fill(c);
    }
}
