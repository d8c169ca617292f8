/*
 * A small bit enemy with 10 life that fires a red needle every tenth stage frame and, when
 * destroyed, leaves a dust effect with silver coins and plays a sound.
 */
using UnityEngine;

public class Enemy13SmallSaitamaBit : EnemyX3SmallSaitamaBit
{
    // 定数
    protected const int ENEMY_LIFE = 10;
    
    // Start is called before the first frame update
    protected void Start()
    {
        // Life is set before base.Start runs.
        this.enemyRemainLife = ENEMY_LIFE;
        base.Start();
    }

    override protected void ShootBullet()
    {
        // The modulus reuses ENEMY_LIFE, so the fire rate is tied to the life value; changing one
        // changes the other.
        if (stgFrameCount % ENEMY_LIFE == 0)
        {
            GameObject bullet = SaitamaUtil.GetEnemyBullet();
            bullet.transform.position = transform.position + Vector3.right * 0.2f;
            bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            // The angle is taken from the enemy's centre while the bullet starts 0.2 to the right,
            // so the shot runs parallel to that line, offset by 0.2.
            bullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(transform.position);
            bullet.GetComponent<EnemyBullet>().verocityScalar = 0.075f;
            bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);
        }
    }

    override protected void DestroyMySelf()
    {
        GameObject fadeEnemy = Instantiate(fadeawayEnemyDust);
        fadeEnemy.transform.position = transform.position;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinCountBase = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

        GameManagerSe.soundPoyo();
        Destroy(gameObject);
    }
}
