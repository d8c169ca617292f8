/*
 * Runs a large boss through attack patterns counted in calls, plus two scripted defeat sequences.
 * AttackWave1 to AttackWave4 each keep their own counter, fire bullets on particular counter
 * values and mostly wrap to repeat, while ResetAllCounter zeroes those counters. Start swaps in
 * this boss's homing bullet, bit and small enemy prefabs before the base initialization runs.
 * DestroyMode02 sets the barrier, refills life, clears the field and spawns four bits through
 * AttackWave5. After 300 calls it returns to MODE01 with rnd re-seeded. DestroyMode01 sets the
 * cleared flag, plays explosions, fades the sprite and shows the result canvas.
 */
using System;
using UnityEngine;

public class Enemy14LargeHomoBig : EnemyX4LargeHomoBig
{
    /// <summary>
    /// Call count within the current AttackWave1 cycle; it runs 0 to 120 and then wraps to 0.
    /// </summary>
    protected int wave1Counter = 0;
    /// <summary>
    /// Both eye angles are fixed at the start of each AttackWave1 cycle from SaitamaUtil.getAngle
    /// at each eye position, so every fan in that cycle shares one base direction even if the boss
    /// moves.
    /// </summary>
    protected float wave1angleRight = 0;
    protected float wave1angleLeft = 0;
    protected int wave1Loop = 0;
    protected int wave1Interval = 0;
    /// <summary>
    /// True until the first mouth-volley slot after a reset; that slot is used up without firing.
    /// ResetAllCounter sets it back to true.
    /// </summary>
    protected bool wave1flagInit = true;
    /// <summary>
    /// wave2Counter runs 0 to 119; wave3Counter has no wrap in AttackWave3 and is cleared only by
    /// ResetAllCounter.
    /// </summary>
    protected int wave2Counter = 0;
    protected int wave3Counter = 0;
    /// <summary>
    /// wave4Counter runs 0 to 209, wave4Loop counts finished AttackWave4 cycles and wave4PlusMinus
    /// is the spiral's turning sign, flipped at each wrap. ResetAllCounter clears only
    /// wave4Counter, so the loop count and direction carry over.
    /// </summary>
    protected int wave4Counter = 0;
    protected int wave4Loop = 0;
    protected int wave4PlusMinus = 0;
    protected float wave4angle = 0;


	// Start is called before the first frame update
	protected void Start()
    {
        // All four prefab fields are assigned before base.Start(), so they already hold this
        // boss's prefabs when the base initialization executes.
        enemyHomoBullet = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14HomoBullet");
        enemyHomoBit = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14HomoBit");
        enemyHomoBlue = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14HomoBlue");
        enemyHomoRed = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14HomoRed");

        base.Start();
    }

    protected override void AttackWave1()
    {
        if (wave1Counter == 0)
        {
            wave1angleRight = SaitamaUtil.getAngle(this.transform.position + POS_RIGHT_EYE);
            wave1angleLeft = SaitamaUtil.getAngle(this.transform.position + POS_LEFT_EYE);
        }

        // Eye fans fire on counters 0, 5, ..., 55, which gives twelve volleys. Each volley has 7
        // angles from -90 to +90 degrees in 30-degree steps around the captured angle, fired from
        // both eyes, so 14 red lasers per volley.
        if (wave1Counter <= 55)
        {
            if (wave1Counter % 5 == 0)
            {
                GameManagerSe.soundShortBomb();
                for (float m = -90f; m <= 90f; m += 30f)
                {
                    var enemyBullet = SaitamaUtil.GetEnemyBullet();
                    enemyBullet.transform.position = this.transform.position + POS_RIGHT_EYE;
                    enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                    enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                    enemyBullet.GetComponent<EnemyBullet>().bulletAngle = wave1angleRight + m;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.06f;
                    enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);

                    enemyBullet = SaitamaUtil.GetEnemyBullet();
                    enemyBullet.transform.position = this.transform.position + POS_LEFT_EYE;
                    enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                    enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                    enemyBullet.GetComponent<EnemyBullet>().bulletAngle = wave1angleLeft + m;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.06f;
                    enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
                }
            }
        }

        // Mouth volleys are due at counters 15, 45, 75 and 105. After a reset the first due slot
        // (15) only clears wave1flagInit, so the first cycle fires three volleys and later cycles
        // fire four.
        if (wave1flagInit && (wave1Counter % 30 == 15))
        {
            wave1flagInit = false;
        }
        else if (wave1Counter % 30 == 15)
        {
            // Three groups at -45, 0 and +45 degrees, each a 5-bullet cluster from -4 to +4
            // degrees in 2-degree steps, give 15 bullets. aimAngle is recomputed for each bullet
            // from the current position.
            for (float m = -45; m <= 45; m += 45)
            {
                for (float n = -4; n <= 4; n += 2)
                {
                    float aimAngle = SaitamaUtil.getAngle(this.transform.position);
                    var enemyBullet = SaitamaUtil.GetEnemyBullet();
                    enemyBullet.transform.position = this.transform.position + POS_MOUSE;
                    enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                    enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                    enemyBullet.GetComponent<EnemyBullet>().bulletAngle = aimAngle + m + n;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                    enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
                }

            }
        }
        wave1Counter++;
        // The counter reaches 121 before wrapping, so one cycle spans 121 calls (values 0 to 120).
        if (wave1Counter > 120)
        {
            wave1Counter = 0;
        }
    }


    protected override void AttackWave2()
    {
        // Each cycle opens with six homing bullets 60 degrees apart (offsets 0 to 300),
        // instantiated from the prefab instead of taken from SaitamaUtil.GetEnemyBullet.
        if (wave2Counter == 0)
        {
            float aimAngle = SaitamaUtil.getAngle(this.transform.position);
            for (float m = 0; m <= 300; m += 60)
            {
                GameObject homoBullet = Instantiate(enemyHomoBullet);
                homoBullet.transform.position = this.transform.position;
                homoBullet.GetComponent<EnemyX4SmallHomoBullet>().moveAngle = aimAngle + m;
            }
        }
        // Three aimed spreads at counters 10, 30 and 50, each 7 bullets from -6 to +6 degrees in
        // 2-degree steps.
        if (wave2Counter == 10 || wave2Counter == 30 || wave2Counter == 50)
        {
            GameManagerSe.soundShortBomb();
            for (float m = -6; m <= 6; m += 2)
            {
                float aimAngle = SaitamaUtil.getAngle(this.transform.position);
                var enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = this.transform.position + POS_MOUSE;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = aimAngle + m;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            }
        }
        wave2Counter++;
        // Wraps at 120, so the cycle is 120 calls (0 to 119).
        if (wave2Counter >= 120)
        {
            wave2Counter = 0;
        }
    }

    protected override void AttackWave3()
    {
        // The counter never wraps here, so the bonus appears only once, on the 661st call after a
        // reset.
        if (wave3Counter == 660)
        {
            GenerateSaitamaBonus();
        }
        // True for counters 0, 1, 2, 40, 41, 42 and so on: a three-call burst every 40 calls, with
        // 5 parabolic bullets per call. rnd.NextDouble() is in [0, 1), so horizontal speed falls
        // in [-0.03, 0.03) and vertical speed in [0.02, 0.036).
        if (wave3Counter % 40 <= 2)
        {
            for (int m = 0; m < 5; m++)
            {
                var enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = this.transform.position + POS_BOTTOM;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.PARABOLA;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                enemyBullet.GetComponent<EnemyBullet>().gravity = 0.032f;
                enemyBullet.GetComponent<EnemyBullet>().speedParabolaX = (float)rnd.NextDouble() * 0.06f - 0.03f;
                enemyBullet.GetComponent<EnemyBullet>().speedParabolaY = (float)rnd.NextDouble() * 0.016f + 0.02f;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }
        wave3Counter++;
    }

    protected override void AttackWave4()
    {
        // 初期設定
        if (wave4Counter == 0)
        {
            wave4angle = SaitamaUtil.getAngle(this.transform.position);

        }
        // The base angle is re-captured at every cycle start, but the sign is taken from
        // moveDirection only on the first cycle. Later cycles get it from the flip at the wrap.
        if (wave4Counter == 0 && wave4Loop == 0)
        {
            switch (moveDirection)
            {
                case EnemyX4LargeHomoBig.MOVE_DIRECTION.MOVE_LEFT:
                    wave4PlusMinus = 1;
                    break;
                case EnemyX4LargeHomoBig.MOVE_DIRECTION.MOVE_RIGHT:
                    wave4PlusMinus = -1;
                    break;
            }
        }

        // ビッグ円形
        if (wave4Counter < 60 && wave4Counter % 2 == 0)
        {
            var enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = this.transform.position + POS_BACK + Vector3.right * 0.2f;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = wave4angle + (wave4Counter * 5 - 60) * wave4PlusMinus;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
            // The firing counter plus frameBulletStop always sums to 72; for example, the bullet
            // fired at counter 20 gets 52.
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 72 - wave4Counter;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 10;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);

            enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = this.transform.position + POS_BACK + Vector3.left * 0.2f;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = wave4angle + (wave4Counter * 5 + 120) * wave4PlusMinus;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 72 - wave4Counter;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 10;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
        }

        // ランダム下方
        if (wave4Counter >= 60 && wave4Counter % 20 <= 1)
        {
            for (int m = 0; m < 3; m++)
            {
                var enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = this.transform.position + POS_BOTTOM;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.PARABOLA;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                enemyBullet.GetComponent<EnemyBullet>().gravity = 0.032f;
                enemyBullet.GetComponent<EnemyBullet>().speedParabolaX = UnityEngine.Random.Range(-0.03f, 0.03f);
                enemyBullet.GetComponent<EnemyBullet>().speedParabolaY = UnityEngine.Random.Range(0.02f, 0.032f);
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }

        wave4Counter++;
        // At 210 the cycle restarts, the loop count rises and the spiral direction is reversed for
        // the next pass.
        if (wave4Counter >= 210)
        {
            wave4Counter = 0;
            wave4Loop++;
            wave4PlusMinus *= -1;
        }
    }

    protected override void AttackWave5()
    {
        // HOMOBIT
        GameObject enemy;
        // Four bits spawn across the top at y = 4 and x = -2.5, -1, 1 and 2.5. The outer two move
        // down and the inner two move left and right. Their shoot start times differ (1.0, 1.0,
        // 1.3, 1.8), and sorting orders 71 to 74 fix which one draws on top where they overlap.
        enemy = Instantiate(enemyHomoBit);
        enemy.transform.position = new Vector3(-2.5f, 4.0f, 0);
        enemy.GetComponent<EnemyX4SmallHomoBit>().moveDirection = EnemyX4SmallHomoBit.MOVE_DIRECTION.MOVE_DOWN;
        enemy.GetComponent<EnemyX4SmallHomoBit>().timeShootStart = 1.0f;
        enemy.GetComponent<SpriteRenderer>().sortingOrder = 71;

        enemy = Instantiate(enemyHomoBit);
        enemy.transform.position = new Vector3(-1.0f, 4.0f, 0);
        enemy.GetComponent<EnemyX4SmallHomoBit>().moveDirection = EnemyX4SmallHomoBit.MOVE_DIRECTION.MOVE_LEFT;
        enemy.GetComponent<EnemyX4SmallHomoBit>().timeShootStart = 1.0f;
        enemy.GetComponent<SpriteRenderer>().sortingOrder = 72;

        enemy = Instantiate(enemyHomoBit);
        enemy.transform.position = new Vector3(1.0f, 4.0f, 0);
        enemy.GetComponent<EnemyX4SmallHomoBit>().moveDirection = EnemyX4SmallHomoBit.MOVE_DIRECTION.MOVE_RIGHT;
        enemy.GetComponent<EnemyX4SmallHomoBit>().timeShootStart = 1.3f;
        enemy.GetComponent<SpriteRenderer>().sortingOrder = 73;

        enemy = Instantiate(enemyHomoBit);
        enemy.transform.position = new Vector3(2.5f, 4.0f, 0);
        enemy.GetComponent<EnemyX4SmallHomoBit>().moveDirection = EnemyX4SmallHomoBit.MOVE_DIRECTION.MOVE_DOWN;
        enemy.GetComponent<EnemyX4SmallHomoBit>().timeShootStart = 1.8f;
        enemy.GetComponent<SpriteRenderer>().sortingOrder = 74;

    }

    protected override void AttackWave6()
    {
        // Acts only on every 60th stgFrameCount value, spawning one small enemy.
        if (stgFrameCount % 60 != 0) return;
        Vector3 pos;
        float angle;
        // rnd.Next(0, 4) yields 0 to 3 and picks one of the four top positions that AttackWave5
        // also uses. The random spread is 30 degrees wide but shifted by position: [-10, 20) at x
        // = -2.5, [-15, 15) for the middle two, and [-20, 10) at x = 2.5.
        switch (rnd.Next(0, 4))
        {
            case 0:
                pos = new Vector3(-2.5f, 4.0f, 0);
                angle = SaitamaUtil.getAngle(pos) + (float)rnd.NextDouble() * 30f - 10f;
                break;
            case 1:
                pos = new Vector3(-1.0f, 4.0f, 0);
                angle = SaitamaUtil.getAngle(pos) + (float)rnd.NextDouble() * 30f - 15f;
                break;
            case 2:
                pos = new Vector3(1.0f, 4.0f, 0);
                angle = SaitamaUtil.getAngle(pos) + (float)rnd.NextDouble() * 30f - 15f;
                break;
            default:
                pos = new Vector3(2.5f, 4.0f, 0);
                angle = SaitamaUtil.getAngle(pos) + (float)rnd.NextDouble() * 30f - 20f;
                break;
        }

        GameObject enemy;
        // While enemyRemainLife is above 800 the selector is always 0, so only red enemies spawn.
        // At 800 or below, rnd.Next(0, 3) gives red for 0 and 1 and blue for 2, about two red per
        // blue.
        switch (enemyRemainLife > 800 ? 0 : rnd.Next(0, 3))
        {
            case 0:
            case 1:
                enemy = Instantiate(enemyHomoRed);
                enemy.transform.position = pos;
                enemy.GetComponent<EnemyX4SmallHomoRed>().moveAngle = angle;
                break;
            default:
                enemy = Instantiate(enemyHomoBlue);
                enemy.transform.position = pos;
                enemy.GetComponent<EnemyX4SmallHomoBlue>().moveAngle = angle;
                break;
        }

    }

    /// <summary>
    /// Clears the per-wave counters and re-arms the skipped first mouth volley of AttackWave1. The
    /// eye angles, wave4Loop and wave4PlusMinus stay as they are, so AttackWave4 keeps alternating
    /// its direction across resets.
    /// </summary>
    protected override void ResetAllCounter()
    {
        wave1Counter = 0;
        wave1flagInit = true;
        wave2Counter = 0;
        wave3Counter = 0;
        wave4Counter = 0;
    }

    /// <summary>
    /// A scripted transition driven by counterDestroyMode02, one step per call: setup on 0 to 3,
    /// explosion effects up to 60, and the return to attack at 300.
    /// </summary>
    protected override void DestroyMode02()
    {
        if (counterDestroyMode02 == 0)
        {
            isBarriered = true;
            enemyRemainLife = ENEMY_LIFE_01;
        }
        // Small enemies and then bullets are cleared on separate calls before the bits spawn at 3,
        // so the clear does not remove the new bits.
        if (counterDestroyMode02 == 1)
        {
            deleteAllEnemySmall();
        }
        if (counterDestroyMode02 == 2)
        {
            deleteAllEnemyBullet();
        }
        if (counterDestroyMode02 == 3)
        {
            AttackWave5();
        }
        // Counters 0, 4, ..., 60 give 16 effects at random offsets up to 2 units left or right and
        // up to 2 units up. The first setParam argument rises from 1.0 to 2.8.
        if (counterDestroyMode02 <= 60)
        {
            if (counterDestroyMode02 % 4 == 0)
            {
                var fadeaway = Instantiate(fadeawayEnemySky);
                fadeaway.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble() * 4.0f - 2.0f) + Vector3.up * ((float)rnd.NextDouble() * 2.0f);
                fadeaway.GetComponent<FadeawayEnemySky>().setParam(1.0f + counterDestroyMode02 * 0.03f, 0.8f);
                fadeaway.GetComponent<Animator>().speed = 2;
                fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 2;
                fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
                fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
                fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
                GameManagerSe.soundPoyo();
            }
        }

        // At 300 the boss goes back to MODE01 with the timer set to ENEMY_TIME_01 times 60. rnd is
        // re-seeded with 0, so every later rnd-based choice (AttackWave3 speeds, AttackWave6
        // spawns, effect positions) follows the same sequence each time this point is reached.
        if (counterDestroyMode02 == 300)
        {
            modeAttack = MODE_ATTACK.MODE01;
            enemyRemainTimeFrame = ENEMY_TIME_01 * 60;
            rnd = new System.Random(0);
            isBarriered = false;
        }
        counterDestroyMode02++;
    }

    /// <summary>
    /// Final defeat sequence over 241 calls: cleared flag on 0, field cleared on 1 and 2, then
    /// explosions, a large gold-coin blast at 150, a fade from 180 and removal at 240.
    /// </summary>
    protected override void DestroyMode01()
    {
        if (counterDestroyMode01 == 0)
        {
            SaitamaUtil.SetPlayerFlagCleared();
        }
        if (counterDestroyMode01 == 1)
        {
            deleteAllEnemySmall();
        }
        if (counterDestroyMode01 == 2)
        {
            deleteAllEnemyBullet();
        }

        // Counters 0 to 30, every 5, give 7 small effects with one base coin each. Counters 40 to
        // 120, every 20, give 5 bigger, slower effects with four each.
        if (counterDestroyMode01 <= 30)
        {
            if (counterDestroyMode01 % 5 == 0)
            {
                var fadeaway = Instantiate(fadeawayEnemySky);
                fadeaway.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble() * 4.0f - 2.0f) + Vector3.up * ((float)rnd.NextDouble() * 2.0f);
                fadeaway.GetComponent<FadeawayEnemySky>().setParam(1.0f + counterDestroyMode01 * 0.03f, 0.8f);
                fadeaway.GetComponent<Animator>().speed = 2;
                fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
                fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
                fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
                fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
                fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
                GameManagerSe.soundPoyo();
            }
        }
        else if (counterDestroyMode01 <= 120)
        {
            if (counterDestroyMode01 % 20 == 0)
            {
                var fadeaway = Instantiate(fadeawayEnemySky);
                fadeaway.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble() * 4.0f - 2.0f) + Vector3.up * ((float)rnd.NextDouble() * 2.0f);
                fadeaway.GetComponent<FadeawayEnemySky>().setParam(1.0f + counterDestroyMode01 * 0.02f, 1.2f);
                fadeaway.GetComponent<Animator>().speed = 1.2f;
                fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
                fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
                fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
                fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
                fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
                GameManagerSe.soundPoyo();
            }
        }
        else if (counterDestroyMode01 == 150)
        {
            // Reachable only because 150 lies past the 120 branch. It makes one effect centred on
            // the boss, with gold coins and the boss destroy sound.
            var fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = this.transform.position;
            fadeaway.GetComponent<FadeawayEnemySky>().setParam(6.0f, 1.5f);
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundBossDestroy();
        }

        if (counterDestroyMode01 >= 180)
        {
            // Alpha falls linearly from 1.0 at 180 to 0.5 at 210 and 0 at 240. The colour becomes
            // white with that alpha, replacing any other tint.
            float alpha = (240.0f - counterDestroyMode01) / 60.0f;
            this.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
        }
        if (counterDestroyMode01 == 240)
        {
            // The result canvas appears and the boss is destroyed on the same call; the counter
            // increment below still runs on that call.
            CanvasResult.CanvasAppear();
            Destroy(this.gameObject);
        }
        counterDestroyMode01++;
    }



}
