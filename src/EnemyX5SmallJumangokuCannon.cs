/*
 * A cannon that stays passive until another object sets isFired. It then detaches and shoots while
 * above y = −2. It falls at up to 0.08 per frame, ramping up over the first 10 frames, and is
 * destroyed below y = −6. Touching the player destroys the player.
 */
using UnityEngine;

public abstract class EnemyX5SmallJumangokuCannon : EnemySmall
{
    //下に移動するスピード
    protected const float SPEED_MOVE = 0.08f;

    //画面上の座標がこの値以下になったら射撃を停止
    protected const float POS_Y_SUPPRESS = -2f;

    //発射フラグと発射後のカウンター
    public bool isFired;
    protected int counterFired;

    protected abstract void ShootBullet();
    protected abstract void DestoryMySelf();

    protected void Start()
    {
        base.Start();
    }

    public override void StgFixedUpdate()
    {
        // Life is checked before isFired, so a cannon can be destroyed while still attached.
        if (enemyRemainLife <= 0)
        {
            DestoryMySelf();
            return;
        }

        if (isFired == false)
        {
            return;
        }

        // Runs every fired frame. Clearing the parent keeps the world position, so the cannon
        // drops from where it was.
        transform.parent = null;

        if (transform.position.y > POS_Y_SUPPRESS)
        {
            ShootBullet();
        }
        MoveDown();
        CheckScrollOut();
        counterFired++;
    }

    protected void MoveDown()
    {
        float fireSpeed = 1f;
        // The speed ramps from 0 up to full. counterFired 0 does not move the cannon, 5 moves it
        // 0.04 and 10 or more moves it 0.08.
        if (counterFired <= 10)
        {
            fireSpeed = counterFired / 10f;
        }

        transform.position += Vector3.down * SPEED_MOVE * fireSpeed;
    }

    private void CheckScrollOut()
    {
        if (transform.position.y < -6)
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
