/*
 * Travels in a straight line opposite its own z rotation at 0.02 per frame, shoots on every update
 * and is removed once x < −4.8.
 */
using UnityEngine;

public abstract class EnemyX5SmallMoukoneeyo : EnemySmall
{
    protected float moveSpeed = 0.02f;
    protected float moveSpeedX;
    protected float moveSpeedY;

    protected abstract void ShootBullet();
    protected abstract void DestroyMySelf();

    protected void Start()
    {
        base.Start();
        StartCalcSpeed();
    }

    protected void StartCalcSpeed()
    {
        // The direction is the facing angle plus 180°. With z = 0 the velocity is (−0.02, 0), so
        // the enemy moves left. It is computed once, so later rotation does not change the course
        // unless StartCalcSpeed is called again.
        moveSpeedX = Mathf.Cos(Mathf.PI / 180 * (transform.eulerAngles.z + 180f)) * moveSpeed;
        moveSpeedY = Mathf.Sin(Mathf.PI / 180 * (transform.eulerAngles.z + 180f)) * moveSpeed;
    }

    public override void StgFixedUpdate()
    {
        ShootBullet();
        MoveEnemy();

        // Not followed by a return, so DestroyMySelf is called every frame while life is zero,
        // after that frame's shot and move.
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }

        checkScrollOut();
    }

    private void MoveEnemy()
    {
        transform.position += new Vector3(moveSpeedX, moveSpeedY, 0);
    }
    private void checkScrollOut()
    {
        if (transform.position.x < -4.8f)
        {
            Destroy(gameObject);
        }
    }
}
