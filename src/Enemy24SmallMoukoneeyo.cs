/*
 * Fires one red needle in a random whole-degree direction each time ShootBullet is called, from a
 * point offset from the enemy's position. On death it leaves a sky fade-away effect and calls
 * deleteAllEnemyBullet before destroying itself.
 */
using UnityEngine;

public class Enemy24SmallMoukoneeyo : EnemyX4SmallMoukoneeyo
{
    protected const int ENEMY_LIFE = 50;
    protected int bulletIntervalMod;
    

    protected Vector3 POS_SHOOT = new Vector3(-0.1f, -0.48f, 0);

    protected void Start()
    {
        base.Start();
        enemyRemainLife = ENEMY_LIFE;
    }

    protected override void ShootBullet()
    {
        GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

        enemyBullet.transform.position = transform.position + POS_SHOOT;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        // Next(0, 360) returns an integer from 0 to 359, so angles are whole degrees.
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(0, 360);
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 3.0f / 100.0f;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);
    }

    protected override void DestroyMySelf()
    {
        GameObject effect = Instantiate(fadeawayEnemySky);
        effect.transform.position = transform.position;
        // The parent is assigned after the position, so the effect stays at the death point and
        // then moves with BackGroundManager.instance's transform.
        effect.transform.parent = BackGroundManager.instance.transform;
        effect.GetComponent<FadeawayEnemy>().revengeMax = 5;
        effect.GetComponent<FadeawayEnemy>().revengeInterval = 1;
        effect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
        effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

        GameManagerSe.soundPoyo();
        deleteAllEnemyBullet();
        Destroy(gameObject);
    }

}
