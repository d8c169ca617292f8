/*
 * A tutorial small supporter enemy with 5 life that drifts downward within a central band and
 * fires single jittered bullets. Start picks a random phase so that instances sharing a frame
 * count need not fire together. Each StgFixedUpdate call checks life, then moves, then shoots.
 */
using UnityEngine;

public class EnemyTutorialSmallSupporter : Enemy11SmallSupporter
{

	// Use this for initialization
	protected void Start () 
	{
        base.Start();
        //ライフ
        enemyRemainLife = 5;
        // The phase is compared with stgFrameCount % BULLET_INTERVAL in ShootBullet. A different
        // value per instance spreads their shots across frames.
        bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);
    }
    //Stage上で行う処理
    public override void StgFixedUpdate()
    {
        if (enemyRemainLife <= 0)
            DestroyMySelf();

        MoveEnemy();
        ShootBullet();
    }

    //弾発射
    protected override void ShootBullet()
    {
        // Fires on one frame per BULLET_INTERVAL. It holds that shot if getDistaneFromPlayer
        // returns less than SUPPRESS_RANGE, or if the enemy is below y = -2.
        if (stgFrameCount % BULLET_INTERVAL == bulletIntervalMod)
        {
            //プレイヤーとの距離
            float distance = SaitamaUtil.getDistaneFromPlayer(transform.position);
            if (SUPPRESS_RANGE > distance)
                return;

            if(transform.position.y < -2)
                return;

            // NextDouble()*20-10 adds a random offset in [-10, 10) degrees to the angle.
            float aimAngle = (SaitamaUtil.getAngle(transform.position) + (float)(rnd.NextDouble() * 20 - 10));
            GameObject bullet = SaitamaUtil.GetEnemyBullet();
            bullet.transform.position = transform.position;

            bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;

            bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngle;
            bullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;

            bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SOCCER);

        }
    }

    //動かす
    void MoveEnemy()
    {
        transform.position += Vector3.down * SPEED ;

        // Outside x in [-1, 1], the enemy is pushed back toward the centre by one SPEED step per
        // call. This keeps x close to the band edge.
        if (transform.position.x < -1.0f)
        {
            transform.position += Vector3.right * SPEED;
        }
        if (transform.position.x > 1.0f)
        {
            transform.position += Vector3.left * SPEED;
        }

    }


}
