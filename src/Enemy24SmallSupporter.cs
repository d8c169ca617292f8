/*
 * Fires one SOCCER-picture bullet toward the player once every 30 frames at a random frame offset.
 * The shot is skipped when the player is too close or the enemy too low. On death it leaves a dust
 * fade-away effect with silver coins.
 */
using UnityEngine;

public class Enemy24SmallSupporter : EnemyX4SmallSupporter
{
    protected const int ENEMY_LIFE = 10;
    protected int bulletIntervalMod;
    protected int BULLET_INTERVAL = 30;

    protected void Start()
    {
        base.Start();
        enemyRemainLife = ENEMY_LIFE;
        // The offset is 0 to 29, and the shot frame is any stgFrameCount whose remainder by 30
        // equals it.
        bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);
    }

    protected override void ShootBullet()
    {
        if (stgFrameCount % BULLET_INTERVAL == bulletIntervalMod)
        {
            float distance = SaitamaUtil.getDistaneFromPlayer(transform.position);
            // Shots are skipped when the player is closer than SUPPRESS_RANGE or the enemy's y is
            // below SUPPRESS_POS. Exactly equal values still fire.
            if (distance < SUPPRESS_RANGE)
            {
                return;
            }
            if (transform.position.y < SUPPRESS_POS)
            {
                return;
            }
            // Aim is the player's direction plus a random offset within 10 degrees either side.
            float aimAngle = SaitamaUtil.getAngle(transform.position) + ((float)rnd.NextDouble() * 20 - 10);

            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

            enemyBullet.transform.position = transform.position;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = aimAngle;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 3.0f / 100.0f;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SOCCER);
        }
    }



    protected override void DestroyMySelf()
    {
        GameObject effect = Instantiate(fadeawayEnemyDust);
        effect.transform.position = transform.position;
        // revengeInterval is not set here, so the effect keeps whatever value it already had.
        effect.GetComponent<FadeawayEnemy>().revengeMax = 1;
        effect.GetComponent<FadeawayEnemy>().coinCountBase = 1;
        effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        effect.GetComponent<FadeawayEnemy>().coinRangeMax = 5;
        effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
        GameManagerSe.soundPoyo();
        Destroy(gameObject);
    }
}
