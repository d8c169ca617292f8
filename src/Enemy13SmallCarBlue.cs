/*
 * A blue car enemy with 6 life that fires one blue laser along its inherited bulletAngle once
 * every 40 stage frames. A per-instance random phase keeps several cars from firing together. A
 * shot is skipped when the player is within SUPPRESS_RANGE or the car is below SUPPRESS_POS. Its
 * wreck effect is parented to the background manager.
 */
using UnityEngine;

public class Enemy13SmallCarBlue: EnemyX2SmallCarBlue
{
    // 定数
    protected const int ENEMY_LIFE = 6;

    protected int bulletIntervalMod;
    protected int BULLET_INTERVAL = 40;

    // Start is called before the first frame update
    protected void Start()
    {
        base.Start();
        this.enemyRemainLife = ENEMY_LIFE;
        // The phase is drawn from 0 up to BULLET_INTERVAL; for example, a phase of 7 fires at
        // frames 7, 47 and 87.
        this.bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);
    }


    override protected void ShootBullet()
    {
        if (stgFrameCount % BULLET_INTERVAL == bulletIntervalMod)
        {
            // 自機との距離を考慮する
            float distanceFromPlayer = SaitamaUtil.getDistaneFromPlayer(transform.position);
            // A skipped slot is not retried; the next chance comes 40 frames later.
            if (SUPPRESS_RANGE > distanceFromPlayer) { return; }

            // 画面端だったら攻撃しない
            if (transform.position.y < SUPPRESS_POS) { return; }

            GameObject bullet = SaitamaUtil.GetEnemyBullet();
            bullet.transform.position = transform.position;
            bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            bullet.GetComponent<EnemyBullet>().bulletAngle = this.bulletAngle;
            bullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
            bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
        }
    }

    override protected void DestroyMySelf()
    {
        GameObject fadeEnemy = Instantiate(fadeawayEnemyGround);
        fadeEnemy.transform.position = transform.position;
        // Parenting to the background transform makes the wreck move with it rather than staying
        // at a fixed world position.
        fadeEnemy.transform.parent = BackGroundManager.instance.transform;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinCountBase = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

        GameManagerSe.soundPoyo();
        Destroy(gameObject);
    }
}
