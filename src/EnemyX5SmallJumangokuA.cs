/*
 * An enemy that descends to y = 3.5 during its first 100 frames, holds there, climbs away from
 * frame 500 and is removed at y ≥ 10. It shoots every frame through the derived ShootBullet. Start
 * picks a shooting side from the sign of x and caches children 0–5: three sprites, the sky-hit
 * object and the right and left cannons. Destruction takes two steps: the frame life hits zero
 * only sets isDestroyed, and every later frame calls DestoryMySelf instead of moving or shooting.
 */
using UnityEngine;

public abstract class EnemyX5SmallJumangokuA : EnemySmall
{
    //動作
    protected const float MOVE_SPEED = 0.02f;

    //y座標がこの値以下なら下降を停止
    protected const float POS_Y_STOP = 3.5f;

    //画面上の座標がこの値以下なら抑制される
    protected const float SUPPRESS_POS = -2f;

    //射撃方向
    protected enum SHOOT_DIRECTION { RIGHT, LEFT };
    protected SHOOT_DIRECTION shootDirection;

    //スプライト
    protected SpriteRenderer sprite01;
    protected SpriteRenderer sprite02;
    protected SpriteRenderer sprite03;
    protected GameObject gameObjectSkyHit;
    protected EnemyX5SmallJumangokuCannon cannonRight;
    protected EnemyX5SmallJumangokuCannon cannonLeft;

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
        // An enemy spawned exactly at x = 0 shoots to the right.
        if (transform.position.x >= 0f)
        {
            shootDirection = SHOOT_DIRECTION.RIGHT;
        }
        if (transform.position.x < 0f)
        {
            shootDirection = SHOOT_DIRECTION.LEFT;
        }

        sprite01 = transform.GetChild(0).GetComponent<SpriteRenderer>();
        sprite02 = transform.GetChild(1).GetComponent<SpriteRenderer>();
        sprite03 = transform.GetChild(2).GetComponent<SpriteRenderer>();
        gameObjectSkyHit = transform.GetChild(3).gameObject;
        cannonRight = transform.GetChild(4).GetComponent<EnemyX5SmallJumangokuCannon>();
        cannonLeft = transform.GetChild(5).GetComponent<EnemyX5SmallJumangokuCannon>();
    }

    public override void StgFixedUpdate()
    {
        if (isDestroyed)
        {
            DestoryMySelf();
            return;
        }

        // On this frame nothing else runs. DestoryMySelf starts on the next frame.
        if (enemyRemainLife <= 0)
        {
            isDestroyed = true;
            return;
        }

        // At 0.02 per frame, 100 frames can lower the enemy by at most 2 units. An enemy spawned
        // higher than 5.5 stops before reaching 3.5.
        if (stgFrameCount <= 100)
        {
            MoveDown();
        }

        if (stgFrameCount >= 500)
        {
            MoveAway();
        }

        ShootBullet();
        CheckScrollOut();
    }

    private void MoveDown()
    {
        // Stops once y ≤ 3.5. The final step can leave it up to 0.02 below that line.
        if (transform.position.y > POS_Y_STOP)
        {
            transform.position += Vector3.down * MOVE_SPEED;
        }
    }

    private void MoveAway()
    {
        transform.position += Vector3.up * MOVE_SPEED;
    }

    private void CheckScrollOut()
    {
        if (transform.position.y >= 10)
        {
            Destroy(gameObject);
        }
    }
}
