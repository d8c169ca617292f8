/*
 * Blue car variant with 15 life that fires one blue laser at bulletAngle once per 60-frame period,
 * at a random phase per car. When destroyed it leaves a ground fade-out object set up for one
 * silver coin, plays a sound and destroys itself.
 */
using UnityEngine;

public class Enemy12SmallCarBlue : EnemyX2SmallCarBlue
{
    protected const int ENEMY_LIFE = 15;

    protected int bulletIntervalMod;
    protected int BULLET_INTERVAL = 60;

    protected void Start()
    {
        base.Start();

        enemyRemainLife = ENEMY_LIFE;
        // The phase must stay below BULLET_INTERVAL or the modulo test never matches; it keeps
        // cars spawned together from firing together.
        bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);
    }

    //--------攻撃と判定付き弾発射--------
    protected override void ShootBullet()
    {
        // With phase 17 the car fires on frames 17, 77, 137 and so on.
        if (stgFrameCount % BULLET_INTERVAL == bulletIntervalMod)
        {
            float distance = SaitamaUtil.getDistaneFromPlayer(transform.position);
            // These checks come after the timing match, so a suppressed shot is lost for the whole
            // period.
            if (SUPPRESS_RANGE > distance) { return; }
            if (transform.position.y < SUPPRESS_POS) { return; }
            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = transform.position;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = bulletAngle;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
        }
    }

    protected override void DestroyMySelf()
    {
        //--000--000--地上用で消失オブジェクト生成 2017.9.3--000--000--
        GameObject fadeawayEnemyCurrent = Instantiate(fadeawayEnemyGround);
        fadeawayEnemyCurrent.transform.position = transform.position;
        fadeawayEnemyCurrent.transform.parent = BackGroundManager.instance.transform;           //背景スクロールに合わせて消失オブジェクトにも移動をさせる
        fadeawayEnemyCurrent.GetComponent<FadeawayEnemy>().coinCountBase = 1;       //コインの個数の初期値
        fadeawayEnemyCurrent.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;     //ダメージを受ける範囲の最小値
        fadeawayEnemyCurrent.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;     //ダメージを受ける範囲の最大値
        fadeawayEnemyCurrent.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER; //コインの画像

        GameManagerSe.soundPoyo();
        Destroy(gameObject);
    }
}
