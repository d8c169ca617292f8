/*
 * Runs a large enemy's three attack patterns, counted in calls, and builds its defeat effects.
 * AttackWave1 fires radial bursts from SHOOT_POS1 once the enemy is at x 5 or less. AttackWave2
 * moves its emitter among SHOOT_POS2 to SHOOT_POS5 each cycle and fires a rotating two-phase ring.
 * AttackWave3 calls the two ShootBullet03 helpers in pairs for turning, staggered streams. Each
 * wave keeps its own counter in private fields, and the GenerateFadeAway overrides and
 * GenerateItemLife create the defeat effects and the life item.
 */
using UnityEngine;
using System;

public class Enemy14LargeLineArakawa : EnemyX4LargeLineArakawa
{
    protected const float MOVE_SPEED = 3.0f;
    protected const float SUPPRESS_POS = -2.0f;
    /// <summary>
    /// Emitter offsets from the boss position along x. SHOOT_POS1 sits at SUPPRESS_POS and also
    /// places the large defeat effect and the life item.
    /// </summary>
    protected Vector3 SHOOT_POS1 = new Vector3(SUPPRESS_POS, 0, 0);
    protected Vector3 SHOOT_POS2 = new Vector3(2.2f, 0, 0);
    protected Vector3 SHOOT_POS3 = new Vector3(1.3f, 0, 0);
    protected Vector3 SHOOT_POS4 = new Vector3(0.37f, 0, 0);
    protected Vector3 SHOOT_POS5 = new Vector3(-0.58f, 0, 0);

    private int bulletCounter1 = 0;
    private int bulletCounter2 = 0;
    /// <summary>
    /// Counts finished AttackWave2 cycles and picks the emitter for each. It is never reset here,
    /// so from cycle 13 onward the default emitter is used every time.
    /// </summary>
    private int bulletWave2 = 0;
    private int bulletCounter3 = 0;

    // Use this for initialization
    protected void Start()
    {
        base.Start();
    }

    protected override void AttackWave1()
    {
        // While the boss is right of x = 5, the wave neither fires nor advances its counter.
        if (this.transform.position.x > 5.0f) return;

        // Counters 0, 5, 10, 15 and 20 fire, giving five bursts per 61-call cycle. Each burst is
        // 18 bullets 20 degrees apart, and a coin flip picks either constant-speed bullets or
        // FUWARI ones with a second speed and a stop frame.
        if (bulletCounter1 <= 20)
        {
            if (bulletCounter1 % 5 == 0)
            {
                GameManagerSe.soundShortBomb();
                int dice = UnityEngine.Random.Range(0, 2);
                if (dice == 0)
                {
                    for (int j = 0; j < 360; j += 20)
                    {
                        var enemyBullet = SaitamaUtil.GetEnemyBullet();
                        enemyBullet.transform.position = this.transform.position + SHOOT_POS1;
                        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = j;
                        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
                        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
                    }
                }
                else
                {
                    for (int j = 0; j < 360; j += 20)
                    {
                        var enemyBullet = SaitamaUtil.GetEnemyBullet();
                        enemyBullet.transform.position = this.transform.position + SHOOT_POS1;
                        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.FUWARI;
                        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = j;
                        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                        enemyBullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.10f;
                        enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 20;
                        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);

                    }

                }
            }
        }
        bulletCounter1++;
        if (bulletCounter1 > 60)
        {
            bulletCounter1 = 0;
        }
    }

    protected override void AttackWave2()
    {
        int bulletSign = 1;
        Vector3 shootPosition = Vector3.one;
        // Cycle index maps to emitter and sign: 0, 2 and 6 use SHOOT_POS2 (+1); 1, 3, 5 and 9 use
        // SHOOT_POS3 (-1); 4, 8, 10 and 12 use SHOOT_POS4 (+1); 7, 11 and 13 onward use SHOOT_POS5
        // (-1).
        switch (bulletWave2)
        {
            case 0:
            case 2:
            case 6:
                bulletSign = 1;
                shootPosition = SHOOT_POS2;
                break;
            case 1:
            case 3:
            case 5:
            case 9:
                bulletSign = -1;
                shootPosition = SHOOT_POS3;
                break;
            case 4:
            case 8:
            case 10:
            case 12:
                bulletSign = 1;
                shootPosition = SHOOT_POS4;
                break;
            default:
                bulletSign = -1;
                shootPosition = SHOOT_POS5;
                break;
        }

        // First phase: even counters 0 to 14 fire 8 volleys of 8 STOP bullets 45 degrees apart,
        // turning 2.4 degrees per volley. The whole angle is multiplied by bulletSign, so a -1
        // cycle mirrors the ring and turns the other way.
        if (bulletCounter2 <= 14)
        {
            if (bulletCounter2 % 2 == 0)
            {
                for (float m = 0; m < 360; m += 45)
                {
                    var enemyBullet = SaitamaUtil.GetEnemyBullet();
                    enemyBullet.transform.position = this.transform.position + shootPosition;
                    enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
                    enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                    enemyBullet.GetComponent<EnemyBullet>().bulletAngle = (m + bulletCounter2 * 1.2f) * bulletSign;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                    enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 30;
                    enemyBullet.GetComponent<EnemyBullet>().frameBulletStopDuration = 40 + 2;
                    enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
                }
            }
        }
        else if (bulletCounter2 >= 30 && bulletCounter2 <= 44)
        {
            // Second phase: even counters 30 to 44 repeat the ring as red normal bullets, started
            // 22.5 degrees off so their spokes fall between those of the first phase.
            if (bulletCounter2 % 2 == 0)
            {
                for (float m = 45f / 2; m < 360; m += 45)
                {
                    var enemyBullet = SaitamaUtil.GetEnemyBullet();
                    enemyBullet.transform.position = this.transform.position + shootPosition;
                    enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                    enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                    enemyBullet.GetComponent<EnemyBullet>().bulletAngle = (m + (bulletCounter2 - 30) * 1.2f) * bulletSign;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                    enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
                }
            }
        }
        bulletCounter2++;
        // A cycle is 121 calls, and each wrap moves on to the next emitter entry.
        if (bulletCounter2 > 120)
        {
            bulletCounter2 = 0;
            bulletWave2++;
        }
    }

    protected override void AttackWave3()
    {
        // The increment comes first, so the counter starts at 1. Nothing fires until 60, then
        // every 20 calls (60, 80, ...), and the counter is never reset here.
        bulletCounter3++;
        if (bulletCounter3 < 60) return;
        if (bulletCounter3 % 20 == 0)
        {
            // Four pairs fire at base angles 0, -90, -180 and -270, each Unit02 call offset from
            // its Unit01 partner by -12, +6, -6 or -12 degrees. With angleRatio 0.5, all streams
            // turn 10 degrees between firings.
            ShootBullet03Unit02(bulletCounter3, -12, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            ShootBullet03Unit01(bulletCounter3, 0, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);

            ShootBullet03Unit02(bulletCounter3, -84, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            ShootBullet03Unit01(bulletCounter3, -90, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);

            ShootBullet03Unit02(bulletCounter3, -186, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            ShootBullet03Unit01(bulletCounter3, -180, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);

            ShootBullet03Unit02(bulletCounter3, -282, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            ShootBullet03Unit01(bulletCounter3, -270, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
        }
    }

    /*
     * ShootBullet03Unit01
     * ±90°にとき、オレンジみたいに散る
     */
    private void ShootBullet03Unit01(int counter, float angle, float angleRatio, EnemyBullet.BULLET_PICTURE color)
    {
        // angle0 is the current direction shifted by -270 and raised into [-180, 180) by adding
        // 360, so ratioAngle = |angle0|/180 runs from 0 to 1. For example, angle 0 at counter 60
        // gives 0 - 30 - 270 = -300, then +360 = 60, so the ratio is about 0.333.
        float angle0 = angle - counter * angleRatio - 270;
        for (; angle0 < -180; angle0 += 360) ;
        float ratioAngle = Mathf.Abs(angle0 / 180);

        for (int i = 0; i <= 3; i++)
        {
            // The cast truncates before the multiply by i. At ratio 0.333, (int)(2 + 7.33) = 9
            // gives stop durations 0, 9, 18 and 27, with angle steps of 3 - 1.33 = 1.67 degrees.
            // Near ratio 0 the stagger is 2 per bullet; near 1 it is 24.
            int count = (int)(2 + ratioAngle * (40 - 2 * 9)) * i;
            float diffAngle = (3 - ratioAngle * 4) * i;

            var enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = this.transform.position + SHOOT_POS1;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle - counter * angleRatio + diffAngle;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStopDuration = count;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(color);
        }
    }

    /*
     * ShootBullet03Unit02
     * ±90°にとき、オレンジみたいに散る
     */
    private void ShootBullet03Unit02(int counter, float angle, float angleRatio, EnemyBullet.BULLET_PICTURE color)
    {
        float angle0 = angle - counter * angleRatio - 270;
        for (; angle0 < -180; angle0 += 360) ;
        float ratioAngle = Mathf.Abs(angle0 / 180);

        for (int i = 0; i <= 3; i++)
        {
            // Mirrors Unit01: the stagger base is 24 minus the same 22*ratio term, so the two
            // bases add to about 26. At ratio 0.333, (int)16.67 = 16 gives durations 0, 16, 32 and
            // 48, with an angle step of -0.1 + 1.33 = 1.23 degrees. hitDepth here is 0.1, not
            // 0.12.
            int count = (int)(24 - ratioAngle * (40 - 2 * 9)) * i;
            float diffAngle = (-0.1f + ratioAngle * 4) * i;

            var enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = this.transform.position + SHOOT_POS1;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle - counter * angleRatio + diffAngle;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStopDuration = count;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(color);
        }
    }


    protected override GameObject GenerateFadeAway()
    {
        var fadeaway = Instantiate(fadeawayEnemySky);
        // The offset is random, up to 2.5 units left or right and 1 unit up or down from the boss.
        fadeaway.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble() * 5.0f - 2.5f) + Vector3.up * ((float)rnd.NextDouble() * 2.0f - 1.0f);
        fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
        fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1.5f;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 5.0f;
        fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
        return fadeaway;
    }

    protected override GameObject GenerateFadeAwayLarge()
    {
        var fadeaway = Instantiate(fadeawayEnemySky);
        // The large blast, like the life item, appears at SHOOT_POS1 instead of the boss origin.
        fadeaway.transform.position = this.transform.position + SHOOT_POS1;
        fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
        fadeaway.GetComponent<FadeawayEnemySky>().setParam(6.0f, 1.5f);
        fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1.5f;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 5.0f;
        fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
        return fadeaway;
    }

    protected override void GenerateItemLife()
    {
        GameObject life;
        life = Instantiate(itemLife);
        life.transform.position = this.transform.position + SHOOT_POS1;
    }
}
