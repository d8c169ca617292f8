/*
 * Red car variant with 40 life that periodically fires a twelve-bullet FUWARI ring, skipped near
 * the player or below SUPPRESS_POS. When destroyed it leaves a gold-coin fade-out object and
 * spawns an enemySaitama at its position.
 */
using UnityEngine;

public class Enemy12SmallCarRed : EnemyX2SmallCarRed
{
    protected const int ENEMY_LIFE = 40;

    protected int bulletInterval = 90;
    /// <summary>
    /// Within this class ShootBullet reads this 2.5 value.
    /// </summary>
    protected const float SUPPRESS_RANGE = 2.5f;

    protected void Start()
    {
        base.Start();

        enemyRemainLife = ENEMY_LIFE;
    }

    //--------攻撃と判定付き弾発射--------
    protected override void ShootBullet()
    {
        bulletCounter++;
        // bulletCounter is incremented before the test, so starting from 0 it reaches 91 and fires
        // once every 91 calls.
        if (bulletCounter > bulletInterval)
        {
            // Reset before the suppression checks, so a skipped ring still waits a full period
            // before the next try.
            bulletCounter = 0;

            float distance = SaitamaUtil.getDistaneFromPlayer(transform.position);
            if (SUPPRESS_RANGE > distance) { return; }
            if (transform.position.y < SUPPRESS_POS) { return; }

            // Angles 0, 30, …, 330 give twelve evenly spaced bullets.
            for (int angle = 0; angle < 360; angle += 30)
            {
                GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
                enemyBullet.transform.position = transform.position;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.FUWARI;
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;         //データの値を1/100に修正済み
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;    //データの値を1/100に修正済み
                enemyBullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.05f;    //データの値を1/100に修正済み
                enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 20;      //データの値を1/50に修正済み
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
            }
        }
    }

    protected override void DestroyMySelf()
    {
        //--000--000--地上用で消失オブジェクト生成 2017.9.3--000--000--
        GameObject fadeawayEnemyCurrent = Instantiate(fadeawayEnemyGround);
        fadeawayEnemyCurrent.transform.position = transform.position;
        fadeawayEnemyCurrent.transform.parent = BackGroundManager.instance.transform;           //背景スクロールに合わせて消失オブジェクトにも移動をさせる
        fadeawayEnemyCurrent.GetComponent<FadeawayEnemy>().coinCountBase = 3;       //コインの個数の初期値
        fadeawayEnemyCurrent.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;     //ダメージを受ける範囲の最小値
        fadeawayEnemyCurrent.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;     //ダメージを受ける範囲の最大値
        fadeawayEnemyCurrent.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD; //コインの画像

        GameManagerSe.soundPoyo();
        // This spawn is not parented to the background, unlike the fade-out object, so it keeps
        // its world position while the background scrolls.
        GameObject enemySaitamaCurrent = Instantiate(enemySaitama);
        enemySaitamaCurrent.transform.position = transform.position; //生成初期のポジションを指定する

        Destroy(gameObject);
    }
}
