/*
 * Gives a small ground enemy 18 life and makes it fire a three-laser spread around the inherited
 * bulletAngle once per BULLET_INTERVAL, at a random phase. The shot is skipped when the player is
 * nearer than SUPPRESS_RANGE or when the enemy's y is below SUPPRESS_POS. On destruction it spawns
 * a ground effect parented to the background, with one silver coin base, and removes itself.
 */
using UnityEngine;

public class Enemy22SmallCarBlue : EnemyX2SmallCarBlue
{
    // 耐久値
    protected const int ENEMY_LIFE = 18;

    // 発射インターバルの剰余
    protected int bulletIntervalMod;

    /// <summary>
    /// This is an instance field rather than a constant; it must stay positive, because a remainder
    /// by 0 throws.
    /// </summary>
    protected int BULLET_INTERVAL = 60;

    protected void Start()
    {
        base.Start();
        enemyRemainLife = ENEMY_LIFE;
        // The phase is 0 to 59, so shots land on a different remainder for each enemy.
        bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);
    }
    /// <summary>
    /// すぐ近くにきたら弾を発射する
    /// </summary>
    override protected void ShootBullet()
    {
        if ((stgFrameCount % BULLET_INTERVAL) == bulletIntervalMod)
        {
            float distance = SaitamaUtil.getDistaneFromPlayer(transform.position);
            // When the player is close or the enemy is low, the shot is dropped rather than
            // delayed until the next count.
            if (SUPPRESS_RANGE > distance)
            {
                // プレイヤーが近いときは撃ち返さない
                return;
            }
            if (transform.position.y < SUPPRESS_POS)
            {
                // 画面端では弾を撃たない
                return;
            }

            // The factor takes the values -5, 0 and +5, so the three lasers fan 5 apart around
            // bulletAngle.
            for (int factor = -5; factor <= 5; factor += 5)
            {
                GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = transform.position;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = bulletAngle + factor;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
            }
        }
    }

    override protected void DestroyMySelf()
    {
        // 水中に潜る
        GameObject effect = Instantiate(fadeawayEnemyGround);
        effect.transform.position = transform.position;
        // Parenting to the background makes the effect follow that transform instead of staying at
        // a fixed world point.
        effect.transform.parent = BackGroundManager.instance.transform;
        // Only this effect receives revengeMax = 3.
        effect.GetComponent<FadeawayEnemy>().revengeMax = 3;
        effect.GetComponent<FadeawayEnemy>().coinCountBase = 1;
        effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
        effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
        effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
        GameManagerSe.soundPoyo();

        // 自身を破壊
        Destroy(this.gameObject);
    }
}
