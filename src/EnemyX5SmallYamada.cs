/*
 * An enemy that slides left at 0.017 per frame until x < 0 or frame 390. It leaves to the right
 * from frame 2500 and is removed at x ≥ 6. Its life drives two phases: wave 1 fire from frame 150
 * while life is above lifeThresholdWave02. Below that threshold it calls DestroyMySelfSmall and
 * then, from destroyCounterSmall 60, wave 2 fire. Nothing here increments destroyCounterSmall or
 * sets the thresholds; those are left to the derived class.
 */
using UnityEngine;

public abstract class EnemyX5SmallYamada : EnemySmall
{
    //左右に移動するスピード
    protected const float SPEED_MOVE = 0.017f;

    //イベント関係の値
    protected int lifeThresholdWave01;
    protected int lifeThresholdWave02;
    protected const int FRAME_QUICK_DESTROY01 = 1599;
    protected const int FRAME_QUICK_DESTROY02 = 1299;
    protected const int FRAME_QUICK_DESTROY03 = 999;

    //スプライト
    protected GameObject enemyArmRight;
    protected GameObject enemyArmLeft;

    protected GameObject itemBomb;

    //カウンター
    protected int destroyCounter;
    protected int destroyCounterSmall;



    protected abstract void ShootBulletWave01();
    protected abstract void ShootBulletWave02();
    protected abstract void DestroyMySelf();
    protected abstract void DestroyMySelfSmall();

    protected void Start()
    {
        base.Start();
        enemyArmRight = transform.GetChild(0).gameObject;
        enemyArmLeft = transform.GetChild(1).gameObject;
        // Loads the bomb item prefab once, for use by the derived destroy methods.
        itemBomb = (GameObject)Resources.Load("Prefabs/Item/ItemBomb");
    }

    public override void StgFixedUpdate()
    {
        // Movement runs before the life check, so the enemy still moves on the frame DestroyMySelf
        // is called.
        if (stgFrameCount < 390)
        {
            MoveCenter();
        }

        if (stgFrameCount >= 2500)
        {
            MoveAway();
        }

        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
            return;
        }

        // With lifeThresholdWave02 left at its default of 0, this branch is always taken here,
        // because life is positive at this point.
        if (enemyRemainLife > lifeThresholdWave02)
        {
            if (stgFrameCount >= 150)
            {
                ShootBulletWave01();
            }
        }
        else
        {


            // At exactly 60 both calls run, so DestroyMySelfSmall's last frame overlaps with wave
            // 2 firing.
            if (destroyCounterSmall <= 60)
            {
                DestroyMySelfSmall();
            }



            if (destroyCounterSmall >= 60)
            {
                ShootBulletWave02();
            }
        }



        CheckScrollOut();
    }

    private void MoveCenter()
    {
        // Stops once x < 0. The last step can overshoot to as low as −0.017.
        if (transform.position.x >= 0)
        {
            transform.position += Vector3.left * SPEED_MOVE;
        }
    }

    private void MoveAway()
    {
        transform.position += Vector3.right * SPEED_MOVE;
    }

    private void CheckScrollOut()
    {
        if (transform.position.x >= 6)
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
