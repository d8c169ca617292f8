/*
 * Gives a small ground enemy 50 life and runs a 110-call firing cycle on bulletCounter. On counts
 * 0, 10 and so on up to 50, it releases a ring of twelve FUWARI red bullets, unless the player is
 * within 1.0 or the enemy is below SUPPRESS_POS. On destruction it spawns a ground effect dropping
 * gold coins, then an enemySaitama instance at its position, and removes itself.
 */
using UnityEngine;

public class Enemy22SmallCarRed : EnemyX2SmallCarRed
{
    // 耐久値
    protected const int ENEMY_LIFE = 50;

    /// <summary>
    /// This class's checks use this 1.0 distance as the near-player cutoff.
    /// </summary>
    protected const float SUPPRESS_RANGE = 1.0f;

    protected void Start()
    {
        base.Start();
        enemyRemainLife = ENEMY_LIFE;
    }

    override protected void ShootBullet()
    {
        // Rings are tried six times per cycle (counts 0 to 50), and counts 60 to 109 stay silent.
        if (((bulletCounter % 10) == 0) && ((bulletCounter < 60)))
        {
            float distance = SaitamaUtil.getDistaneFromPlayer(transform.position);
            if (SUPPRESS_RANGE > distance)
            {
                // A ring that is skipped here is not retried, because the counter below still
                // advances.
                return;
            }
            if (transform.position.y < SUPPRESS_POS)
            {
                return;
            }

            // Steps of 30 from 0 to 330 give 12 evenly spaced bullets.
            for (int factor = 0; factor < 360; factor += 30)
            {
                GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = transform.position;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.FUWARI;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = factor;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.05f;
                // Each bullet gets frameBulletStop 20 and a new speed equal to its starting speed
                // of 0.05.
                enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 20;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);

            }
        }

        bulletCounter++;

        // The cycle restarts at 110, so the ring timing repeats for as long as ShootBullet is
        // called.
        if (bulletCounter >= 110)
        {
            bulletCounter = 0;
        }
    }

    override protected void DestroyMySelf()
    {
        // 水中へ潜る
        GameObject effect = Instantiate(fadeawayEnemyGround);
        effect.transform.position = transform.position;
        effect.transform.parent = BackGroundManager.instance.transform;
        effect.GetComponent<FadeawayEnemy>().revengeMax = 3;
        effect.GetComponent<FadeawayEnemy>().coinCountBase = 1;
        effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
        effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
        effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
        GameManagerSe.soundPoyo();
        // サイボクを出す
        GameObject enemySaitamaObj = Instantiate(enemySaitama);
        enemySaitamaObj.transform.position = transform.position;
        // 自身を破壊
        Destroy(this.gameObject);
    }
}
