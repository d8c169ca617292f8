/*
 * An enemy that fires one slow bullet in a getAngle direction with random spread once per 20
 * values of stgFrameCount. When destroyed, it leaves a dust effect with coin settings, plays a
 * sound and removes itself. Start must run before ShootBullet, because the random phase
 * bulletIntervalMod that it sets decides which of the 20 residues this instance fires on, so
 * copies spawned together do not all shoot on the same count.
 */
using UnityEngine;

/// <summary>
/// クラス：Enemy25SmallPirania
/// 画面をゆったりと流れる彗星のように振る舞う敵キャラクター
/// </summary>
public class Enemy25SmallPirania : EnemyX5SmallPirania {

    protected const int ENEMY_LIFE = 10; // 敵の各モードでのライフ

    /// <summary>
    /// With bulletIntervalMod drawn from 0 to 19, an enemy with phase 7 fires only when
    /// stgFrameCount % 20 is 7, for example at counts 7, 27 and 47.
    /// </summary>
    protected const int BULLET_INTERVAL = 20; // 弾１発ごとの時間間隔
    protected const float SUPPRESS_RANGE = 2.50f; // 発射抑制エリア（プレイヤーとの距離）
    protected const float SUPPRESS_POS_Y = -1.00f; // 発射抑制エリア（上画面からみたY座標）

    protected int bulletIntervalMod; // 弾を発射するフレーム間隔のmod

    // Startメソッド
    protected void Start() {

        // Super
        base.Start();

        // 敵の残りライフ
        this.enemyRemainLife = ENEMY_LIFE;

        // 弾を発射するフレーム間隔のmod
        this.bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);

    }

    // 弾の発射
    protected override void ShootBullet() {

        // 弾発射のタイミング
        if (this.stgFrameCount % BULLET_INTERVAL == this.bulletIntervalMod) {

            // 発射抑制エリア（プレイヤーとの距離）
            if (Enemy25SmallPirania.SUPPRESS_RANGE > SaitamaUtil.getDistaneFromPlayer(this.transform.position)) {
                // A shot blocked here or by the Y check is dropped, not delayed, and the next try
                // comes 20 counts later.
                return;
            }

            // 発射抑制エリア（上画面からみたY座標）
            if (this.transform.position.y < Enemy25SmallPirania.SUPPRESS_POS_Y) {
                return;
            }

            // 弾を発射する方向
            float bulletAngle = SaitamaUtil.getAngle(this.transform.position) + rnd.Next(0, 61) - 30;

            // ----- ----- ----- -----

            // 弾の取得
            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

            // 弾の発生位置と種類
            enemyBullet.transform.position = this.transform.position;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;

            // 弾のパラメータ
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
            // The angle is the getAngle result plus rnd.Next(0, 61) - 30, a whole-degree offset
            // from -30 to +30; a result of 250 with a draw of 10 gives 230.
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = bulletAngle;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.02f;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);

        }

    }

    // 自機による攻撃でスモールモードが破壊された場合
    protected override void DestroyMySelf() {

        // ----- ----- ----- -----

        // 敵の爆発
        GameObject effect = GameObject.Instantiate(this.fadeawayEnemyDust);
        effect.transform.position = this.transform.position;

        // 爆発の補正
        effect.GetComponent<FadeawayEnemy>().revengeMax = 3;
        effect.GetComponent<FadeawayEnemy>().revengeVerocity = 0.02f;
        effect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.00f;
        effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.00f;
        effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

        // サウンドエフェクト
        GameManagerSe.soundPoyo();

        // 敵オブジェクトの消滅
        Destroy(this.gameObject);

    }

}
