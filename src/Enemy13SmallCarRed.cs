/*
 * A red car enemy with 40 life that fires a ring of twelve red bullets every 91 frames, unless the
 * player is within 2.5 units or the car is below SUPPRESS_POS. On death it drops gold coins and
 * spawns an enemySaitama at its position.
 */
using UnityEngine;

public class Enemy13SmallCarRed: EnemyX2SmallCarRed
{
    // 定数
    protected const int ENEMY_LIFE = 40;
    protected int bulletInterval = 90;

    // 自機と一定以内の距離ならば弾を発しない
    protected const float SUPPRESS_RANGE = 2.5f;

    // Start is called before the first frame update
    protected void Start()
    {
        base.Start();
        enemyRemainLife = ENEMY_LIFE;
    }

    override protected void ShootBullet()
    {
        bulletCounter++;
        // The counter runs from 1 to 91; the volley comes when it passes 90. It resets before the
        // suppression checks, so a suppressed volley is lost and the next one waits another 91
        // frames.
        if (bulletCounter > bulletInterval)
        {
            bulletCounter = 0;

            // 自機との距離を考慮する
            float distanceFromPlayer = SaitamaUtil.getDistaneFromPlayer(transform.position);
            if (SUPPRESS_RANGE > distanceFromPlayer) { return; }

            // 画面端だったら攻撃しない
            if (transform.position.y < SUPPRESS_POS) { return; }

            // 全方位の弾丸
            for (int i = 0; i < 360; i += 30)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.FUWARI;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = i;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
                bullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.05f;
                bullet.GetComponent<EnemyBullet>().frameBulletStop = 20;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
            }
        }

    }
    
    protected override void DestroyMySelf()
    {
        GameObject fadeEnemy = Instantiate(fadeawayEnemyGround);
        fadeEnemy.transform.position = transform.position;
        fadeEnemy.transform.parent = BackGroundManager.instance.transform;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinCountBase = 3;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

        GameManagerSe.soundPoyo();
        // Instantiated without a parent, the spawned enemy sits at the scene root, where the car
        // died.
        GameObject saitama = Instantiate(enemySaitama);
        saitama.transform.position = transform.position;
        Destroy(gameObject);
    }
}
