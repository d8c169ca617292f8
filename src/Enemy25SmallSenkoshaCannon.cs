/*
 * A cannon enemy that fires aimed, accelerating red lasers in bursts. When destroyed, it leaves a
 * dust effect with silver coin settings, plays a sound and destroys itself. A shot fires when
 * stgFrameCount % 70 is 0, 5, ..., 40, which gives nine shots per 70 counts followed by 29 silent
 * ones. Unlike its siblings, Start sets the life before calling base.Start.
 */
using UnityEngine;

/// <summary>
/// クラス：Enemy25SmallSenkoshaCannon
/// 15アームアッパーを下して上画面からだんだんせり出てくる砲撃I
/// </summary>
public class Enemy25SmallSenkoshaCannon : EnemyX5SmallSenkoshaCannon {

    // 敵の各モードでのライフ
    private const int ENEMY_LIFE = 30;

    // Startメソッド
    protected void Start() {

        // 敵の残りライフ
        this.enemyRemainLife = ENEMY_LIFE;

        // Super
        base.Start();

    }

    // 弾の発射
    protected override void ShootBullet() {

        // 弾発射のタイミング
        if ((this.stgFrameCount % 70 <= 40) && (this.stgFrameCount % 5 == 0)) {

            // 弾発射の角度
            float shootAngle = SaitamaUtil.getAngle(this.transform.position);

            // ----- ----- ----- -----

            // 弾の取得
            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

            // 弾の発生位置と種類
            enemyBullet.transform.position = this.transform.position + Vector3.down * 2f; // 自機のサイズ分
            // The bullet spawns 2 units below the enemy, while shootAngle was measured from the
            // enemy's own position, so the two points differ.
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;

            // 弾のパラメータ
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = shootAngle;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 30;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);

        }

    }

    // 自機による攻撃でスモールモードが破壊された場合
    protected override void DestoryMySelf() {

        // ----- ----- ----- -----

        // 敵の爆発
        GameObject effect = GameObject.Instantiate(this.fadeawayEnemyDust);
        effect.transform.position = this.transform.position;

        // 爆発の補正
        effect.GetComponent<FadeawayEnemy>().revengeMax = 10;
        // Only revengeMax and revengeInterval are set among the revenge values; revengeVerocity
        // stays as the instantiated prefab has it.
        effect.GetComponent<FadeawayEnemy>().revengeInterval = 2;
        effect.GetComponent<FadeawayEnemy>().coinCountBase = 3;
        effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.00f;
        effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.00f;
        effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

        // サウンドエフェクト
        GameManagerSe.soundPoyo();

        // 敵オブジェクトの消滅
        Destroy(this.gameObject);

    }

}
