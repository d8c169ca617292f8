/*
 * A cannon that falls at a constant 0.04 per frame and shoots only while y is between 0.5 and 6
 * inclusive. It is removed below y = −8, and touching the player destroys the player.
 */
using UnityEngine;

/// <summary>
/// 速度は一定で弾を発射
/// </summary>
public abstract class EnemyX5SmallSenkoshaCannon : EnemySmall
{
    //下に移動するスピード
    protected const float SPEED_MOVE = 0.04f;

    //画面上の座標がこの値以上なら射撃しない
    protected const float POS_Y_SUPPRESS_TOP = 6f;

    //画面上の座標がこの値未満になったら射撃を停止
    protected const float POS_Y_SUPPRESS_BOTTOM = 0.5f;

    //カウンター
    protected int counterFired;

    protected abstract void ShootBullet();
    protected abstract void DestoryMySelf();

    protected void Start()
    {
        base.Start();
    }

    public override void StgFixedUpdate()
    {
        // Returns early, so a destroyed cannon neither moves nor shoots on later updates.
        if (enemyRemainLife <= 0)
        {
            DestoryMySelf();
            return;
        }

        // For example, a cannon spawned at y = 8 waits 50 frames before its first shot. It then
        // shoots for about (6 − 0.5) / 0.04 ≈ 137 frames.
        if (transform.position.y <= POS_Y_SUPPRESS_TOP)
        {
            if (transform.position.y >= POS_Y_SUPPRESS_BOTTOM)
            {
                ShootBullet();
            }
        }

        MoveDown();
        CheckScrollOut();
    }

    protected void MoveDown()
    {
        transform.position += Vector3.down * SPEED_MOVE;
    }

    private void CheckScrollOut()
    {
        if (transform.position.y < -8)
        {
            Destroy(gameObject);
        }
    }

    protected void OnTriggerEnter2D(Collider2D collision)
    {
        // The base collision handling runs first. The player check is added on top of it.
        base.OnTriggerEnter2D(collision);

        if (collision.tag != "Player")
        {
            return;
        }

        SaitamaUtil.DestroyPlayer();
    }
}
