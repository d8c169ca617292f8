/*
 * Sideways movement: an enemy spawned at x ≤ 0 heads right at 0.02 per frame until it reaches x =
 * 2, and otherwise heads left until x = −2. It then reverses into a 0.002-per-frame drift that
 * never changes again. Vertically it eases down toward 3.5, then creeps down to y = 1. It uses the
 * same two-step isDestroyed pattern as the other small enemies, and the derived class supplies
 * shooting and destruction.
 */
using UnityEngine;

/// <summary>
/// 左右に動きながら射撃。端に着いたら速度を遅くする
/// </summary>
public abstract class EnemyX5SmallJumangokuB : EnemySmall
{
    //スプライト
    protected SpriteRenderer sprite01;
    protected SpriteRenderer sprite02;
    protected SpriteRenderer sprite03;
    protected GameObject gameObjectSkyHit;

    //画面上の座標がこの値以下なら抑制される
    protected const float SUPPRESS_POS = -2f;

    //移動方向
    protected enum MOVE_DIRECTION { RIGHT, LEFT, RIGHT_SLOW, LEFT_SLOW };
    protected MOVE_DIRECTION moveDirection;

    //カウンター    
    protected int bulletCounter;
    protected int destroyCounter;

    //破壊フラグ
    protected bool isDestroyed;

    protected abstract void ShootBullet();
    protected abstract void DestoryMySelf();

    protected void Start()
    {
        base.Start();
        sprite01 = transform.GetChild(0).GetComponent<SpriteRenderer>();
        sprite02 = transform.GetChild(1).GetComponent<SpriteRenderer>();
        sprite03 = transform.GetChild(2).GetComponent<SpriteRenderer>();
        gameObjectSkyHit = transform.GetChild(3).gameObject;
        // The comparisons use ≤ and >, so exactly one direction is chosen for every x.
        if (transform.position.x <= 0f)
        {
            moveDirection = MOVE_DIRECTION.RIGHT;
        }
        if (transform.position.x > 0f)
        {
            moveDirection = MOVE_DIRECTION.LEFT;
        }


    }

    public override void StgFixedUpdate()
    {
        if (isDestroyed)
        {
            DestoryMySelf();
            return;
        }

        if (enemyRemainLife <= 0)
        {
            isDestroyed = true;
            return;
        }
        MoveDown();
        MoveHorizon();
        ShootBullet();
        CheckScrollOut();
    }

    private void MoveDown()
    {
        if (transform.position.y > 3.5f)
        {
            // The step is proportional to the distance above 3.4. At y = 5.4 the step is 0.04, and
            // at y = 3.6 it is 0.004. The 3.4 offset keeps the step at 0.002 or more near 3.5, so
            // the enemy crosses the line instead of stalling.
            float speedMoveDown = (transform.position.y - 3.4f) / 50f;
            transform.position += Vector3.down * speedMoveDown;
        }
        else if (transform.position.y > 1)
        {
            // At 0.002 per frame, the 2.5 units from 3.5 down to 1 take about 1250 frames.
            transform.position += Vector3.down * 0.002f;
        }
    }

    private void MoveHorizon()
    {
        switch (moveDirection)
        {
            case MOVE_DIRECTION.RIGHT:
                // Moves right at 0.02 per frame while x < 2. On reaching it, the enemy switches to
                // a slow leftward drift.
                if (transform.position.x < 0.5f)
                {
                    transform.position += Vector3.right * 0.02f;
                }
                else if (transform.position.x < 2f)
                {
                    transform.position += Vector3.right * 0.02f;
                }
                else
                {
                    moveDirection = MOVE_DIRECTION.LEFT_SLOW;
                }
                break;

            case MOVE_DIRECTION.LEFT:
                // Mirror of the right case: the enemy stops at x = −2 and then drifts slowly
                // right.
                if (transform.position.x > -0.5f)
                {
                    transform.position += Vector3.left * 0.02f;
                }
                else if (transform.position.x > -2)
                {
                    transform.position += Vector3.left * 0.02f;
                }
                else
                {
                    moveDirection = MOVE_DIRECTION.RIGHT_SLOW;
                }
                break;

            // The slow states have no exit, so the drift continues for the rest of the enemy's
            // life.
            case MOVE_DIRECTION.LEFT_SLOW:
                transform.position += Vector3.left * 0.002f;
                break;

            case MOVE_DIRECTION.RIGHT_SLOW:
                transform.position += Vector3.right * 0.002f;
                break;
        }
    }

    private void CheckScrollOut()
    {
        if (transform.position.y >= 10)
        {
            Destroy(gameObject);
        }
    }
}
