/*
 * A flying enemy with 800 life that loops a 600-call firing cycle of aimed spreads and straight
 * volleys, while its two arms fire on every tenth stage frame. It keeps its own bulletCounter for
 * the cycle and its own destroyCounter for a 60-step death sequence. That sequence removes its
 * glass hit object, clears bullets, scatters bursts and coins, drops an item and finally removes
 * the object.
 */
using UnityEngine;

/// <summary>
/// フライングデッキ・アタール
/// 
/// 外部参照
/// 
/// </summary>
public class Enemy13SmallYamada : EnemyX3SmallYamada
{
    // 強さ 本
    protected const int ENEMY_LIFE = 800;

    // 破壊フェーズ
    protected int destroyCounter = 0;

    // 総フレームカウンタ
    protected int bulletCounter = 0;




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
        // Counts 0, 2 and 4 fire the 5-, 4- and 3-way spreads at speeds 0.05, 0.04 and 0.03, so
        // the faster first wave pulls ahead of the later, slower ones.
        if (bulletCounter == 0)
        {
            Shoot5way();
        }

        if (bulletCounter == 2)
        {
            Shoot4way();
        }

        if (bulletCounter == 4)
        {
            Shoot3way();
        }

        // Straight volleys come in triples ten calls apart, at 150-170, 300-320 and 400-420;
        // nothing fires from 421 to 599.
        if (bulletCounter == 150)
        {
            ShootLinner();
        }
        if (bulletCounter == 160)
        {
            ShootLinner();
        }
        if (bulletCounter == 170)
        {
            ShootLinner();
        }

        if (bulletCounter == 300)
        {
            ShootLinner();
        }
        if (bulletCounter == 310)
        {
            ShootLinner();
        }
        if (bulletCounter == 320)
        {
            ShootLinner();
        }

        if (bulletCounter == 400)
        {
            ShootLinner();
        }
        if (bulletCounter == 410)
        {
            ShootLinner();
        }
        if (bulletCounter == 420)
        {
            ShootLinner();
        }

        // The increment follows the checks and the counter wraps at 600, so each value from 0 to
        // 599 is seen once per cycle.
        bulletCounter++;
        if (bulletCounter >= 600)
        {
            bulletCounter = 0;
        }

        
    }

    /// <summary>
    /// 弾道生成
    /// </summary>
    protected override void ShootBulletHand()
    {
        // Both arms fire on the same frames, driven by the shared stgFrameCount rather than this
        // object's counter.
        if (stgFrameCount % 10 == 0)
        {
            ShootBulletHandUnit(enemyArmRight.transform.position);
            ShootBulletHandUnit(enemyArmLeft.transform.position);
        }
    }

    /// <summary>
    /// 指弾道ユニット
    /// </summary>
    private void ShootBulletHandUnit(Vector3 posShoot)
    {
        // 自機狙い
        GameObject bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = posShoot;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
        // This bullet follows the body's z rotation: at rotation 0 its angle is 270.
        bullet.GetComponent<EnemyBullet>().bulletAngle = 270 + this.transform.eulerAngles.z;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);

        // プレイヤーへの角度が一定範囲内ならプレイヤー方向の周辺撃ちも追加
        float angleToPlayer = SaitamaUtil.getAngle(posShoot);
        // The extra spread is added only when the player angle is within 30 to 150. Then 13
        // bullets go at offsets from -60 to 60 in steps of 10, so a player angle of 90 covers 30
        // to 150.
        if (angleToPlayer < 30 || angleToPlayer > 150)
        {
            return;
        }
        for (int angle = -60; angle <= 60; angle += 10)
        {
            bullet = SaitamaUtil.GetEnemyBullet();
            bullet.transform.position = posShoot;
            bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            bullet.GetComponent<EnemyBullet>().bulletAngle = angleToPlayer + angle;
            bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
            bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
        }
    }

    /// <summary>
    /// 5way
    /// </summary>
    private void Shoot5way()
    {
        // プレイヤー自機狙い
        for (float angle = -55; angle <= -45; angle += 2)
        {
            // Each group steps 2 degrees over a 10-degree span, six bullets, so the 5-, 4- and
            // 3-way spreads fire 30, 24 and 18 bullets. The angles are offsets that ShootBullet01
            // adds to the player aim.
            ShootBullet01(angle, 0.05f);
        }

        // 左
        for (float angle = -30; angle <= -20; angle += 2)
        {
            ShootBullet01(angle, 0.05f);
        }

        // 正面
        for (float angle = -5; angle <= 5; angle += 2)
        {
            ShootBullet01(angle, 0.05f);
        }

        // 右
        for (float angle = 20; angle <= 30; angle += 2)
        {
            ShootBullet01(angle, 0.05f);
        }

        // プレイヤー自機狙い
        for (float angle = 45; angle <= 55; angle += 2)
        {
            ShootBullet01(angle, 0.05f);
        }
    }

    /// <summary>
    /// 4way
    /// </summary>
    private void Shoot4way()
    {
        // プレイヤー自機狙い
        for (float angle = -45; angle <= -35; angle += 2)
        {
            ShootBullet01(angle, 0.04f);
        }

        // 左
        for (float angle = -20; angle <= -10; angle += 2)
        {
            ShootBullet01(angle, 0.04f);
        }

        // 右
        for (float angle = 10; angle <= 20; angle += 2)
        {
            ShootBullet01(angle, 0.04f);
        }

        // プレイヤー自機狙い
        for (float angle = 35; angle <= 45; angle += 2)
        {
            ShootBullet01(angle, 0.04f);
        }
    }

    /// <summary>
    /// 3waay
    /// </summary>
    private void Shoot3way()
    {
        // プレイヤー自機狙い
        for (float angle = -30; angle <= -20; angle += 2)
        {
            ShootBullet01(angle, 0.03f);
        }

        // 正面
        for (float angle = -5; angle <= 5; angle += 2)
        {
            ShootBullet01(angle, 0.03f);
        }

        // プレイヤー自機狙い
        for (float angle = 20; angle <= 30; angle += 2)
        {
            ShootBullet01(angle, 0.03f);
        }
    }

    /// <summary>
    /// 2way
    /// </summary>
    private void Shoot2way()
    {
        // 左
        for (float angle = -20; angle <= -10; angle += 2)
        {
            ShootBullet01(angle, 0.02f);
        }

        // プレイヤー自機狙い
        for (float angle = 10; angle <= 20; angle += 2)
        {
            ShootBullet01(angle, 0.02f);
        }
    }

    /// <summary>
    /// 直線Inner
    /// </summary>
    private void ShootLinner()
    {
        // 正面
        for (float posX = -0.1f; posX <= 0.1f; posX += 0.1f)
        {
            // This is nominally three horizontal offsets times three speeds. The float steps
            // accumulate, so whether the top values 0.1 and 0.06 are reached depends on rounding.
            for (float verocity = 0.04f; verocity <= 0.06f; verocity += 0.01f)
            {
                ShootBullet02(posX, verocity);
            }
        }
    }


    /// <summary>
    /// 弾道間隔1
    /// </summary>
    private void ShootBullet01(float angle, float verocity)
    {
        // プレイヤー自機狙い
        GameObject bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = this.transform.position;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
        // The aim is measured from the body's centre and the offset is added, so an offset of 0
        // points straight at the player.
        bullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(this.transform.position) + angle;
        bullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
    }

    /// <summary>
    /// 弾道間隔1
    /// </summary>
    private void ShootBullet02(float posX, float verocity)
    {
        GameObject bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = this.transform.position + (Vector3.right * posX);
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
        // Every bullet aims from the body's centre, so the offsets give parallel lanes, and the
        // differing speeds string each lane out along its line.
        bullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(this.transform.position);
        bullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
    }





    /// <summary>
    /// 破壊処理
    /// </summary>
    protected override void DestroyMySelf()
    {
        // ガラスを壊す
        if (destroyCounter == 0)
        {
            // Step 0 removes the glass hit object; bullets are cleared on the next call, step 1.
            GameObject.Destroy(enemySkyHit.gameObject);
        }

        // 弾消す
        if (destroyCounter == 1)
        {
            deleteAllEnemyBullet();
        }

        // パーティクル撒き
        if (destroyCounter < 20 && destroyCounter % 5 == 0)
        {
            // Dust bursts come at steps 0, 5, 10 and 15. For NextDouble values in [0, 1), each
            // lands at a random offset of -1.5 to 1.5 across and -0.5 to 0.5 up.
            GameObject bomb = GameObject.Instantiate(fadeawayEnemyDust);
            bomb.transform.position = this.transform.position + (Vector3.right * ((float)rnd.NextDouble() * 3 - 1.5f)) + (Vector3.up * ((float)rnd.NextDouble() * 1 - 0.5f));
            bomb.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            bomb.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            bomb.GetComponent<FadeawayEnemy>().coinRangeMax = 5;
            bomb.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();
        }
        // Steps 30 and 40 add sky bursts with the same random spread and silver coins.
        if (destroyCounter == 30 || destroyCounter == 40)
        {
            GameObject bomb = GameObject.Instantiate(fadeawayEnemySky);
            bomb.transform.position = this.transform.position + (Vector3.right * ((float)rnd.NextDouble() * 3 - 1.5f)) + (Vector3.up * ((float)rnd.NextDouble() * 1 - 0.5f));
            bomb.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            bomb.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            bomb.GetComponent<FadeawayEnemy>().coinRangeMax = 5;
            bomb.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();

        }
        if (destroyCounter == 55)
        {
            GameObject bomb = GameObject.Instantiate(fadeawayEnemySky);
            bomb.transform.position = this.transform.position;
            // Step 55 is the centred final burst with gold coins and the boss sound; step 58 drops
            // the item.
            bomb.GetComponent<FadeawayEnemySky>().setParam(3, 1.2f);
            bomb.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            bomb.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            bomb.GetComponent<FadeawayEnemy>().coinRangeMax = 5;
            bomb.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundBossDestroy();
        }
        if (destroyCounter == 58)
        {
            GameObject bomb = GameObject.Instantiate(itemBomb);
            bomb.transform.position = this.transform.position;

        }


        // 一定の長さ見えていたら消える
        if (destroyCounter >= 60)
        {
            // The check comes before the increment, so removal happens on the call that sees 60,
            // which is the 61st call.
            Destroy(this.gameObject);
        }
        destroyCounter++;
    }
}
