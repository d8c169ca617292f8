/*
 * Runs the attack patterns of a large kite boss. Start loads three prefabs from Resources and
 * resets the counters; after that, each overridden AttackWave method steps its own counter once
 * per call and spawns objects at fixed counts. Wave 1 attaches two cannons as children, wave 2
 * fires two red spirals turning in opposite senses, wave 3 launches four kite strings over a
 * repeating cycle, wave 4 places two guns once, and wave 5 adds four rotating streams of large
 * bullets with staggered starts. ResetAllCounter rewinds the counters and the wave 5 angles, but
 * wave2Angle keeps its value.
 */
using UnityEngine;


/// <summary>
/// 8面ベータテスト用敵オブジェクト制御クラス（タコ）
/// </summary>
public class Enemy26LargeKite : EnemyX6LargeKite
{
    // サブオブジェクトたち
    GameObject enemyKiteSring = null;
    GameObject enemyGokabo = null;
    GameObject enemyShimonitaGun = null;
    /// <summary>
    /// Unity's overloaded == treats a destroyed object as null, so after a cannon is destroyed,
    /// wave 1 builds a new one on its next matching count.
    /// </summary>
    GameObject enemyCannonRight = null;
    GameObject enemyCannonLeft = null;


    // X:各種カウンター
    int wave1Counter;
    /// <summary>
    /// Counters count calls, not seconds; the existing comments treat 60 calls as one second, so
    /// wave 1's 60 * 8 is a 480-call cycle.
    /// </summary>
    int wave2Counter;
    int wave2Loop;
    float wave2Angle;
    float wave2Verocity;
    int wave3Counter;
    int wave4Counter;
    int wave5Counter;
    float wave5Angle1;
    float wave5Angle2;
    float wave5Angle3;
    float wave5Angle4;
    int wave5Loop;
    int wave5Interval;


    // Use this for initialization
    protected new void Start()
    {
        // Start is hidden with new rather than overridden, so the base setup runs only through
        // this explicit call.
        base.Start();
        // サブオブジェクトを取得
        enemyKiteSring = (GameObject)Resources.Load("Prefabs/Enemy6/Enemy26KiteString");
        enemyGokabo = (GameObject)Resources.Load("Prefabs/Enemy6/Enemy26Gokabo");
        enemyShimonitaGun = (GameObject)Resources.Load("Prefabs/Enemy6/Enemy26ShimonitaGun");

        ResetAllCounter();
    }

    // カウンターの初期化をベース部分から呼び出す
    protected override void ResetAllCounter()
    {
        wave1Counter = 0;
        wave2Counter = 0;
        wave2Loop = 0;
        wave3Counter = 0;
        wave4Counter = 0;
        wave5Counter = 0;
        // Wave 5 starts its blue streams at 200 and 55 and its red streams at 180 and 45;
        // AttackWave5 fires the red ones negated, at -180 and -45.
        wave5Angle1 = 200;
        wave5Angle2 = 180;
        wave5Angle3 = 55;
        wave5Angle4 = 45;
    }






    /// <summary>
    /// 攻撃ウェーブ1：カウンターを合わせて
    /// 大砲2機をオブジェクトプールする。
    /// </summary>
    protected override void AttackWave1()
    {
        // 大砲がなければインスタンス化する
        if (wave1Counter == 0 && enemyCannonRight == null)
        {
            // At count 0 the right cannon is parented to the kite at local (2, 1) and turned 270
            // degrees about z, so it follows the kite; the left one comes at count 240, half-way
            // through the 480-call cycle, at local x -2.
            enemyCannonRight = Instantiate(enemyGokabo);
            enemyCannonRight.transform.parent = transform;
            enemyCannonRight.transform.localPosition = new Vector3(2.0f, 1.0f, 0.0f);
            enemyCannonRight.transform.localEulerAngles = Vector3.forward * 270f;
        }
        if (wave1Counter == 240 && enemyCannonLeft == null)
        {
            enemyCannonLeft = Instantiate(enemyGokabo);
            enemyCannonLeft.transform.parent = transform;
            enemyCannonLeft.transform.localPosition = new Vector3(-2.0f, 1.0f, 0.0f);
            enemyCannonLeft.transform.localEulerAngles = Vector3.forward * 270f;
        }


        wave1Counter++;

        // 8秒
        if (wave1Counter >= 60 * 8)
        {
            wave1Counter = 0;
        }
    }


    /// <summary>
    /// ウェーブ2：攻撃１：渦巻き
    /// </summary>
    protected override void AttackWave2()
    {
        // 攻撃方向を毎フレーム変える
        if (wave2Loop % 10 <= 5)
        {
            // 360を等分して、個数で割る。ウェーブ中に10回変える
            wave2Angle += 0.3f + 0.15f * (wave2Loop % 10);
        }
        else
        {
            // 360を等分して、個数で割る。ウェーブ中に10回変える
            wave2Angle += 1.05f - 0.15f * (10 - (wave2Loop % 10));
        }

        // The heading step just applied follows k = wave2Loop % 10: k 0-5 gives 0.3 + 0.15k (0.3
        // up to 1.05), and k 6-9 gives 1.05 - 0.15(10 - k) (0.45 up to 0.9). Speed then grows
        // 0.0005 per loop from SPEED_MOVE_WAVE1 and is capped at 0.08.
        wave2Verocity = SPEED_MOVE_WAVE1 + 0.005f * wave2Loop / 10;
        if (wave2Verocity > 0.08f)
        {
            wave2Verocity = 0.08f;
        }


        // Fires on counts 0, 3, 6, 9, 12 and 15: six bursts in each 30-call loop.
        if (wave2Counter <= 15 && wave2Counter % 3 == 0)
        {
            // Integer division widens the fan as loops pass: loops 0-9 give 90 (4 directions),
            // 10-19 give 72 (5), and 20-29 give 60 (6); from loop 30 the result is 51, which is
            // under 60 and is replaced by 45 (8 directions).
            int divideCount = 360 / (4 + wave2Loop / 10);

            if (divideCount < 60)
            {
                divideCount = 45;
            }

            // Stopping below 350 keeps i off 360. Each direction fires at both +wave2Angle and
            // -wave2Angle, so a step of 90 gives 8 bullets per burst and a step of 45 gives 16.
            for (int i = 0; i < 360 - 10; i += divideCount)
            {
                AttackWave2Shoot(wave2Angle + i, wave2Verocity);
                AttackWave2Shoot(-wave2Angle + i, wave2Verocity);
            }
        }

        wave2Counter++;

        // 0.5秒
        if (wave2Counter >= 60 * 0.5f)
        {
            // Every 30 calls the burst window restarts and wave2Loop advances, which drives both
            // the heading step pattern and the fan width.
            wave2Counter = 0;
            wave2Loop++;
        }
    }


    protected void AttackWave2Shoot(float angle, float verocity)
    {
        GameObject bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = this.transform.position + Vector3.up * 2.0f;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        bullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        bullet.GetComponent<EnemyBullet>().verocityScalar = wave2Verocity;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
    }


    /// <summary>
    /// ウェーブ3：攻撃２：クロス
    /// </summary>
    protected override void AttackWave3()
    {
        // Four kite strings per 1800-call cycle: ATTACK_A from the left shoot point at count 0, B
        // from the right at 300, C from the right at 1200 and D from the left at 1500.
        if (wave3Counter == 0)
        {
            AttackWave3Shoot(SHOOT_POS_LEFT.position, EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_A);
        }
        if (wave3Counter == 60 * 5)
        {
            AttackWave3Shoot(SHOOT_POS_RIGHT.position, EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_B);
        }
        if (wave3Counter == 60 * 20)
        {
            AttackWave3Shoot(SHOOT_POS_RIGHT.position, EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_C);
        }
        if (wave3Counter == 60 * 25)
        {
            AttackWave3Shoot(SHOOT_POS_LEFT.position, EnemyX6SmallKiteString.TYPE_ATTACK.ATTACK_D);
        }

        wave3Counter++;

        // 30秒
        if (wave3Counter >= 60 * 30)
        {
            wave3Counter = 0;
        }
    }


    protected void AttackWave3Shoot(Vector3 pos, EnemyX6SmallKiteString.TYPE_ATTACK attack)
    {
        // Each string is a new unparented instance, so it does not follow the kite; its attack
        // type is set right after Instantiate, before the string's Start runs.
        GameObject obj = Instantiate(enemyKiteSring);
        obj.transform.position = pos;
        obj.GetComponent<EnemyX6SmallKiteString>().typeAttack = attack;
    }


    /// <summary>
    /// ウェーブ4：攻撃３：しもブ２基
    /// </summary>
    protected override void AttackWave4()
    {
        // 1回だけ呼ばれる
        if (wave4Counter != 0) return;

        // Incrementing before spawning makes every later call return at the guard, so the two
        // guns, at world y 8 and 16.5, appear once until ResetAllCounter sets wave4Counter back to
        // 0.
        wave4Counter++;

        GameObject obj = Instantiate(enemyShimonitaGun);
        obj.transform.position = Vector3.up * 8.0f;
        obj.GetComponent<EnemyX6ShimonitaGun>().statePos = EnemyX6ShimonitaGun.STATE_POS.BOTTOM;

        obj = Instantiate(enemyShimonitaGun);
        obj.transform.position = Vector3.up * 16.5f;
        obj.GetComponent<EnemyX6ShimonitaGun>().statePos = EnemyX6ShimonitaGun.STATE_POS.TOP;

    }


    /// <summary>
    /// ウェーブ5：攻撃４：渦巻きの親子
    /// </summary>
    protected override void AttackWave5()
    {
        // wave5Counter never wraps, so the staggered starts hold: blue angle1 fires at 0, 30, 60
        // and so on; red -angle2 first fires at 510, since 500 is not a multiple of 30; blue
        // angle3 first fires at 600; and red -angle4 first fires at 1320.
        if (wave5Counter % 30 == 0)
        {
            AttackWave5ShootBlue(wave5Angle1);
        }
        if (wave5Counter >= 500 && wave5Counter % 30 == 0)
        {
            AttackWave5ShootRed(-wave5Angle2);
        }
        if (wave5Counter >= 60 * 10 && wave5Counter % 30 == 0)
        {
            AttackWave5ShootBlue(wave5Angle3);
        }
        if (wave5Counter >= 1300 && wave5Counter % 30 == 0)
        {
            AttackWave5ShootRed(-wave5Angle4);
        }

        wave5Counter++;
        // Each angle is wrapped first, then advanced exactly once per call, because adding on the
        // 180-360 half keeps the value at or above 180. Blue angles move 0.3 per call there and
        // 0.15 on 0-180; red angles move 0.36 and 0.18.
        if (wave5Angle1 >= 360.0f)
        {
            wave5Angle1 -= 360.0f;
        }
        if (wave5Angle1 >= 180.0f)
        {
            wave5Angle1 += 0.3f;
        }
        if (wave5Angle1 < 180.0f)
        {
            wave5Angle1 += 0.15f;
        }

        if (wave5Angle2 >= 360.0f)
        {
            wave5Angle2 -= 360.0f;
        }
        if (wave5Angle2 >= 180.0f)
        {
            wave5Angle2 += 0.36f;
        }
        if (wave5Angle2 < 180.0f)
        {
            wave5Angle2 += 0.18f;
        }

        if (wave5Angle3 >= 360.0f)
        {
            wave5Angle3 -= 360.0f;
        }
        if (wave5Angle3 >= 180.0f)
        {
            wave5Angle3 += 0.3f;
        }
        if (wave5Angle3 < 180.0f)
        {
            wave5Angle3 += 0.15f;
        }

        if (wave5Angle4 >= 360.0f)
        {
            wave5Angle4 -= 360.0f;
        }
        if (wave5Angle4 >= 180.0f)
        {
            wave5Angle4 += 0.36f;
        }
        if (wave5Angle4 < 180.0f)
        {
            wave5Angle4 += 0.18f;
        }
    }


    protected void AttackWave5ShootRed(float angle)
    {
        GameObject bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = this.transform.position + Vector3.up * 2.0f;
        // Red and blue shots differ only in the sign of bulletAngleNewDiff and
        // bulletAngleNewDiffSpeed (+72/+0.3 here, -72/-0.3 for blue) and in their pictures.
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE04;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        bullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.1f;
        bullet.GetComponent<EnemyBullet>().bulletAngleNewDiff = 72f;
        bullet.GetComponent<EnemyBullet>().bulletAngleNewDiffSpeed = 0.3f;
        bullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.08f;
        bullet.GetComponent<EnemyBullet>().frameReplicate = 10;
        bullet.GetComponent<EnemyBullet>().frameBulletStop = 5;
        bullet.GetComponent<EnemyBullet>().frameBulletAccel = 10;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
        bullet.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.LASER_RED;
    }

    protected void AttackWave5ShootBlue(float angle)
    {
        GameObject bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = this.transform.position + Vector3.up * 2.0f;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE04;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        bullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.1f;
        bullet.GetComponent<EnemyBullet>().bulletAngleNewDiff = -72f;
        bullet.GetComponent<EnemyBullet>().bulletAngleNewDiffSpeed = -0.3f;
        bullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.08f;
        bullet.GetComponent<EnemyBullet>().frameReplicate = 10;
        bullet.GetComponent<EnemyBullet>().frameBulletStop = 5;
        bullet.GetComponent<EnemyBullet>().frameBulletAccel = 10;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
        bullet.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.LASER_BLUE;
    }
}
