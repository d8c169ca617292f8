/*
 * A small enemy with 8 life that fires one red bullet at the angle SaitamaUtil.getAngle gives for
 * its position. It fires once every 60 stage frames at a random per-instance phase, and leaves a
 * dust effect with silver coins when destroyed.
 */
using UnityEngine;

public class Enemy13SmallMalaria: EnemyX3SmallMalaria
{
    // 定数
    protected const int ENEMY_LIFE = 8;
    protected const int BULLET_INTERVAL = 60;

    protected int bulletIntervalMod;

    // Start is called before the first frame update
    protected void Start()
    {
        base.Start();
        this.enemyRemainLife = ENEMY_LIFE;
        // The phase staggers instances; for example, a phase of 12 fires at frames 12, 72 and 132.
        this.bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);
    }

    override protected void ShootBullet()
    {
        if (stgFrameCount % BULLET_INTERVAL == bulletIntervalMod)
        {
            GameObject bullet = SaitamaUtil.GetEnemyBullet();
            bullet.transform.position = transform.position;
            bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            bullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(transform.position);
            bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
            bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
        }
    }

    override protected void DestroyMySelf()
    {
        GameObject fadeEnemy = Instantiate(fadeawayEnemyDust);
        // The effect is placed 0.3 units above the enemy's position.
        fadeEnemy.transform.position = transform.position + Vector3.up * 0.3f;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinCountBase = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

        GameManagerSe.soundPoyo();
        Destroy(gameObject);
    }

}
