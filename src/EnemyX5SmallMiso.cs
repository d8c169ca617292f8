/*
 * An enemy with no movement of its own in this class. It picks a shooting side from x at spawn and
 * shoots from frame 30 while above y = −2.5. It is destroyed below y = −6. It uses the two-step
 * isDestroyed pattern: the frame life hits zero only sets the flag, and later frames call
 * DestroyMySelf.
 */
using UnityEngine;

public abstract class EnemyX5SmallMiso : EnemySmall
{
    //射撃方向
    protected enum SHOOT_DIRECTION { RIGHT, LEFT };
    protected SHOOT_DIRECTION shootDirection;

    //画面上の座標がこの値以下なら抑制される
    protected const float SUPPRESS_POS_BOTTOM = -2.5f;
    protected const float SUPPRESS_FRAMLE = 30f;

    //破壊フラグ
    protected bool isDestroyed;

    protected abstract void ShootBullet();
    protected abstract void DestroyMySelf();

    protected void Start()
    {
        base.Start();
        // Exactly-zero x maps to LEFT here, the opposite of the tie-break in the Jumangoku A
        // enemy.
        if (transform.position.x <= 0f)
        {
            shootDirection = SHOOT_DIRECTION.LEFT;
        }
        if (transform.position.x > 0)
        {
            shootDirection = SHOOT_DIRECTION.RIGHT;
        }
    }

    public override void StgFixedUpdate()
    {
        if (isDestroyed)
        {
            DestroyMySelf();
            return;
        }

        if (enemyRemainLife <= 0)
        {
            isDestroyed = true;
            return;
        }



        // Both conditions must hold: at least 30 frames old and above y = −2.5.
        if (stgFrameCount >= SUPPRESS_FRAMLE)
        {
            if (transform.position.y > SUPPRESS_POS_BOTTOM)
            {
                ShootBullet();
            }
        }

        checkScrollOut();
    }

    private void checkScrollOut()
    {
        if (transform.position.y < -6)
        {
            Destroy(gameObject);

        }
    }
}
