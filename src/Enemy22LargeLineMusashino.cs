/*
 * Drives a large enemy that holds two child sub-units, sways left and right, and runs four attack
 * patterns. Start loads the two sub prefabs, and GenerateSub later instantiates any that are
 * missing as children 6 units to each side. Waves 1, 2 and 4 keep counters in fields, so each call
 * continues from where the previous one stopped; wave 3 is stateless and random. ResetAllCounter
 * zeroes those counters so the counted waves replay from their start.
 */
using UnityEngine;

public class Enemy22LargeLineMusashino : EnemyX2LargeLineMusashino
{
    // 攻撃ループの幅
    protected int wave1Counter;
    /// <summary>
    /// Number of finished 60-call cycles of wave 1; from the seventh cycle on, wave 1 stops firing
    /// splitting bullets.
    /// </summary>
    protected int wave1Loop;
    /// <summary>
    /// Running spin angle of wave 1; it grows on every shot and is never wrapped.
    /// </summary>
    protected float wave1Angle;

    // 攻撃ループの幅
    protected int wave2Counter;

    // 攻撃ループの幅
    protected int wave4Counter;
    /// <summary>
    /// Number of finished 30-call cycles of wave 4.
    /// </summary>
    protected int wave4Loop;
    /// <summary>
    /// Aim angle captured at the start of each wave 4 cycle and shared by its four volleys.
    /// </summary>
    protected float wave4Angle;
    /// <summary>
    /// Pattern choice for the current wave 4 cycle: 0 fires four-way volleys and 1 fires five-way
    /// volleys.
    /// </summary>
    protected int wave4Random;

    // ポジションのオフセット
    protected static readonly Vector3 POS_CENTER = new Vector3(0f, -0.6f, 0f);
    /// <summary>
    /// Side muzzle offsets for waves 2 and 3; they are not mirror images (1.8 versus -1.5 on x).
    /// </summary>
    protected static readonly Vector3 POS_RIGHT = new Vector3(1.8f, 0.5f, 0f);
    protected static readonly Vector3 POS_LEFT = new Vector3(-1.5f, 0.5f, 0f);

    // Use this for initialization
    protected void Start()
    {
        base.Start();
        
        // 小会敵をロードする。
        enemyRightSub = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy22LineMusashinoSubRight");
        enemyLeftSub = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy22LineMusashinoSubLeft");
    }

    /// <summary>
    /// 子供キャラクター生成
    /// </summary>
    protected override void GenerateSub()
    {
        // Unity's == null is also true for destroyed objects, so a sub that was killed is
        // recreated on the next call.
        if (enemyRightSubActive == null)
        {
            enemyRightSubActive = Instantiate(enemyRightSub);
            // The sub is parented before its local position is set, so the 6-unit offset is
            // relative to this enemy and the sub moves with it.
            enemyRightSubActive.transform.parent = transform;
            enemyRightSubActive.transform.localPosition = Vector3.right * 6f;
        }
        if (enemyLeftSubActive == null)
        {
            enemyLeftSubActive = Instantiate(enemyLeftSub);
            enemyLeftSubActive.transform.parent = transform;
            enemyLeftSubActive.transform.localPosition = Vector3.left * 6f;
        }
    }
    /// <summary>
    /// 左右に動く
    /// </summary>
	protected override void MoveAround()
    {
        // 横への移動幅
        float armX = 0.7f;
        // The sway width ramps linearly: 0 at stgFrameCount 1440, 0.35 at 1940 and 0.7 at 2440,
        // then stays fixed; before 1440 it is negative (-0.35 at 940), which mirrors the sway.
        if (stgFrameCount <= 2440)
        {
            armX = (stgFrameCount - 1440) / 1000f * 0.7f;
        }

        // x is sin(stgFrameCount in degrees) times the width, so one full sway takes 360 counts,
        // while the height stays at 4.02.
        transform.position = new Vector3(Mathf.Sin(stgFrameCount * Mathf.Deg2Rad) * armX,
        4.02f,0);
    }
    /// <summary>
    /// 攻撃1
    /// </summary>
    override protected void AttackWave1()
    {
        // Shots come on even counts only, which gives 30 shots per 60-call cycle.
        if (wave1Counter % 2 == 0)
        {
            // The spin step grows within a cycle: about 15 at count 0, 15.25 at count 30 and about
            // 15.48 at count 58.
            wave1Angle += 15f + wave1Counter/600f * 5;

            GameObject slowBullet = SaitamaUtil.GetEnemyBullet();
            slowBullet.transform.position = transform.position + POS_CENTER;
            slowBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            slowBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
            slowBullet.GetComponent<EnemyBullet>().bulletAngle = wave1Angle;
            slowBullet.GetComponent<EnemyBullet>().verocityScalar = 0.058f;
            slowBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);

            // The bullet pair shares one angle but moves at 0.058 and 0.062, so the two spread
            // apart along the same line.
            GameObject fastBullet = SaitamaUtil.GetEnemyBullet();
            fastBullet.transform.position = transform.position + POS_CENTER;
            fastBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            fastBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
            fastBullet.GetComponent<EnemyBullet>().bulletAngle = wave1Angle;
            fastBullet.GetComponent<EnemyBullet>().verocityScalar = 0.062f;
            fastBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);

            // Only even counts reach this test, so counts 42 to 58 fire a plain bullet and counts
            // 0 to 40 fire a splitting one, until wave1Loop reaches 7, after which every third
            // bullet is plain.
            if ((wave1Loop >= 7) || (wave1Counter % 60) > 40)
            {

                GameObject plainBullet = SaitamaUtil.GetEnemyBullet();
                plainBullet.transform.position = transform.position + POS_CENTER;
                plainBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                plainBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                plainBullet.GetComponent<EnemyBullet>().bulletAngle = wave1Angle;
                plainBullet.GetComponent<EnemyBullet>().verocityScalar = 0.06f;
                plainBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            }
            else
            {
                GameObject splitBullet = SaitamaUtil.GetEnemyBullet();
                splitBullet.transform.position = transform.position + POS_CENTER;
                splitBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE01;
                splitBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                splitBullet.GetComponent<EnemyBullet>().bulletAngle = wave1Angle;
                splitBullet.GetComponent<EnemyBullet>().verocityScalar = 0.06f;
                splitBullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.2f;
                splitBullet.GetComponent<EnemyBullet>().frameReplicate = 20;
                splitBullet.GetComponent<EnemyBullet>().frameBulletStop = 40;
                splitBullet.GetComponent<EnemyBullet>().frameBulletAccel = 30;
                splitBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
                splitBullet.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE;
            }
        }

        wave1Counter++;
        // The counter wraps at 60, and each wrap adds one to wave1Loop.
        if (wave1Counter >= 60)
        {
            wave1Counter = 0;
            wave1Loop++;
        }
    }
    /// <summary>
    /// 攻撃2
    /// </summary>
    override protected void AttackWave2()
    {
        // wave2Counter never wraps, so the bonus and the three volleys below happen once per
        // ResetAllCounter.
        if (wave2Counter == 0)
        {
            GenerateSaitamaBonus();
        }
        // Each volley places six spawn points on a 0.2-radius circle around each side muzzle (i
        // from 0 to 300 in steps of 60) and fires three bullets from each at offsets -45, 0 and
        // +45, giving 36 bullets per volley and 108 in total.
        if (wave2Counter == 30 || wave2Counter == 60 || wave2Counter == 90)
        {
            GameManagerSe.soundShortBomb();

            // 右
            for (int i = 0; i < 360; i += 60)
            {
                for (int j = -45; j <= 45; j += 45)
                {
                    Vector3 shootPos = transform.position + POS_RIGHT;
                    GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
                    // x uses sin and y uses cos, so i = 0 puts the point 0.2 units above the
                    // muzzle.
                    enemyBullet.transform.position = new Vector3(shootPos.x + Mathf.Sin(i * Mathf.PI / 180f) * 0.2f, shootPos.y + Mathf.Cos(i * Mathf.PI / 180f) * 0.2f, 0f);
                    enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                    enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                    enemyBullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(shootPos) + j;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
                    enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
                }
            }

            // 左
            for (int i = 0; i < 360; i += 60)
            {
                for (int j = -45; j <= 45; j += 45)
                {
                    Vector3 shootPos = transform.position + POS_LEFT;
                    GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
                    enemyBullet.transform.position = new Vector3(shootPos.x + Mathf.Sin(i * Mathf.PI / 180f) * 0.2f, shootPos.y + Mathf.Cos(i * Mathf.PI / 180f) * 0.2f, 0f);
                    enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                    enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                    enemyBullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(shootPos) + j;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
                    enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
                }
            }
        }
        wave2Counter++;
    }
    /// <summary>
    /// 攻撃3
    /// </summary>
    override protected void AttackWave3()
    {
        // Every call fires four blue bullets with fresh random angles; Next excludes its upper
        // bound, so this range is -100 to 100.
        GameObject rightSlowBullet = SaitamaUtil.GetEnemyBullet();
        rightSlowBullet.transform.position = transform.position + POS_RIGHT;
        rightSlowBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        rightSlowBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        rightSlowBullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(-100, 101);
        rightSlowBullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
        rightSlowBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);

        GameObject rightFastBullet = SaitamaUtil.GetEnemyBullet();
        rightFastBullet.transform.position = transform.position + POS_RIGHT;
        rightFastBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        rightFastBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        rightFastBullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(-70, 181);
        rightFastBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
        rightFastBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);

        GameObject leftSlowBullet = SaitamaUtil.GetEnemyBullet();
        leftSlowBullet.transform.position = transform.position + POS_LEFT;
        leftSlowBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        leftSlowBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        leftSlowBullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(0, 281);
        leftSlowBullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
        leftSlowBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);

        GameObject leftFastBullet = SaitamaUtil.GetEnemyBullet();
        leftFastBullet.transform.position = transform.position + POS_LEFT;
        leftFastBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        leftFastBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        leftFastBullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(0, 251);
        leftFastBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
        leftFastBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);

    }
    /// <summary>
    /// 攻撃4
    /// </summary>
    override protected void AttackWave4()
    {
        // At the start of each 30-call cycle, the aim from the centre muzzle and the pattern
        // choice are fixed for the whole cycle.
        if ((wave4Counter % 30) == 0)
        {
            wave4Angle = SaitamaUtil.getAngle(transform.position + POS_CENTER);
            wave4Random = rnd.Next(0, 2);
        }
        if ((wave4Counter % 30) == 5)
        {
            GameManagerSe.soundShortBomb();
        }
        // Volleys fire at counts 6, 8, 10 and 12, which is four per cycle, one after the sound cue
        // at count 5.
        if (((wave4Counter % 2) == 0) && ((wave4Counter % 30) <= 12) && ((wave4Counter % 30) >= 6))
        {
            if (wave4Random == 0)
            {
                // 4方向に
                AttackWave4_4way(wave4Angle);
            }
            if (wave4Random == 1)
            {
                // 5方向に
                AttackWave4_5way(wave4Angle);
            }
        }

        wave4Counter++;
        if (wave4Counter >= 30)
        {
            wave4Counter = 0;
            wave4Loop++;
        }
    }

    protected void AttackWave4_4way(float angle)
    {
        // 発射インターバル分を大きく分岐させる
        float offset = (wave4Counter % 30 - 4) / (5f);

        // The four-way pattern gives 2 × 4 = 8 lasers per volley.
        foreach (float factorLarge in new float[] { -offset, offset })
        {
            // 4方向に
            foreach (float factorSmall in new float[] { -30, -10, 10, 30 })
            {
                GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = transform.position + POS_CENTER;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle + factorLarge + factorSmall;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
            }
        }
    }
    protected void AttackWave4_5way(float angle)
    {
        // 発射インターバル分を大きく分岐させる
        float offset = (wave4Counter % 30 - 4) / (5f);

        // The five-way pattern gives 2 × 5 = 10 lasers per volley, including two near the aim line
        // itself.
        foreach (float factorLarge in new float[] { -offset, offset })
        {
            // 5方向に
            foreach (float factorSmall in new float[] { -40, -20, 0, 20, 40 })
            {
                GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = transform.position + POS_CENTER;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle + factorLarge + factorSmall;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
            }
        }
    }

    /// <summary>
    /// Zeroing the counters makes wave 2 hand out its bonus and volleys again and makes wave 1
    /// split bullets again; wave1Angle is not changed, so the spin resumes from its last direction.
    /// </summary>
    override protected void ResetAllCounter()
    {
        wave1Counter = 0;
        wave1Loop = 0;

        wave2Counter = 0;

        wave4Counter = 0;
        wave4Angle = 0;
    }
}
