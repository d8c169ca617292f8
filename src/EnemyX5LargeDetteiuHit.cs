/*
 * A large enemy that bobs up and down between random heights, shows a target marker, drops its
 * barrier and fires two wave patterns on a fixed frame schedule, then climbs away for good from
 * frame 2880. Start seeds rnd, enters DOWN and picks the first target height; each StgFixedUpdate
 * runs MoveEnemy, which calls MoveEnemySetNextPos whenever it flips direction. Player bullet hits
 * lower the life counter on EnemyX5LargeDetteiu.instance, not a counter of its own, and pay out
 * coins every COUNT_GENERATE_COIN hits. Subclasses supply the two shooting patterns.
 */
using System;
using UnityEngine;

public abstract class EnemyX5LargeDetteiuHit : EnemyLarge
{
    public enum STATE_MOVE
    {
        DOWN,
        UP,
        AWAY
    }

    protected const float MOVE_SPEED = 0.060f;
    public EnemyX5LargeDetteiuHit.STATE_MOVE stateMove;
    public float posNextY;
    protected int counterFlyDown;
    protected int counterFlyUp;

    public bool isDestroyed = false;

    protected abstract void ShootWave1();
    protected abstract void ShootWave2();

    protected void Start()
    {
        base.Start();
        // The seed is the spawn height truncated toward zero, so y = 7.8 gives seed 7, and two of
        // these spawned at the same whole-number height follow the same random sequence.
        rnd = new System.Random((int)base.transform.position.y);
        stateMove = EnemyX5LargeDetteiuHit.STATE_MOVE.DOWN;
        MoveEnemySetNextPos();
    }

    public override void StgFixedUpdate()
    {
        // AWAY is never left, because no case of MoveEnemy switches out of it, so from this frame
        // the enemy only climbs.
        if(stgFrameCount == 2880)
        {
            stateMove = EnemyX5LargeDetteiuHit.STATE_MOVE.AWAY;
        }

        MoveEnemy();

        if(stgFrameCount >= 360 && stgFrameCount < 480) 
        {
            DisplayTarget();
        }

        if(stgFrameCount == 480)
        {
            isBarriered = false;
        }

        // Movement, the target marker and the barrier drop above still run for a destroyed enemy;
        // only the shooting below is skipped.
        if (isDestroyed)
        {
            return;
        }

        // Wave 1 runs for 570 frames (480 to 1049); after a 75-frame pause, wave 2 starts at 1125
        // and has no end frame, so it continues while the enemy is in AWAY.
        if(stgFrameCount >= 480 && stgFrameCount < 1050)
        {
            ShootWave1();
        }

        if(stgFrameCount >= 1125)
        {
            ShootWave2();
        }
    }

    protected void MoveEnemy()
    {
        switch (stateMove)
        {
            case EnemyX5LargeDetteiuHit.STATE_MOVE.DOWN:
                float moveScale;
                // For the first 61 frames of each descent the speed ramps from 0 to full
                // (counterFlyDown 30 gives 0.5). After that it scales with the distance left plus
                // 0.1, capped at 1, so 0.3 above the target moves 0.060 × 0.4 = 0.024 per frame
                // and never drops below a tenth of full speed.
                if (counterFlyDown <= 60)
                {
                    moveScale = counterFlyDown / 60f;
                    counterFlyDown++;
                }else{
                    moveScale = base.transform.position.y - posNextY + 0.1f;
                    if(moveScale > 1f) moveScale = 1f;
                }
                base.transform.position += Vector3.down * MOVE_SPEED * moveScale;
                if (base.transform.position.y < posNextY)
                {
                    // The state must be set before MoveEnemySetNextPos, because that method picks
                    // its range from the new state. Resetting counterFlyDown makes the next
                    // descent ramp up again.
                    stateMove = EnemyX5LargeDetteiuHit.STATE_MOVE.UP;
                    MoveEnemySetNextPos();
                    counterFlyDown = 0;
                }
                break;

            case EnemyX5LargeDetteiuHit.STATE_MOVE.UP:
                counterFlyUp++;
                // The climb has no start ramp, only the same distance-based slowdown near the
                // target.
                moveScale = posNextY - base.transform.position.y + 0.1f;
                if(moveScale > 1f) moveScale = 1f;
                base.transform.position += Vector3.up * MOVE_SPEED * moveScale;
                if (base.transform.position.y > posNextY)
                {
                    stateMove = EnemyX5LargeDetteiuHit.STATE_MOVE.DOWN;
                    MoveEnemySetNextPos();
                    counterFlyUp = 0;
                }
                break;

            case EnemyX5LargeDetteiuHit.STATE_MOVE.AWAY:
                base.transform.position += Vector3.up * MOVE_SPEED;
                break;
        }
    }

    protected void MoveEnemySetNextPos()
    {
        switch (stateMove)
        {
            case EnemyX5LargeDetteiuHit.STATE_MOVE.DOWN:
                // A descent target lies in [-3.5, -1.5) and a climb target in [0, 1), so the two
                // ranges never overlap and each leg always travels at least 1 unit.
                posNextY = -3.5f + (float)rnd.NextDouble() * 2f;
                break;
            case EnemyX5LargeDetteiuHit.STATE_MOVE.UP:
                posNextY = (float)rnd.NextDouble() * 1f;
                break;
            default:
                break;
        }
    }

    protected void OnTriggerEnter2D(Collider2D collision)
    {
        // Only objects tagged BulletPlayer count; each one is removed, even when it does no
        // damage.
        if (collision.tag != "BulletPlayer") return;

        collision.gameObject.GetComponent<PlayerBullet>().DestoryBullet();
        // Hits reduce the shared life only while unbarriered and above zero, so life never goes
        // negative.
        if (!isBarriered && EnemyX5LargeDetteiu.instance.enemyRemainLife > 0)
        {
            EnemyX5LargeDetteiu.instance.enemyRemainLife--;
        }

        // Every hit counts toward a coin, barriered or not. The check below runs after the
        // decrement, so the hit that takes life from 1 to 0 pays a silver coin and the no-damage
        // fade effect instead of gold.
        countDamage++;
        if (countDamage >= COUNT_GENERATE_COIN)
        {
            if (!isBarriered && EnemyX5LargeDetteiu.instance.enemyRemainLife > 0)
            {
                countDamage -= COUNT_GENERATE_COIN;
                GenerateCoinGold(collision.transform.position);
                SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
            }
            else{
                countDamage -= COUNT_GENERATE_COIN;
                GenerateCoinSilver(collision.transform.position);
                GameObject bulletFA = SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
                bulletFA.GetComponent<PlayerBulletFedeAway>().typeAnimation = PlayerBulletFedeAway.TYPE_ANIMATION.NO_DAMAGE;
            }
        }
    }

    protected void DisplayTarget()
    {
        DisplayTarget(new Vector3(0.3f, 3.2f, 1), new Vector3(1.4f, 0.6f, 1), new Vector3(0.3f, 2.3f, 1));
    }
}
