/*
 * Drives three attack waves for a large enemy, each firing from fixed offsets added to its current
 * position. Wave 1 picks at random between two kinds of 24-bullet ring, and wave 2 steps through a
 * fixed table of emitter offsets and spin directions while firing stop-type and plain rings. Wave
 * 3 fires four rotating pairs of staggered lines whose delays and spacing depend on their
 * direction. The fade-away and life item overrides place their spawns at or around the same
 * offsets.
 */
using Random = UnityEngine.Random;
using UnityEngine;

public class Enemy24LargeLineArakawa : EnemyX4LargeLineArakawa
{
    protected const float MOVE_SPEED = 3f;
    protected const float SUPPRESS_POS = -2f;
    /// <summary>
    /// Offsets added to transform.position: SHOOT_POS1 serves wave 1, wave 3, the fade-aways and
    /// the life item, while SHOOT_POS2 to SHOOT_POS5 are chosen per cycle in wave 2.
    /// </summary>
    protected Vector3 SHOOT_POS1 = new Vector3(-2f, 0f, 0f);
    protected Vector3 SHOOT_POS2 = new Vector3(2.2f, 0f, 0f);
    protected Vector3 SHOOT_POS3 = new Vector3(1.3f, 0f, 0f);
    protected Vector3 SHOOT_POS4 = new Vector3(0.37f, 0f, 0f);
    protected Vector3 SHOOT_POS5 = new Vector3(-0.58f, 0f, 0f);

    private int bulletCounter1;
    private int bulletCounter2;
    /// <summary>
    /// Counts completed 121-call wave 2 cycles and indexes the table that picks spin direction and
    /// emitter.
    /// </summary>
    private int bulletWave2;
    /// <summary>
    /// Starts at zero and goes up by one on each wave 3 call; it is never wrapped, so the wave 3
    /// rotation keeps growing.
    /// </summary>
    private int bulletCounter3;

    protected void Start()
    {
        base.Start();
    }

    protected override void AttackWave1()
    {
        // Wave 1 does not fire while the enemy is right of x = 5, and its counter holds still, so
        // the cycle begins at counter 0 once the enemy crosses.
        if (transform.position.x > 5f) return;

        // Counters 0, 5, ..., 25 give 6 rings per 61-call cycle, each ring 24 bullets at 15-degree
        // spacing.
        if (bulletCounter1 <= 25 && bulletCounter1 % 5 == 0)
        {
            GameManagerSe.soundShortBomb();
            // Random here is UnityEngine.Random, whose integer Range excludes the upper bound, so
            // ringType is 0 or 1 with equal odds.
            var ringType = Random.Range(0, 2);
            if (ringType == 0)
            {
                for (var i = 0; i < 360; i += 15)
                {
                    var enemyBullet = SaitamaUtil.GetEnemyBullet();
                    enemyBullet.transform.position = transform.position + SHOOT_POS1;
                    enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                    enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                    enemyBullet.GetComponent<EnemyBullet>().bulletAngle = i;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
                    enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(
                        EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
                }
            }
            else
            {
                for (var j = 0; j < 360; j += 15)
                {
                    var enemyBullet = SaitamaUtil.GetEnemyBullet();
                    enemyBullet.transform.position = transform.position + SHOOT_POS1;
                    // The FUWARI ring starts faster, at 0.08, and carries a second speed of 0.1
                    // and a frameBulletStop of 20, none of which the NORMAL ring sets.
                    enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.FUWARI;
                    enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                    enemyBullet.GetComponent<EnemyBullet>().bulletAngle = j;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                    enemyBullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.1f;
                    enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 20;
                    enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(
                        EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
                }
            }
        }

        bulletCounter1++;
        if (bulletCounter1 > 60) bulletCounter1 = 0;
    }

    protected override void AttackWave2()
    {
        var spinSign = 1;
        var shootPos = Vector3.one;
        // Maps the cycle number to spin sign and emitter: cycles 0, 2 and 6 use SHOOT_POS2 with
        // +1; 1, 3, 5 and 9 use SHOOT_POS3 with -1; 4, 8, 10 and 12 use SHOOT_POS4 with +1; 7, 11
        // and every cycle from 13 on use SHOOT_POS5 with -1.
        switch (bulletWave2)
        {
            case 0:
            case 2:
            case 6:
                spinSign = 1;
                shootPos = SHOOT_POS2;
                break;
            case 1:
            case 3:
            case 5:
            case 9:
                spinSign = -1;
                shootPos = SHOOT_POS3;
                break;
            case 4:
            case 8:
            case 10:
            case 12:
                spinSign = 1;
                shootPos = SHOOT_POS4;
                break;
            default:
                spinSign = -1;
                shootPos = SHOOT_POS5;
                break;
        }

        // Even counters 0 to 14 fire 8 volleys of 8 STOP bullets 45 degrees apart; each volley
        // turns 3 degrees further (1.5 per counter), so counter 14 adds 21, and spinSign mirrors
        // the whole pattern.
        if (bulletCounter2 <= 14 && bulletCounter2 % 2 == 0)
        {
            for (var i = 0f; i < 360f; i += 45f)
            {
                var enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = transform.position + shootPos;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = (i + bulletCounter2 * 1.5f) * spinSign;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 30;
                enemyBullet.GetComponent<EnemyBullet>().frameBulletStopDuration = 42;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
            }
        }
        else if (bulletCounter2 >= 30 && bulletCounter2 <= 44 && bulletCounter2 % 2 == 0)
        {
            // Even counters 30 to 44 fire 8 volleys of 8 red NORMAL bullets set 22.5 degrees
            // between the first phase's spokes; subtracting 32 makes the turn run from -3 at
            // counter 30 to 18 at counter 44.
            for (var j = 22.5f; j < 360f; j += 45f)
            {
                var enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = transform.position + shootPos;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle =
                    (j + (bulletCounter2 - 32) * 1.5f) * spinSign;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
            }
        }

        bulletCounter2++;
        // Nothing fires after counter 44 until the wrap after 121 calls, which also moves on to
        // the next table entry.
        if (bulletCounter2 > 120)
        {
            bulletCounter2 = 0;
            bulletWave2++;
        }
    }

    protected override void AttackWave3()
    {
        // Because the counter goes up first, the first call sees 1; counters below 60 are a silent
        // lead-in, and volleys come at 60, 80, 100 and so on.
        bulletCounter3++;
        if (bulletCounter3 < 60) return;

        // Each volley fires four pairs around base angles 0, -90, -180 and -270, each pair a
        // five-bullet Unit01 line and a four-bullet Unit02 line a few degrees apart; both subtract
        // counter times 0.5, so each volley turns 10 degrees further negative (counter 60
        // subtracts 30, counter 80 subtracts 40).
        if (bulletCounter3 % 20 == 0)
        {
            ShootBullet03Unit02(bulletCounter3, -12f, 0.5f,
                EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            ShootBullet03Unit01(bulletCounter3, 0f, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            ShootBullet03Unit02(bulletCounter3, -84f, 0.5f,
                EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            ShootBullet03Unit01(bulletCounter3, -90f, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            ShootBullet03Unit02(bulletCounter3, -186f, 0.5f,
                EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            ShootBullet03Unit01(bulletCounter3, -180f, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            ShootBullet03Unit02(bulletCounter3, -282f, 0.5f,
                EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            ShootBullet03Unit01(bulletCounter3, -270f, 0.5f, EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
        }
    }

    /// <summary>
    /// Fires five STOP bullets from SHOOT_POS1 along one direction; how far that direction lies
    /// from 270 degrees, as tiltRatio from 0 to 1, sets each bullet's frameBulletStopDuration and
    /// angle offset.
    /// </summary>
    private void ShootBullet03Unit01(int counter, float angle, float angleRatio,
        EnemyBullet.BULLET_PICTURE color)
    {
        // Brings the aim, less 270, into -180..180 so its size scales the spread; e.g. angle 0 at
        // counter 60 gives -300, then 60, so tiltRatio is 1/3.
        var relativeAngle = angle - counter * angleRatio - 270f;

        while (relativeAngle < -180f) relativeAngle += 360f;

        // tiltRatio is 0 when the direction equals 270 and 1 when it is 180 degrees away.
        var tiltRatio = Mathf.Abs(relativeAngle / 180f);
        for (var i = 0; i <= 4; i++)
        {
            // Each of the 5 bullets waits longer before moving; with tiltRatio of 1/3 the step is 9
            // frames, so 0, 9, 18, 27, 36.
            var frameBulletStopDuration = (int) (2f + tiltRatio * 22f) * i;
            // The angle step is 3 degrees at tiltRatio 0 and -1 at tiltRatio 1, and 5/3 at 1/3,
            // giving offsets of 0 up to about 6.7; because the cast truncates the delay step
            // before it is multiplied by i, every delay is a whole multiple of that step.
            var angleOffset = (3f - tiltRatio * 4f) * i;
            var enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = transform.position + SHOOT_POS1;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle - counter * angleRatio + angleOffset;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStopDuration = frameBulletStopDuration;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(color);
        }
    }

    /// <summary>
    /// Uses the same direction and tiltRatio as Unit01 but fires four bullets whose spacing follows
    /// the opposite trend.
    /// </summary>
    private void ShootBullet03Unit02(int counter, float angle, float angleRatio,
        EnemyBullet.BULLET_PICTURE color)
    {
        var relativeAngle = angle - counter * angleRatio - 270f;

        while (relativeAngle < -180f) relativeAngle += 360f;

        var tiltRatio = Mathf.Abs(relativeAngle / 180f);
        for (var i = 0; i <= 3; i++)
        {
            // Mirror of Unit01 with 4 bullets: delay steps shrink and angle steps grow as tiltRatio
            // rises.
            var frameBulletStopDuration = (int) (24f - 22f * tiltRatio) * i;
            // With tiltRatio 1/3 the delay step is (int)16.67 = 16, giving 0, 16, 32 and 48, and
            // the angle step is about 1.23 degrees.
            var angleOffset = (-0.1f + tiltRatio * 4f) * i;
            var enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = transform.position + SHOOT_POS1;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle - counter * angleRatio + angleOffset;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStopDuration = frameBulletStopDuration;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(color);
        }
    }

    /// <summary>
    /// Spawns the small destruction effect at a random point within 2.5 horizontally and 1
    /// vertically of the enemy, using the inherited rnd, with silver coin settings.
    /// </summary>
    protected override GameObject GenerateFadeAway()
    {
        var effect = Instantiate(fadeawayEnemySky);
        effect.transform.position = transform.position + Vector3.right * ((float) rnd.NextDouble() * 5f - 2.5f) +
                                        Vector3.up * ((float) rnd.NextDouble() * 2f - 1f);
        effect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
        effect.GetComponent<FadeawayEnemy>().revengeMax = 3;
        effect.GetComponent<FadeawayEnemy>().revengeInterval = 5;
        effect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.5f;
        effect.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
        effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
        return effect;
    }

    /// <summary>
    /// The large variant sits at SHOOT_POS1 instead, with revengeMax 15 at interval 2 rather than 3
    /// at 5, extra FadeawayEnemySky parameters, and gold coins.
    /// </summary>
    protected override GameObject GenerateFadeAwayLarge()
    {
        var effect = Instantiate(fadeawayEnemySky);
        effect.transform.position = transform.position + SHOOT_POS1;
        effect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
        effect.GetComponent<FadeawayEnemy>().revengeMax = 15;
        effect.GetComponent<FadeawayEnemy>().revengeInterval = 2;
        effect.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
        effect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.5f;
        effect.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
        effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
        return effect;
    }

    /// <summary>
    /// The life item appears at the SHOOT_POS1 offset rather than at the transform's own position.
    /// </summary>
    protected override void GenerateItemLife()
    {
        var lifeItem = Instantiate(itemLife);
        lifeItem.transform.position = transform.position + SHOOT_POS1;
    }
}
