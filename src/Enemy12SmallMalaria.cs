/*
 * Gives a small enemy 15 life and makes it fire one red bullet, angled by SaitamaUtil.getAngle
 * from its own position, once every 120 values of stgFrameCount at a random phase. On destruction
 * it drops one silver coin base in dust and removes itself.
 */
using UnityEngine;

public class Enemy12SmallMalaria : EnemyX2SmallMalaria
{

    // 耐久値
    protected const int ENEMY_LIFE = 15;

    // 弾発射間隔
    protected const int BULLET_INTERVAL = 120;

    // 発射インターバルの剰余
    protected int bulletIntervalMod;
    
    protected void Start()
    {
        base.Start();
        enemyRemainLife = ENEMY_LIFE;

        // Next's upper bound is exclusive, so the phase is 0 to 119; a phase of 37, for example,
        // fires at 37, 157, 277 and so on, so enemies created together usually fire on different
        // counts.
        bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);
    }

    override protected void ShootBullet()
    {
        // This fires only when the remainder matches exactly, so a skipped stgFrameCount value
        // means no shot for that cycle.
        if ((stgFrameCount % BULLET_INTERVAL) == bulletIntervalMod)
        {
            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = transform.position;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(transform.position);
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
        }
    }

    override protected void DestroyMySelf()
    {
        // コインを出す
        GameObject fadeaway = Instantiate(fadeawayEnemyDust);
        // The dust spawns 0.3 units above the enemy rather than at its centre.
        fadeaway.transform.position = transform.position + Vector3.up * 0.3f;
        fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
        fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
        GameManagerSe.soundPoyo();

        // 自身を破壊
        Destroy(this.gameObject);
    }
}
