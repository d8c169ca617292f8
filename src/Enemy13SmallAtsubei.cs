/*
 * A small enemy with 3 life that, when destroyed, fires one accelerating blue needle along its own
 * moveAngle, then leaves a dust effect with silver coins and plays a sound.
 */
using UnityEngine;

public class Enemy13SmallAtsubei : EnemyX3SmallAtsubei
{
    // 定数
    protected const int ENEMY_LIFE = 3;

    // Start is called before the first frame update
    protected void Start()
    {
        base.Start();
        // Life is assigned after base.Start, so it replaces any value the base sets there.
        this.enemyRemainLife = ENEMY_LIFE;
    }

    override protected void DestroyMySelf()
    {
        // The parting shot comes before Destroy and starts from the enemy's current position.
        ShootBullet();
        GameObject fadeEnemy = Instantiate(fadeawayEnemyDust);
        fadeEnemy.transform.position = transform.position;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinCountBase = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMax = 3;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

        GameManagerSe.soundPoyo();
        Destroy(gameObject);
    }

    protected void ShootBullet()
    {
        GameObject bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = transform.position;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
        bullet.GetComponent<EnemyBullet>().bulletAngle = moveAngle;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.2f;
        bullet.GetComponent<EnemyBullet>().frameBulletStop = 18;
        // The acceleration setting works out to 18 * 4 + 30 = 102.
        bullet.GetComponent<EnemyBullet>().frameBulletAccel = 18 * 4 + 30;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_BLUE);
    }
}
