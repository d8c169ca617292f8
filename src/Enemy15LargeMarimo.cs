/*
 * Drives six attack patterns for a large enemy, each a method that takes bullet objects from
 * SaitamaUtil.GetEnemyBullet and sets their type, speed, angle and picture. Each AttackWaveN call
 * advances that wave's counter by one. When the counter reaches the wave's interval it wraps to
 * zero, the loop count rises and the interval is recomputed, so each pattern's cycle shortens or
 * lengthens over its first loops and then holds. ResetAllCounter puts waves 1–5 back to their
 * starting values, and Start runs it after base.Start. Wave 6 has one fixed-length counter and
 * also calls GenerateSaitamaBonus once per cycle.
 */
using UnityEngine;

public class Enemy15LargeMarimo : EnemyX5LargeMarimo
{

    /// <summary>
    /// Per-wave state: Counter counts calls within the current cycle, Loop counts finished cycles
    /// and Interval is the cycle length; ResetAllCounter replaces these starting values.
    /// </summary>
    private int wave1Counter = 0;
    private int wave1Loop = 0;
    private int wave1Interval;
    /// <summary>
    /// Aim of the current wave 1 burst, chosen at counter 0 and kept for the rest of that cycle.
    /// </summary>
    private float wave1Angle = 0.0f;

    private int wave2Counter = 0;
    private int wave2Loop = 0;
    private int wave2Interval;

    private int wave3Counter = 0;
    private int wave3Loop = 0;
    private int wave3Interval;

    private int wave4Counter = 0;
    private int wave4Loop = 0;
    private int wave4Interval;

    private int wave5Counter = 0;
    private int wave5Loop = 0;
    private int wave5Interval;

    /// <summary>
    /// Wave 6 has no loop or interval field: its 1200-call cycle is fixed inside AttackWave6, and
    /// ResetAllCounter leaves this counter unchanged.
    /// </summary>
    private int wave6Counter = 0;

    protected void Start()
    {
        base.Start();
        // Without this the Interval fields keep their default of zero.
        ResetAllCounter();
    }

    protected override void ResetAllCounter()
    {
        wave1Counter = 0;
        wave1Loop = 0;
        wave1Interval = 20;
        wave1Angle = 0.0f;

        wave2Counter = 0;
        wave2Loop = 0;
        wave2Interval = 12;

        wave3Counter = 0;
        wave3Loop = 0;
        wave3Interval = 40;

        wave4Counter = 0;
        wave4Loop = 0;
        wave4Interval = 270;

        wave5Counter = 0;
        wave5Loop = 0;
        wave5Interval = 60;
    }

    /// <summary>
    /// Shoots before incrementing, so AttackWave1Shoot sees counter 0 on the first call of each
    /// cycle. The interval shrinks by half the loop count in integer steps: loop 1 gives 20, loop 2
    /// gives 19 and loop 20 gives 10, which then holds.
    /// </summary>
    protected override void AttackWave1()
    {
        AttackWave1Shoot();
        wave1Counter++;
        if (wave1Counter >= wave1Interval)
        {
            wave1Counter = 0;
            wave1Loop++;
            if (wave1Loop <= 20)
            {
                wave1Interval = 20 - wave1Loop / 2;
            }
        }
    }

    protected void AttackWave1Shoot()
    {
        if (wave1Counter == 0)
        {
            // Picks the burst direction within 60 degrees either side of the SaitamaUtil.getAngle
            // result for this position, once per cycle.
            wave1Angle = SaitamaUtil.getAngle(transform.position) + ((float)rnd.NextDouble() * 120) - 60;
            GameManagerSe.soundShortBomb();
        }
        // Fires on counters 0, 2, 4 and 6: four volleys of three bullets at -3, 0 and +3 degrees.
        // Speed falls with the counter, from 0.08 at 0 to 0.05 at 6, so later volleys trail
        // earlier ones.
        if (wave1Counter <= 6 && wave1Counter % 2 == 0)
        {
            for (int i = -3; i <= 3; i += 3)
            {
                GameObject obj = SaitamaUtil.GetEnemyBullet();
                obj.transform.position = transform.position;
                obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                obj.GetComponent<EnemyBullet>().hitDepth = 0.12f; // 当たり判定
                obj.GetComponent<EnemyBullet>().bulletAngle = wave1Angle + i;
                obj.GetComponent<EnemyBullet>().verocityScalar = 0.08f - (wave1Counter * 0.005f);
                obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
            }
        }
    }

    /// <summary>
    /// Fires once at the start of each cycle. The interval is 12 minus a quarter of the loop in
    /// integer steps: loops 1–3 keep 12, loop 4 gives 11 and loop 20 gives 7, which then holds.
    /// </summary>
    protected override void AttackWave2()
    {
        if (wave2Counter == 0)
        {
            AttackWave2Shoot();
        }
        wave2Counter++;
        if (wave2Counter >= wave2Interval)
        {
            wave2Counter = 0;
            wave2Loop++;
            if (wave2Loop <= 20)
            {
                wave2Interval = 12 - wave2Loop / 4;
            }
        }
    }

    protected void AttackWave2Shoot()
    {
        // All twelve bullets share one random heading within 70 degrees of the getAngle result.
        float angle = SaitamaUtil.getAngle(transform.position) + ((float)rnd.NextDouble() * 140) - 70;
        GameManagerSe.soundShortBomb();
        for (int i = 0; i < 360; i += 30)
        {
            // Bullets start on a circle of radius 0.4 at 30 degree steps, and because they share
            // one angle and speed the ring moves as one group.
            Vector3 pos = new Vector3(Mathf.Cos(i * Mathf.Deg2Rad) * 0.4f, Mathf.Sin(i * Mathf.Deg2Rad) * 0.4f, 0);
            GameObject obj = SaitamaUtil.GetEnemyBullet();
            obj.transform.position = transform.position + pos;
            obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            obj.GetComponent<EnemyBullet>().hitDepth = 0.12f; // 当たり判定
            obj.GetComponent<EnemyBullet>().bulletAngle = angle;
            obj.GetComponent<EnemyBullet>().verocityScalar = 0.07f;
            obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
        }
    }

    protected override void AttackWave3()
    {
        // Shoots every 8 calls only while the counter is below interval-20, leaving 20 quiet calls
        // at the end of each cycle. With interval 41 that is counters 0, 8 and 16. At loop 20 the
        // interval is 60, so the window is 40 calls and gives five shots, 0 to 32.
        if (wave3Counter < wave3Interval - (20))
        {
            if (wave3Counter % 8 == 0)
            {
                AttackWave3Shoot();
            }
        }
        wave3Counter++;
        if (wave3Counter >= wave3Interval)
        {
            wave3Counter = 0;
            wave3Loop++;
            if (wave3Loop <= 20)
            {
                wave3Interval = 40 + wave3Loop;
            }
        }
    }

    protected void AttackWave3Shoot()
    {
        GameManagerSe.soundShortBomb();
        // Coin flip between two rings: twelve NORMAL bullets every 30 degrees at the inherited
        // SPEED_MOVE_WAVE1, or eighteen FUWARI bullets every 20 degrees with speed 0.08,
        // verocityScalarNew 0.1 and frameBulletStop 20.
        if (rnd.Next(0, 2) == 0)
        {
            for (int i = 0; i < 360; i += 30)
            {
                GameObject obj = SaitamaUtil.GetEnemyBullet();
                obj.transform.position = transform.position;
                obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                obj.GetComponent<EnemyBullet>().hitDepth = 0.12f; // 当たり判定
                obj.GetComponent<EnemyBullet>().bulletAngle = i;
                obj.GetComponent<EnemyBullet>().verocityScalar = SPEED_MOVE_WAVE1;
                obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }
        else
        {
            for (int i = 0; i < 360; i += 20)
            {
                GameObject obj = SaitamaUtil.GetEnemyBullet();
                obj.transform.position = transform.position;
                obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.FUWARI;
                obj.GetComponent<EnemyBullet>().hitDepth = 0.10f; // 当たり判定
                obj.GetComponent<EnemyBullet>().bulletAngle = i;
                obj.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                obj.GetComponent<EnemyBullet>().verocityScalarNew = 0.1f;
                obj.GetComponent<EnemyBullet>().frameBulletStop = 20;
                obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }
    }

    protected override void AttackWave4()
    {
        // Two single shots per cycle, at counter 0 and 5, differing only in frameReplicate (20,
        // then 21). The interval drops by 5 for each of the first six loops, from 270 to 240, and
        // then stays at 240.
        if (wave4Counter == 0)
        {
            AttackWave4Shoot(20);
        }
        if (wave4Counter == 5)
        {
            AttackWave4Shoot(21);
        }

        wave4Counter++;
        if (wave4Counter >= wave4Interval)
        {
            wave4Counter = 0;
            wave4Loop++;
            if (wave4Loop <= 6)
            {
                wave4Interval = 270 - wave4Loop * 5;
            }
        }
    }

    protected void AttackWave4Shoot(int frameReplicate)
    {
        GameManagerSe.soundShortBomb();
        // Aimed along the getAngle result with no random offset.
        float angle = SaitamaUtil.getAngle(transform.position);
        GameObject obj = SaitamaUtil.GetEnemyBullet();
        obj.transform.position = transform.position;
        obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ARAMAKI01;
        obj.GetComponent<EnemyBullet>().hitDepth = 0.12f; // 当たり判定
        obj.GetComponent<EnemyBullet>().bulletAngle = angle;
        obj.GetComponent<EnemyBullet>().verocityScalar = 0.1f;
        obj.GetComponent<EnemyBullet>().frameBulletStop = 0;
        obj.GetComponent<EnemyBullet>().frameBulletAccel = 30;
        obj.GetComponent<EnemyBullet>().frameReplicate = frameReplicate;

        obj.GetComponent<EnemyBullet>().verocityScalarNew = 0.025f;
        obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.ARAMAKI);
        obj.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE;
    }

    protected override void AttackWave5()
    {
        // One shot per cycle. The interval drops by one per loop, from 60 to 40 at loop 20, and
        // then holds.
        if (wave5Counter == 0)
        {
            AttackWave5Shoot();
        }
        wave5Counter++;
        if (wave5Counter >= wave5Interval)
        {
            wave5Counter = 0;
            wave5Loop++;
            if (wave5Loop <= 20)
            {
                wave5Interval = 60 - wave5Loop;
            }
        }
    }

    protected void AttackWave5Shoot()
    {
        GameManagerSe.soundShortBomb();
        // Absolute heading drawn uniformly from -70 up to but not including 250 degrees, with no
        // getAngle offset.
        float angle = ((float)rnd.NextDouble() * 320) - 70;
        GameObject obj = SaitamaUtil.GetEnemyBullet();
        obj.transform.position = transform.position;
        obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ARAMAKI02;
        obj.GetComponent<EnemyBullet>().hitDepth = 0.12f; // 当たり判定
        obj.GetComponent<EnemyBullet>().bulletAngle = angle;
        obj.GetComponent<EnemyBullet>().verocityScalar = SPEED_MOVE_WAVE1;
        obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.ARAMAKI);

    }

    protected override void AttackWave6()
    {
        // The counter cycles from 0 to 1199. Counters 0 to 240 shoot every 8 calls (31 shots) and
        // call GenerateSaitamaBonus once at 30. From 241 on it shoots every 5 calls, 245 to 1195,
        // for 191 shots, then wraps.
        if (wave6Counter <= 8 * 30)
        {
            if (wave6Counter % 8 == 0)
            {
                AttackWave6Shoot();
            }
            if (wave6Counter == 30)
            {
                GenerateSaitamaBonus();
            }
        }
        else
        {
            if (wave6Counter % 5 == 0)
            {
                AttackWave6Shoot();
            }
        }

        wave6Counter++;
        if (wave6Counter >= 40 * 30)
        {
            wave6Counter = 0;
        }
    }

    protected void AttackWave6Shoot()
    {
        EnemyBullet.BULLET_PICTURE picture;
        // rnd.Next(0, 6) gives 0 to 5, so all six colours have equal odds; 5 falls through to the
        // default red.
        switch (rnd.Next(0, 6))
        {
            case 0:
                picture = EnemyBullet.BULLET_PICTURE.CIRCLE_PURPLE_LARGE;
                break;
            case 1:
                picture = EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE;
                break;
            case 2:
                picture = EnemyBullet.BULLET_PICTURE.CIRCLE_GREEN_LARGE;
                break;
            case 3:
                picture = EnemyBullet.BULLET_PICTURE.CIRCLE_YELLO_LARGE;
                break;
            case 4:
                picture = EnemyBullet.BULLET_PICTURE.CIRCLE_ORANGE_LARGE;
                break;
            default:
                picture = EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE;
                break;
        }

        GameObject obj = SaitamaUtil.GetEnemyBullet();
        obj.transform.position = transform.position;
        obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.PARABOLA;
        obj.GetComponent<EnemyBullet>().hitDepth = 0.12f; // 当たり判定
        obj.GetComponent<EnemyBullet>().gravity = 0.04f;
        // Horizontal start speed is uniform from -0.02 to just under 0.02, and vertical start
        // speed is fixed at 0.04, alongside gravity 0.04 for the PARABOLA type.
        obj.GetComponent<EnemyBullet>().speedParabolaX = (float)rnd.NextDouble() * 0.04f - 0.02f; // 射撃初速
        obj.GetComponent<EnemyBullet>().speedParabolaY = 0.04f; // 射撃初速
        obj.GetComponent<EnemyBullet>().setBulletPicture(picture);
    }
}
