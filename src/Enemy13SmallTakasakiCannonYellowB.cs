/*
 * A yellow cannon with 30 life. While on camera and inside the height band, it fires a ring of red
 * bullets each time its counter reaches BULLET_INTERVAL. On destruction it leaves a gold-coin
 * burst, clears enemy bullets and removes itself.
 */
using UnityEngine;

/// <summary>
/// 45mm連装高射砲ライムダスト(黄色の方2)
/// 
/// 外部参照
/// EnemyBullet
/// 
/// </summary>
public class Enemy13SmallTakasakiCannonYellowB : EnemyX3SmallTakasakiCannonYellowB
{
    // 強さ 本
    protected const int ENEMY_LIFE = 30;

    //-------------------------------------------------------------------------
    //実行
    //-------------------------------------------------------------------------
    protected void Start()
    {
        // 親クラスの初期化処理を先に行う
        base.Start();

        // HP設定
        enemyRemainLife = ENEMY_LIFE;
    }

    /// <summary>
    /// 弾道生成
    /// </summary>
    protected override void ShootBullet()
    {
        // The guards return before the counter advances, so the interval pauses while the cannon
        // is off camera or out of the band.
        if (!CheckCameraInside())
        {
            return; //範囲外には打たない
        }

        if (this.transform.position.y > SUPPRESS_POS_TOP)
        {
            return;
        }

        if (this.transform.position.y < SUPPRESS_POS_BOTTOM)
        {
            return;	//画面外に出たら何もしない
        }

        // 弾生成
        bulletCounter++;
        // Firing and the reset share one check, so the ring fires on every BULLET_INTERVAL-th
        // counted call.
        if (bulletCounter == BULLET_INTERVAL)
        {
            ShootBulletCore();
            bulletCounter = 0;
        }
    }

    /// <summary>
    /// 砲弾核（全方位弾）
    /// </summary>
    protected void ShootBulletCore()
    {
        // The ring's angle step is ENEMY_LIFE. With 30 the angles run 0, 30, ..., 330 for 12
        // bullets, so changing the life constant changes the ring too.
        for (int bulletAngle = 0; bulletAngle < 360; bulletAngle += ENEMY_LIFE)
        {
            GameObject bullet = SaitamaUtil.GetEnemyBullet();
            bullet.transform.position = this.transform.position;
            bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            bullet.GetComponent<EnemyBullet>().bulletAngle = bulletAngle;
            bullet.GetComponent<EnemyBullet>().verocityScalar = 0.06f;
            bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);

        }
    }



    /// <summary>
    /// 破壊処理
    /// </summary>
    protected override void DestroyMySelf()
    {
        // パーティクル撒き（今回は砲塔壊れないがエフェクトはそのまま）
        GameObject bomb = GameObject.Instantiate(fadeawayEnemyGround);
        bomb.transform.position = this.transform.position;
        bomb.transform.parent = this.transform.parent;
        bomb.GetComponent<FadeawayEnemy>().coinCountBase = 2;
        bomb.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        bomb.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
        bomb.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

        // Unlike the other yellow cannon, this one clears every enemy bullet when it dies, in the
        // same call that removes it.
        deleteAllEnemyBullet();
        GameManagerSe.soundPoyo();

        Destroy(this.gameObject);
    }
}
