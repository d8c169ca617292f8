/*
 * Sinks 0.004 per frame without stopping and calls the subclass's ShootBullet every frame. It is
 * destroyed once below y = -7.
 */
using UnityEngine;

public abstract class EnemyX1SmallSupporter : EnemySmall
{
    protected const float SPEED = 0.004f;

    protected const float SUPPRESS_RANGE = 2.5f;

    protected const float SUPPRESS_POS = -2f;

    protected void Start()
    {
        base.Start();
        // The seed comes from the spawn position, so supporters spawned at the same spot share the
        // same random sequence.
        rnd = new System.Random((int)((base.transform.position.x + base.transform.position.y) * 100f));
    }

    public override void StgFixedUpdate()
    {
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }
        MoveEnemy();
        ShootBullet();
        checkScrollOut();
    }

    private void MoveEnemy()
    {
        base.transform.position += Vector3.down * SPEED;
    }

    private void checkScrollOut()
    {
        if (base.transform.position.y < -7f)
        {
            Object.Destroy(base.gameObject);
        }
    }

    protected abstract void ShootBullet();

    protected abstract void DestroyMySelf();
}
