/*
 * Descends 0.017 per frame toward y = 4.5 during its first 120 frames and fires only while at or
 * below that height. After frame 480 it rises and is destroyed once above y = 7. While isStop is
 * set, the whole update is skipped.
 */
using UnityEngine;

public abstract class EnemyX1SmallSaiboku : EnemySmall
{
    protected const float SPEED = 0.017f;

    protected float stopPos = 4.5f;

    protected float timeFromStart;

    protected void Start()
    {
        base.Start();
    }

    public override void StgFixedUpdate()
    {
        if (isStop)
        {
            // Returning early also skips the timer and the life check while stopped.
            return;
        }
        timeFromStart += Time.deltaTime;
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }
        MoveEnemy();
        if (base.transform.position.y <= stopPos)
        {
            ShootBullet();
        }
        checkScrollOut();
    }

    private void MoveEnemy()
    {
        // If the enemy has not reached stopPos by frame 120, it stays wherever it is and never
        // fires until it rises.
        if (stgFrameCount < 120)
        {
            if (base.transform.position.y > stopPos)
            {
                base.transform.position += Vector3.down * SPEED;
            }
        }
        // Once it rises above 4.5 it stops shooting, because the firing check below fails.
        if (stgFrameCount > 480)
        {
            base.transform.position += Vector3.up * SPEED;
        }
    }

    private void checkScrollOut()
    {
        if (base.transform.position.y > 7f)
        {
            Object.Destroy(base.gameObject);
        }
    }

    protected abstract void ShootBullet();

    protected abstract void DestroyMySelf();
}
