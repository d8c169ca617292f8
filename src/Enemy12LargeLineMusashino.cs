/*
 * Drives a large enemy with two child sub-objects, a sinusoidal sway and four bullet patterns that
 * override its base class. Waves 1, 2 and 4 each keep a frame counter in fields advanced once per
 * call, and wave 3 fires on every call. Waves 1 and 4 also count finished cycles to change their
 * patterns. All bullets come from SaitamaUtil.GetEnemyBullet and start at an offset from the
 * current position.
 */
using UnityEngine;

public class Enemy12LargeLineMusashino : EnemyX2LargeLineMusashino
{
    /// <summary>
    /// Muzzle offsets added to transform.position: the centre point serves waves 1 and 4, and the
    /// right and left points serve waves 2 and 3.
    /// </summary>
    protected static readonly Vector3 POS_CENTER = new Vector3(0.0f, -0.6f, 0.0f);
    protected static readonly Vector3 POS_RIGHT = new Vector3(1.8f, 0.5f, 0.0f);
    protected static readonly Vector3 POS_LEFT = new Vector3(-1.5f, 0.5f, 0.0f);

    /// <summary>
    /// wave1Counter cycles 0–59 and wave4Counter 0–29; the Loop fields count finished cycles and
    /// pick harder variants as they grow.
    /// </summary>
    protected int wave1Counter;
    protected int wave1Loop;
    protected float wave1Angle;
    protected int wave2Counter;
    protected int wave4Counter;
    protected int wave4Loop;
    protected float wave4Angle;
    protected int wave4Random;

    protected void Start()
    {
        base.Start();

        // GenerateSub instantiates these two prefabs, so they must be loaded before it runs;
        // Resources.Load returns null when the path holds no asset.
        enemyRightSub = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy12LineMusashinoSubRight");
        enemyLeftSub = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy12LineMusashinoSubLeft");
    }

    protected override void GenerateSub()
    {
        // A sub is created only while its field is null, so repeated calls keep at most one per
        // side.
        if (null == enemyRightSubActive)
        {
            enemyRightSubActive = Instantiate(enemyRightSub);
            enemyRightSubActive.transform.parent = transform;
            // Set after parenting, so the sub sits six units to the side in the parent's space and
            // follows it.
            enemyRightSubActive.transform.localPosition = Vector3.right * 6.0f;
        }

        if (null == enemyLeftSubActive)
        {
            enemyLeftSubActive = Instantiate(enemyLeftSub);
            enemyLeftSubActive.transform.parent = transform;
            enemyLeftSubActive.transform.localPosition = Vector3.left * 6.0f;
        }
    }

    //--------いどうのふりかた--------
    protected override void MoveAround()
    {
        // Amplitude ramps linearly from 0 at frame 1440 to 0.3 at frame 1940, e.g. frame 1690
        // gives 0.15; past 1940 it stays 0.3.
        float amplitude = 0.3f;
        if (stgFrameCount <= 1940)
        {
            amplitude = (stgFrameCount - 1440) / 500f * 0.3f;
        }
        // The sine takes the frame count as degrees, so one full left-right sway lasts 360 frames
        // at a fixed height of 4.02.
        transform.position = new Vector3(Mathf.Sin(stgFrameCount * Mathf.Deg2Rad) * amplitude, 4.02f, 0.0f);
    }

    protected override void AttackWave1()
    {
        // Fires on counters 0, 6, …, 54, ten shots per 60-frame cycle; each shot turns the angle
        // by 15 plus up to 0.45 more, e.g. 15.45 at counter 54.
        if (wave1Counter % 6 == 0)
        {
            wave1Angle += 15.0f + (wave1Counter / 600.0f) * 5.0f;

            // During the first seven cycles (wave1Loop 0–6), shots at counters 0–30 are
            // REPLICATE01 and shots at 36–54 are plain; from the eighth cycle every shot is plain.
            if (wave1Loop >= 7 || (wave1Counter % 60 > 30))
            {
                GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = transform.position + POS_CENTER;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = wave1Angle;
                // Speed rises slightly within a cycle, from 0.04 at counter 0 to 0.0409 at counter
                // 54.
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f + (wave1Counter / 600.0f) * 0.01f;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            }
            else
            {
                GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = transform.position + POS_CENTER;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE01;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = wave1Angle;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f + (wave1Counter / 600.0f) * 0.01f;
                // Only this branch sets the second speed, the second picture and the three frame
                // values; at counter 30 the second speed is 0.15375.
                enemyBullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.15f + (wave1Counter / 400.0f) * 0.05f;
                enemyBullet.GetComponent<EnemyBullet>().frameReplicate = 20;
                enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 40;
                enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 30;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
                enemyBullet.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE;
            }
        }

        //--------攻撃パターンのカウンターを更新--------
        wave1Counter++;
        if (wave1Counter >= 60)
        {
            wave1Counter = 0;
            wave1Loop++;
        }
    }

    protected override void AttackWave2()
    {
        // The bonus appears on the first call, and again only after ResetAllCounter zeroes
        // wave2Counter.
        if (0 == wave2Counter)
        {
            GenerateSaitamaBonus();
        }

        //--------攻撃と判定付き弾発射--------
        if (wave2Counter == 30 || wave2Counter == 60 || wave2Counter == 90)
        {
            GameManagerSe.soundShortBomb();

            for (int angle = 0; angle < 360; angle += 60)
            {
                for (int range = -45; range <= 45; range += 45)
                {
                    Vector3 pos = transform.position + POS_RIGHT;
                    GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
                    // Places six bullets on a 0.2 ring around the muzzle; sine drives x and cosine
                    // drives y, so angle 0 is straight up and 90 is to the right.
                    enemyBullet.transform.position = new Vector3(pos.x + Mathf.Sin(angle * Mathf.PI / 180) * 0.2f, pos.y + Mathf.Cos(angle * Mathf.PI / 180) * 0.2f, 0.0f);
                    enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                    enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                    // The spread of -45, 0 and +45 degrees is added to the angle getAngle returns
                    // for the muzzle point, so bullets sharing a spread fly parallel from
                    // different spots on the ring.
                    enemyBullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(pos) + range;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
                    enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
                }
            }

            for (int angle = 0; angle < 360; angle += 60)
            {
                for (int range = -45; range <= 45; range += 45)
                {
                    Vector3 pos = transform.position + POS_LEFT;
                    GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
                    enemyBullet.transform.position = new Vector3(pos.x + Mathf.Sin(angle * Mathf.PI / 180) * 0.2f, pos.y + Mathf.Cos(angle * Mathf.PI / 180) * 0.2f, 0.0f);
                    enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                    enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                    enemyBullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(pos) + range;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
                    enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
                }
            }
        }

        //--------攻撃パターンのカウンターを更新--------
        wave2Counter++;
    }

    /// <summary>
    /// Uses no counter, so each call fires two bullets, one from the right muzzle and one from the
    /// left, at random angles drawn from different ranges.
    /// </summary>
    protected override void AttackWave3()
    {
        //--------攻撃と判定付き弾発射--------
        GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
        enemyBullet.transform.position = transform.position + POS_RIGHT;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(-92, 161);
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);

        enemyBullet = SaitamaUtil.GetEnemyBullet();
        enemyBullet.transform.position = transform.position + POS_LEFT;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(20, 273);
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
    }

    protected override void AttackWave4()
    {
        //--000--000--攻撃ごとの「抽選」と「角度設定」--000--000--
        if (0 == wave4Counter)
        {
            // The angle and the variant are drawn once at counter 0, so all four volleys in a
            // cycle share them.
            wave4Angle = SaitamaUtil.getAngle(transform.position + POS_CENTER);
            wave4Random = rnd.Next(0, 2);
        }

        //--------攻撃と判定付き弾発射--------
        if ((wave4Counter % 30) == 5)
        {
            // The sound plays at counter 5, one call before the first volley.
            GameManagerSe.soundShortBomb();
        }
        // Volleys go out at counters 6, 8, 10 and 12, four per 30-frame cycle.
        if (wave4Counter % 2 == 0 && ((wave4Counter % 30) <= 12) && ((wave4Counter % 30) >= 6))
        {
            // Cycles 0–2 always fire one laser, cycles 3–8 fire one or two by wave4Random, and
            // from cycle 9 on they fire two or three.
            if (wave4Loop <= 2)
            {
                AttackWave4_1way(wave4Angle);
            }
            else if (wave4Loop <= 8)
            {
                if (0 == wave4Random) { AttackWave4_1way(wave4Angle); }
                if (1 == wave4Random) { AttackWave4_2way(wave4Angle); }
            }
            else
            {
                if (0 == wave4Random) { AttackWave4_2way(wave4Angle); }
                if (1 == wave4Random) { AttackWave4_3way(wave4Angle); }
            }
        }

        //--------攻撃パターンのカウンターを更新--------
        wave4Counter++;
        if (wave4Counter >= 30)
        {
            wave4Counter = 0;
            wave4Loop++;
        }
    }
    protected void AttackWave4_1way(float angle)
    {
        GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
        enemyBullet.transform.position = transform.position + POS_CENTER;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;          //データの値を1/100に修正済み
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;    //データの値を1/100に修正済み
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
    }
    protected void AttackWave4_2way(float angle)
    {
        // range takes -10 and 10, giving two lasers 20 degrees apart around the given angle.
        for (int range = -10; range <= 10; range += 20)
        {
            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = transform.position + POS_CENTER;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle + range;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
        }
    }
    protected void AttackWave4_3way(float angle)
    {
        // range takes -15, 0 and 15, giving three lasers 15 degrees apart centred on the given
        // angle.
        for (int range = -15; range <= 15; range += 15)
        {
            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = transform.position + POS_CENTER;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle + range;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
        }
    }

    protected override void ResetAllCounter()
    {
        // After this the next wave-2 call spawns its bonus again, and wave 1 returns to its
        // REPLICATE01 phase because wave1Loop is 0; wave4Loop is not touched, so wave 4 keeps its
        // current variant tier.
        wave1Counter = 0;
        wave1Loop = 0;
        wave2Counter = 0;
        wave4Counter = 0;
        wave4Angle = 0.0f;
    }
}
