/*
 * Drives a multi-wave bullet pattern for a large enemy that fires from its own transform and from
 * three inherited shadow transforms. Each overridden AttackWave method works as a step-by-step
 * state machine: a per-wave counter advances once per call, chosen counter values emit volleys,
 * and the counter wraps to begin the next cycle, often raising a loop count that shortens timing
 * or widens spreads. SetRandomTransform picks two emitter transforms that waves 1 to 3 share, and
 * waves 4 and 5 spawn separate objects from prefabs loaded in Start. ResetAllCounter returns the
 * counters of waves 1 to 4 to their starting values. Player bullets that hit it are consumed, cost
 * it life unless either side is barriered, and every tenth hit drops a coin.
 */
using System;
using UnityEngine;
using Random = System.Random;

/// <summary>
/// Members used here but not declared (rnd, stgFrameCount, transformShadow01 to 03,
/// enemyRemainLife, countDamage, isBarriered) are inherited.
/// </summary>
public class Enemy24LargeHomoFujoshi : EnemyX4LargeHomoFujoshi
{
    /// <summary>
    /// Two emitter transforms chosen by SetRandomTransform from the body and its three shadows;
    /// they stay fixed between re-rolls and may both be the same transform.
    /// </summary>
    private Transform rndTransform1;
    private Transform rndTransform2;
    /// <summary>
    /// Cycles 0 to 89; wave1Angle is fixed at counter 0, so every red volley in one cycle shares
    /// the same base direction.
    /// </summary>
    private int wave1Counter;
    private float wave1Angle;
    private int wave2Counter;
    /// <summary>
    /// Counts completed 141-call wave 2 cycles; values 0 to 6 run the green pattern, 7 and above
    /// the pink final pattern.
    /// </summary>
    private int wave2Loop;
    /// <summary>
    /// Replication delay passed to each green bullet; 8 matches the value computed for loop 0 and
    /// is what ResetAllCounter restores.
    /// </summary>
    private int wave2frameReplicate = 8;
    private int wave3Counter;
    private int wave3Loop;
    private float wave3Angle;
    /// <summary>
    /// Width in degrees of each of wave 3's four red fans: 50 at loop 0, growing by 2 per loop up
    /// to a cap of 70.
    /// </summary>
    private int wave3AngleRange;
    private int wave4Counter;
    private int wave4Loop;
    /// <summary>
    /// Length of the current wave 4 cycle in calls, recomputed at counter 0 from wave4Loop.
    /// </summary>
    private int wave4Interval;
    private int wave5Counter;
    private int wave5Loop;
    /// <summary>
    /// Random offsets in [0, 60) added to the ring angles and shoot angles of the wave 5 objects;
    /// they are re-rolled twice per 300-call cycle.
    /// </summary>
    private float wave5randomAngle01;
    private float wave5randomAngle02;
    /// <summary>
    /// Prefabs loaded in Start and instantiated by waves 4 and 5, so Start must have run before
    /// those waves fire.
    /// </summary>
    private GameObject enemy24HomoShadow;
    private GameObject enemy24HomoWange;

    private void Start()
    {
        base.Start();
        enemy24HomoShadow = (GameObject) Resources.Load("Prefabs/Enemy4/Enemy24HomoShadow");
        enemy24HomoWange = (GameObject) Resources.Load("Prefabs/Enemy4/Enemy24HomoWange");
    }

    /// <summary>
    /// Runs a 90-call cycle of two overlapping patterns: 11 five-way fans from rndTransform2 on
    /// counters 0 to 30, and 8 three-way red volleys from rndTransform1 on counters 0 to 56.
    /// </summary>
    protected override void AttackWave1()
    {
        // Counter 0 opens a cycle by choosing fresh emitters and then fixing the red volleys' base
        // angle from the new rndTransform1, so the re-roll must come before the getAngle call.
        if (wave1Counter == 0)
        {
            GameManagerSe.SoundHomokure();
            SetRandomTransform();
            wave1Angle = SaitamaUtil.getAngle(rndTransform1.position);
        }

        // Fires on counters 0, 3, ..., 30, which makes 11 volleys; offsets from -40 to 40 in steps
        // of 20 give 5 bullets each.
        if (wave1Counter <= 30 && wave1Counter % 3 == 0)
        {
            // Unlike wave1Angle, this angle is recomputed for every volley from rndTransform2's
            // current position.
            var aimAngle = SaitamaUtil.getAngle(rndTransform2.position);
            for (var angleOffset = -40; angleOffset <= 40; angleOffset += 20)
            {
                var enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = rndTransform2.position;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = aimAngle + angleOffset;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.15f;
                enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
                enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 60;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.HOMO);
            }
        }

        // Counters 0, 8, ..., 56 give 8 volleys; offsets -70, 0 and 70 put 3 bullets around the
        // angle frozen at counter 0.
        if (wave1Counter < 60 && wave1Counter % 8 == 0)
        {
            for (var angleOffset = -70; angleOffset <= 70; angleOffset += 70)
            {
                var enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = rndTransform1.position;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = wave1Angle + angleOffset;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
                enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 30;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }

        wave1Counter++;
        // Wrapping at 90 leaves counters 60 to 89 idle before the next cycle re-rolls the
        // emitters.
        if (wave1Counter >= 90) wave1Counter = 0;
    }

    protected override void AttackWave2()
    {
        // Seven normal cycles (loops 0 to 6) run first, and AttackWave2Final does not change
        // wave2Loop, so once it takes over it stays in charge.
        if (wave2Loop <= 6) AttackWave2Normal();

        // AttackWave2Normal zeroes wave2Counter when it raises wave2Loop to 7, so the final
        // pattern starts at counter 0 and re-rolls the emitters.
        if (wave2Loop >= 7) AttackWave2Final();
    }

    /// <summary>
    /// Each 141-call cycle fires four six-bullet green bursts on counters 1 to 4, alternating
    /// emitters and covering angles 180 to 330, then 0 to 150.
    /// </summary>
    private void AttackWave2Normal()
    {
        if (wave2Counter == 0)
        {
            SetRandomTransform();
            // The delay shrinks with the loop through integer division: loops 0 and 1 give 8,
            // loops 2 and 3 give 7, loops 4 and 5 give 6, and loop 6 gives 5; Max keeps it from
            // going below 5.
            wave2frameReplicate = Math.Max(5, 8 - wave2Loop / 2);
        }

        // Bursts from rndTransform1 turn 150 degrees one way on replicating (180 becomes 330),
        // while the bursts from rndTransform2 on the next counter turn 150 the other way (180
        // becomes 30).
        if (wave2Counter == 1)
            for (var i = 180; i < 360; i += 30)
                AttackWave2UnitGreen(rndTransform1.position, i, i + 150, wave2frameReplicate);

        if (wave2Counter == 2)
            for (var j = 180; j < 360; j += 30)
                AttackWave2UnitGreen(rndTransform2.position, j, j - 150, wave2frameReplicate);

        if (wave2Counter == 3)
            for (var k = 0; k < 180; k += 30)
                AttackWave2UnitGreen(rndTransform1.position, k, k + 150, wave2frameReplicate);

        if (wave2Counter == 4)
            for (var l = 0; l < 180; l += 30)
                AttackWave2UnitGreen(rndTransform2.position, l, l - 150, wave2frameReplicate);

        wave2Counter++;
        // Testing > 140 makes a cycle 141 calls long, counters 0 to 140, and only then advances
        // the loop.
        if (wave2Counter > 140)
        {
            wave2Counter = 0;
            wave2Loop++;
        }
    }

    /// <summary>
    /// Re-rolls the emitters at counter 0 and plays the sound at 30, then fires four nine-bullet
    /// pink bursts on counters 31 to 34, with angles 20 degrees apart over each half circle.
    /// </summary>
    private void AttackWave2Final()
    {
        if (wave2Counter == 0) SetRandomTransform();

        if (wave2Counter == 30) GameManagerSe.SoundHomokure();

        if (wave2Counter == 31)
            for (var i = 180; i < 360; i += 20)
                AttackWave2UnitPink(rndTransform1.position, i, i + 135, 0.08f, 0.03f, 4);

        if (wave2Counter == 32)
            for (var j = 180; j < 360; j += 20)
                AttackWave2UnitPink(rndTransform2.position, j, j - 135, 0.08f, 0.03f, 4);

        // The bursts covering 0 to 160 degrees use the slower speeds 0.06 and 0.02 and
        // frameReplicate 5 instead of 4.
        if (wave2Counter == 33)
            for (var k = 0; k < 180; k += 20)
                AttackWave2UnitPink(rndTransform1.position, k, k + 135, 0.06f, 0.02f, 5);

        if (wave2Counter == 34)
            for (var l = 0; l < 180; l += 20)
                AttackWave2UnitPink(rndTransform2.position, l, l - 135, 0.06f, 0.02f, 5);

        wave2Counter++;
    }

    /// <summary>
    /// Configures one REPLICATE03 bullet with a first set of angle, speed, depth and picture and a
    /// second set in the New fields, plus the frameReplicate delay; EnemyBullet decides how the two
    /// sets are used.
    /// </summary>
    private void AttackWave2UnitGreen(Vector3 pos, float angle, float angleNew, int frameReplicate)
    {
        var enemyBullet = SaitamaUtil.GetEnemyBullet();
        enemyBullet.transform.position = pos;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE03;
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.4f;
        enemyBullet.GetComponent<EnemyBullet>().hitDepthNew = 0.1f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.1f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngleNew = angleNew;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.05f;
        enemyBullet.GetComponent<EnemyBullet>().frameReplicate = frameReplicate;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.BL_GREEN);
        enemyBullet.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.LASER_RED;
    }

    /// <summary>
    /// Same setup as the green unit, but with speeds chosen by the caller, BL_PINK as the first
    /// picture and HOMO as the second.
    /// </summary>
    private void AttackWave2UnitPink(Vector3 pos, float angle, float angleNew, float verocityScalar,
        float verocityScalarNew, int frameReplicate)
    {
        var enemyBullet = SaitamaUtil.GetEnemyBullet();
        enemyBullet.transform.position = pos;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE03;
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.4f;
        enemyBullet.GetComponent<EnemyBullet>().hitDepthNew = 0.1f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = verocityScalar;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngleNew = angleNew;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalarNew = verocityScalarNew;
        enemyBullet.GetComponent<EnemyBullet>().frameReplicate = frameReplicate;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.BL_PINK);
        enemyBullet.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.HOMO;
    }

    /// <summary>
    /// The red fan cycle and the white stream both run on every call and are timed independently:
    /// one by wave3Counter, the other by stgFrameCount.
    /// </summary>
    protected override void AttackWave3()
    {
        AttackWave3Red();
        AttackWave3White();
    }

    /// <summary>
    /// Each 121-call cycle fires four red laser fans from rndTransform1 on counters 2 to 5, each
    /// fan 90 degrees further round from a random base angle.
    /// </summary>
    private void AttackWave3Red()
    {
        if (wave3Counter == 0)
        {
            SetRandomTransform();
            // Next excludes its upper bound, so the base angle is a whole degree from 0 to 359.
            wave3Angle = rnd.Next(0, 360);
            // Example: loop 0 gives 50, so each fan holds 10 bullets at 0, 5, ..., 45 degrees;
            // from loop 10 on the width stays at 70 and a fan holds 14.
            wave3AngleRange = Math.Min(70, 50 + wave3Loop * 2);
        }


        if (wave3Counter == 2)
            for (var i = 0; i < wave3AngleRange; i += 5)
                AttackWave3Unit(wave3Angle + i);

        if (wave3Counter == 3)
            for (var j = 90; j < 90 + wave3AngleRange; j += 5)
                AttackWave3Unit(wave3Angle + j);

        if (wave3Counter == 4)
            for (var k = 180; k < 180 + wave3AngleRange; k += 5)
                AttackWave3Unit(wave3Angle + k);

        if (wave3Counter == 5)
            for (var l = 270; l < 270 + wave3AngleRange; l += 5)
                AttackWave3Unit(wave3Angle + l);


        // From loop 6 on, every third loop (6, 9, 12, ...) adds one slow HUGE bullet from
        // rndTransform2 at counter 20.
        if (wave3Loop >= 6 && wave3Loop % 3 == 0 && wave3Counter == 20)
        {
            GameManagerSe.SoundHomokure();
            var enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = rndTransform2.position;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.HUGE;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.8f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(rndTransform2.position);
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 90;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.KUSARI);
        }

        wave3Counter++;
        if (wave3Counter > 120)
        {
            wave3Counter = 0;
            wave3Loop++;
        }
    }

    /// <summary>
    /// Takes stgFrameCount modulo 4, so successive calls rotate the emitter through the body and
    /// the three shadows, one bullet per call.
    /// </summary>
    private void AttackWave3White()
    {
        if (stgFrameCount % 4 == 0) AttackWave3WhiteUnit(transform.position);

        if (stgFrameCount % 4 == 1) AttackWave3WhiteUnit(transformShadow01.position);

        if (stgFrameCount % 4 == 2) AttackWave3WhiteUnit(transformShadow02.position);

        if (stgFrameCount % 4 == 3) AttackWave3WhiteUnit(transformShadow03.position);
    }

    /// <summary>
    /// Every red fan bullet leaves from rndTransform1, so the re-roll at counter 0 moves all four
    /// fans of a cycle together.
    /// </summary>
    private void AttackWave3Unit(float angle)
    {
        var enemyBullet = SaitamaUtil.GetEnemyBullet();
        enemyBullet.transform.position = rndTransform1.position;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.015f;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
    }

    private void AttackWave3WhiteUnit(Vector3 pos)
    {
        var enemyBullet = SaitamaUtil.GetEnemyBullet();
        enemyBullet.transform.position = pos;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        // The angle is a random whole degree from 0 to 359, independent for each bullet.
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(0, 360);
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.02f;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.HOMO);
    }

    /// <summary>
    /// Spawns a LEFT shadow at counter 1 and a RIGHT shadow at counter 2 of each cycle; the cycle
    /// shortens by one call per loop, from 40 down to 20.
    /// </summary>
    protected override void AttackWave4()
    {
        if (wave4Counter == 0) wave4Interval = Math.Max(20, 40 - wave4Loop);


        if (wave4Counter == 1) AttackWave4Left();

        if (wave4Counter == 2) AttackWave4Right();

        wave4Counter++;
        // The equality test works because the interval is set at counter 0, before the counter can
        // reach it; after ResetAllCounter zeroes both, the next call recomputes the interval
        // before this check.
        if (wave4Counter == wave4Interval)
        {
            wave4Counter = 0;
            wave4Loop++;
        }
    }

    /// <summary>
    /// Places a new shadow at a random point with x in [-2.8, 2.8) and y in [2, 4) and gives it a
    /// random bullet angle in [0, 360); AttackWave4Right differs only in shot direction.
    /// </summary>
    private void AttackWave4Left()
    {
        var x = (float) (rnd.NextDouble() - 0.5) * 5.6f;
        var y = (float) (rnd.NextDouble() - 0.5) * 2f + 3f;
        var angle = (float) rnd.NextDouble() * 360f;
        var shadow = Instantiate(enemy24HomoShadow);
        shadow.transform.position = new Vector3(x, y, 0f);
        shadow.GetComponent<Enemy24SmallHomoShadow>().bulletAngle = angle;
        shadow.GetComponent<Enemy24SmallHomoShadow>().shotDirectoin =
            Enemy24SmallHomoShadow.SHOT_DIRECTION.LEFT;
    }

    private void AttackWave4Right()
    {
        var x = (float) (rnd.NextDouble() - 0.5) * 5.6f;
        var y = (float) (rnd.NextDouble() - 0.5) * 2f + 3f;
        var angle = (float) rnd.NextDouble() * 360f;
        var shadow = Instantiate(enemy24HomoShadow);
        shadow.transform.position = new Vector3(x, y, 0f);
        shadow.GetComponent<Enemy24SmallHomoShadow>().bulletAngle = angle;
        shadow.GetComponent<Enemy24SmallHomoShadow>().shotDirectoin =
            Enemy24SmallHomoShadow.SHOT_DIRECTION.RIGHT;
    }

    /// <summary>
    /// In each 300-call cycle, counter 1 spawns six LEFT-rotating wange objects 60 degrees apart
    /// and counter 211 spawns six RIGHT-rotating ones, each burst using offsets rolled one call
    /// earlier.
    /// </summary>
    protected override void AttackWave5()
    {
        if (wave5Counter == 0)
        {
            wave5randomAngle01 = (float) rnd.NextDouble() * 60f;
            wave5randomAngle02 = (float) rnd.NextDouble() * 60f;
        }

        // Example: offsets of 10 and 25 give angles 10, 70, ..., 310 and shoot angles 25, 85, ...,
        // 325.
        if (wave5Counter == 1)
            for (var i = 0; i < 360; i += 60)
                AttackWave5Left(i + wave5randomAngle01, i + wave5randomAngle02);

        if (wave5Counter == 210)
        {
            wave5randomAngle01 = (float) rnd.NextDouble() * 60f;
            wave5randomAngle02 = (float) rnd.NextDouble() * 60f;
        }

        if (wave5Counter == 211)
            for (var j = 0; j < 360; j += 60)
                AttackWave5Right(j + wave5randomAngle01, j + wave5randomAngle02);

        wave5Counter++;
        if (wave5Counter == 300)
        {
            wave5Counter = 0;
            wave5Loop++;
        }
    }

    /// <summary>
    /// Creates one wange object and sets its ring angle, shooting angle and rotation direction;
    /// Enemy24SmallHomoWange takes it from there.
    /// </summary>
    private void AttackWave5Left(float angle, float shootAngle)
    {
        var wange = Instantiate(enemy24HomoWange);
        wange.GetComponent<Enemy24SmallHomoWange>().angle = angle;
        wange.GetComponent<Enemy24SmallHomoWange>().shootAngle = shootAngle;
        wange.GetComponent<Enemy24SmallHomoWange>().rotateDirection =
            Enemy24SmallHomoWange.ROTATE_DIRECTION.LEFT;
    }

    private void AttackWave5Right(float angle, float shootAngle)
    {
        var wange = Instantiate(enemy24HomoWange);
        wange.GetComponent<Enemy24SmallHomoWange>().angle = angle;
        wange.GetComponent<Enemy24SmallHomoWange>().shootAngle = shootAngle;
        wange.GetComponent<Enemy24SmallHomoWange>().rotateDirection =
            Enemy24SmallHomoWange.ROTATE_DIRECTION.RIGHT;
    }

    /// <summary>
    /// wave2frameReplicate goes back to 8 and wave4Interval to 0, which AttackWave4 overwrites at
    /// counter 0.
    /// </summary>
    protected override void ResetAllCounter()
    {
        wave1Counter = 0;
        wave1Angle = 0f;
        wave2Counter = 0;
        wave2Loop = 0;
        wave2frameReplicate = 8;
        wave3Counter = 0;
        wave3Loop = 0;
        wave3Angle = 0f;
        wave3AngleRange = 0;
        wave4Counter = 0;
        wave4Loop = 0;
        wave4Interval = 0;
    }

    /// <summary>
    /// Picks rndTransform1 and rndTransform2 independently, each evenly among the body and the
    /// three shadows (Next(0, 4) yields 0 to 3), so both can land on the same transform.
    /// </summary>
    private void SetRandomTransform()
    {
        switch (rnd.Next(0, 4))
        {
            case 0:
                rndTransform1 = transform;
                break;
            case 1:
                rndTransform1 = transformShadow01;
                break;
            case 2:
                rndTransform1 = transformShadow02;
                break;
            case 3:
                rndTransform1 = transformShadow03;
                break;
        }

        switch (rnd.Next(0, 4))
        {
            case 0:
                rndTransform2 = transform;
                break;
            case 1:
                rndTransform2 = transformShadow01;
                break;
            case 2:
                rndTransform2 = transformShadow02;
                break;
            case 3:
                rndTransform2 = transformShadow03;
                break;
        }
    }

    protected void OnTriggerEnter2D(Collider2D collision)
    {
        // Only colliders tagged BulletPlayer are handled; every other contact is ignored.
        if (collision.tag != "BulletPlayer") return;

        // The player bullet is destroyed on every hit, even when no damage is dealt.
        collision.gameObject.GetComponent<PlayerBullet>().DestoryBullet();

        // Life drops by one only when neither the player nor this enemy is barriered, and never
        // below zero.
        if (!PlayerManager.isBarriered && !isBarriered && enemyRemainLife > 0)
            enemyRemainLife--;

        // Counts every hit, damaging or not; each tenth hit drops a coin.
        countDamage++;
        if (countDamage >= 10)
        {
            // A hit that dealt damage gets a gold coin and the normal fade-away; the return skips
            // the silver branch.
            if (!PlayerManager.isBarriered && !isBarriered && enemyRemainLife > 0)
            {
                countDamage -= 10;
                GenerateCoinGold(collision.transform.position);
                SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
                return;
            }

            // A hit that dealt no damage gets a silver coin and the NO_DAMAGE fade animation;
            // subtracting 10 instead of zeroing keeps any extra count.
            countDamage -= 10;
            GenerateCoinSilver(collision.transform.position);
            var playerBulletFadeAway = SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
            playerBulletFadeAway.GetComponent<PlayerBulletFedeAway>().typeAnimation =
                PlayerBulletFedeAway.TYPE_ANIMATION.NO_DAMAGE;
        }
    }
}
