/*
 * Falls at 0.05 per frame with a small random sideways drift, shoots every update and is removed
 * below y = −6.
 */
using UnityEngine;

public abstract class EnemyX5SmallPirania : EnemySmall
{
    protected float moveSpeedY = -0.05f;
    protected float moveSpeedX;

    protected abstract void ShootBullet();
    protected abstract void DestroyMySelf();

    protected void Start()
    {
        base.Start();
        // The seed is the spawn x truncated to an int. Enemies spawned at, say, x = 1.3 and x =
        // 1.8 both use seed 1 and get the same drift.
        rnd = new System.Random((int)transform.position.x);
        // The drift falls in [−0.005, 0.005), at most a tenth of the fall speed.
        moveSpeedX = (float)rnd.NextDouble() * 0.01f - 0.005f;
    }

    public override void StgFixedUpdate()
    {
        ShootBullet();

        MoveEnemy();

        if (enemyRemainLife <= 0)
        {
            // There is no return, so DestroyMySelf repeats on every frame while life is zero.
            DestroyMySelf();
        }

        CheckScrollOut();
    }

    private void MoveEnemy()
    {
        transform.position += new Vector3(moveSpeedX, moveSpeedY, 0);
    }
    private void CheckScrollOut()
    {
        if (transform.position.y < -6)
        {
            Destroy(gameObject);
        }
    }
}
