/*
 * Drops a small enemy into place, holds it and then lifts it off the top, all timed by
 * stgFrameCount. It uses child transforms 0 and 1 as shot points for the subclass ShootBullet.
 * Shooting waits for frame 36 and stops below y -1.5.
 */
using UnityEngine;

public abstract class EnemyX4SmallKobatonMale : EnemySmall {

    protected const float SPEED = 0.07f;
    protected const int SUPPRESS_FRAMLE = 36;
    protected const float SUPPRESS_POS = -1.5f;

    protected Transform transformShootRight;
    protected Transform transformShootLeft;

    protected abstract void ShootBullet();
    protected abstract void DestroyMySelf();

    protected void Start(){
		base.Start();
        // Seeded from the spawn position, so enemies placed at the same point get the same random
        // sequence.
        rnd = new System.Random((int)((transform.position.x + transform.position.y) * 100));
        transformShootRight = transform.GetChild(0).transform;
        transformShootLeft = transform.GetChild(1).transform;
    }

	public override void StgFixedUpdate(){
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }

        MoveEnemy();
        if(stgFrameCount >= SUPPRESS_FRAMLE)
        {
            if (transform.position.y > SUPPRESS_POS)
            {
                ShootBullet();
            }
        }
        CheckScrollOut();
    }

    void MoveEnemy()
    {
        if(stgFrameCount < 60)
        {
            // Full speed until frame 20, then easing: 0.5 at frame 40 and 1/40 at frame 59,
            // stopping at 60.
            float speedRate = Mathf.Min((60 - stgFrameCount) / 40f, 1.0f);
            transform.position += Vector3.down * SPEED * speedRate;
        }

        if(stgFrameCount > 300)
        {
            // Holds still until frame 300, then climbs, reaching full speed at frame 340.
            float speedRate = Mathf.Min((stgFrameCount - 300) / 40f, 1.0f);
            transform.position += Vector3.up * SPEED * speedRate;
        }
    }

    void CheckScrollOut()
    {
        if(transform.position.y > 7f)
        {
            Destroy(gameObject);
        }
    }
}
