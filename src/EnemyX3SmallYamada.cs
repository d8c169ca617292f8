/*
 * Base for a large enemy that moves right on a frame-count timeline, while subclasses supply the
 * beam, hand and death behavior. Before frame 390 it moves toward x 0, from frame 1260 it moves
 * right every step, and it is destroyed at x 6. Its shadow is repositioned 3 units below it each
 * step.
 */
using UnityEngine;

public abstract class EnemyX3SmallYamada : EnemySmall
{
    protected const float SPEED_MOVE = 0.017f;

    protected GameObject enemyArmRight;
    protected GameObject enemyArmLeft;
    protected GameObject enemySkyHit;
    protected GameObject enemyShadow;
    protected GameObject itemBomb;

    protected new void Start()
    {
        base.Start();

        // Children are found by index, so the prefab must keep the arms at 0 and 1, the sky hit at
        // 3 and the shadow at 4; index 2 is not cached.
        enemyArmRight = transform.GetChild(0).gameObject;
        enemyArmLeft = transform.GetChild(1).gameObject;
        enemySkyHit = transform.GetChild(3).gameObject;
        enemyShadow = transform.GetChild(4).gameObject;

        itemBomb = (GameObject)Resources.Load("Prefabs/Item/ItemBomb");
    }

    public override void StgFixedUpdate()
    {
        //中央に移動
        if(stgFrameCount < 60 * 6.5f)
        {
            MoveCenter();
        }

        //撤退
        if(stgFrameCount >= 60 * 21f)
        {
            MoveAway();
        }
        
        MoveShadow();

        // Dying returns before any shooting or scroll-out check in that step.
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
            return;
        }

        //ビーム攻撃
        if(stgFrameCount >= 60 * 4f && stgFrameCount <= 60 * 23f)
        {
            ShootBullet();
        }

        //手銃攻撃
        if (Mathf.Abs(transform.position.x) <= 1.0f)
        {
            ShootBulletHand();
        }

        CheckScrollOut();
    }

    void MoveCenter()
    {
        // Moving stops at the first step past 0, so x settles somewhere in (0, 0.017].
        if(transform.position.x <= 0)
        {
            transform.position = this.transform.position + Vector3.right * SPEED_MOVE;
        }
    }

    void MoveAway()
    {
        transform.position = this.transform.position + Vector3.right * SPEED_MOVE;
    }

    void MoveShadow()
    {
        enemyShadow.transform.position = this.transform.position + Vector3.down * 3f;
    }

    void CheckScrollOut()
    {
        if (this.transform.position.x >= 6f)
        {
            Destroy(this.gameObject);
        }
    }

    protected abstract void ShootBullet();
    protected abstract void ShootBulletHand();
    protected abstract void DestroyMySelf();
}
