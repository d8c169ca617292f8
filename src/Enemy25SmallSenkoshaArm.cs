/*
 * A small arm enemy with four firing patterns, each an override that does one step of its own
 * timing per call. All four share bulletCounter, which each pattern increments and wraps at its
 * own period (120, 110, 60, 60). They also share posShoot, a muzzle point 0.8 units ahead along
 * the enemy's z rotation. Because the counter is shared, a pattern that takes over resumes from
 * whatever value the last one left. When destroyed, the enemy spawns a sky effect with gold coin
 * settings at the muzzle point, plays a sound and destroys its GameObject.
 */
using UnityEngine;

/// <summary>
/// クラス：Enemy25SmallSenkoshaArm
/// 15アームサイドを進行方向の逆方向に向け、自身の前方へ向けて弾を発射する砲撃II。（Enemy25SmallSenkosha専用攻撃パターン）
/// </summary>
public class Enemy25SmallSenkoshaArm : EnemyX5SmallSenkoshaArm {

    /// <summary>
    /// Assigned in Start after base.Start, so this is the value in place once Start returns.
    /// </summary>
    protected const int ENEMY_LIFE = 50; // 敵の通常時ライフ

    /// <summary>
    /// Counts calls of whichever pattern is active; if it stands at 100 and ShootBulletDrillBlue
    /// runs, it goes to 101, reaches that pattern's limit of 60 and is reset to 0.
    /// </summary>
    protected int bulletCounter; // 弾を発射するフレーム間隔のmod
    protected Vector3 posShoot; // 弾の発射位置

    /// <summary>
    /// Set only at counter 0 of ShootBulletDrillRed and reused for every volley of that cycle, so
    /// all five volleys keep the first aim even if the target moves.
    /// </summary>
    protected float angleAim; // 弾の発射角度

    // Startメソッド
    protected void Start() {

        // Super
        base.Start();

        // 敵の残りライフ
        this.enemyRemainLife = ENEMY_LIFE;

    }

    // パレットがオレンジ色に変化したら、自身の前方へ向けて弾を発射
    protected override void ShootBulletPalletOrange() {

        // ----- ----- ----- -----

        // 弾の発射位置（小敵の前方）
        if (this.bulletCounter == 0) {

            // The offset is the unit vector (cos z, sin z) scaled by 0.8, so a rotation of 90
            // degrees gives (0, 0.8); it is computed only on the call that fires.
            this.posShoot
                = this.transform.position
                  + new Vector3(
                      Mathf.Cos(this.transform.eulerAngles.z * Mathf.Deg2Rad),
                      Mathf.Sin(this.transform.eulerAngles.z * Mathf.Deg2Rad),
                      0f) * 0.8f;

        }

        // ----- ----- ----- -----

        // 弾を発射
        if (this.bulletCounter == 0) {

            // ----- ----- ----- -----

            // 弾の取得
            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

            // 弾の発生位置と種類
            enemyBullet.transform.position = this.posShoot;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.HUGE;

            // 弾のパラメータ
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 1.2f;
            // The angle is taken from the muzzle point, not from the enemy's centre, so it starts
            // where the bullet appears.
            float angle = SaitamaUtil.getAngle(this.posShoot);
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
            enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 45;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.HUGE_SAITAME);

        }

        // ----- ----- ----- -----

        // カウンタ加算
        this.bulletCounter++;

        // ----- ----- ----- -----

        // 発行される間隔
        if (this.bulletCounter >= 120) {
            // One huge bullet per 120 calls: counter 0 fires and counters 1 to 119 wait.
            this.bulletCounter = 0;
        }

        // ----- ----- ----- -----

    }

    // パレットが赤色に変化したら、自身の周囲に弾を発射
    protected override void ShootBulletPalletRed() {

        // ----- ----- ----- -----

        // 弾を発射する間隔
        if (this.bulletCounter % 10 == 0 && this.bulletCounter < 60) {

            // ----- ----- ----- -----

            // 弾の発射位置（小敵の前方）
            this.posShoot
                = this.transform.position
                  + new Vector3(
                      Mathf.Cos(this.transform.eulerAngles.z * Mathf.Deg2Rad),
                      Mathf.Sin(this.transform.eulerAngles.z * Mathf.Deg2Rad),
                      0f) * 0.8f;

            // 赤い弾１２個
            for (int angle = 0; angle < 360; angle += 30) {

                // ----- ----- ----- -----

                // 弾の取得
                GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

                // 弾の発生位置と種類
                enemyBullet.transform.position = this.posShoot;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.FUWARI;

                // 弾のパラメータ
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                // Ring angles 0, 30, ..., 330 are absolute and ignore the enemy's rotation;
                // counters 0, 10, 20, 30, 40 and 50 each fire a ring, giving 72 bullets per
                // 110-call cycle.
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.05f;
                enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 20;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);

                // ----- ----- ----- -----

            }

        }

        // ----- ----- ----- -----

        // カウンタ加算
        this.bulletCounter++;

        // ----- ----- ----- -----

        // 発行される間隔
        if (this.bulletCounter >= 110) {
            // Counters 60 to 109 fire nothing, which leaves a pause after the six rings.
            this.bulletCounter = 0;
        }

        // ----- ----- ----- -----

    }

    // パレットが青色に変化したら、自身の前方を基準に3方向に向いた弾を発射
    protected override void ShootBulletDrillBlue() {

        // ----- ----- ----- -----

        // 青い弾を発射するフレーム間隔
        if (this.bulletCounter <= 10 && (this.bulletCounter % 2 == 0)) {

            // ----- ----- ----- -----

            // 弾の発射位置（小敵の前方）
            this.posShoot
                = this.transform.position
                  + new Vector3(
                      Mathf.Cos(this.transform.eulerAngles.z * Mathf.Deg2Rad),
                      Mathf.Sin(this.transform.eulerAngles.z * Mathf.Deg2Rad),
                      0f) * 0.8f;

            // 弾の進行方向の向き
            float deviceAngle = this.transform.eulerAngles.z;

            // 青い弾３個
            for (int angle = 0; angle < 360; angle += 120) {

                // ----- ----- ----- -----

                // 弾の取得
                GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

                // 弾の発生位置と種類
                enemyBullet.transform.position = this.posShoot;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;

                // 弾のパラメータ
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                // Unlike the red ring, these three directions follow the enemy's own rotation: z
                // plus 0, 120 and 240 degrees. Counters 0, 2, 4, 6, 8 and 10 each fire, giving six
                // volleys of three per 60-call cycle.
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = deviceAngle + angle;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_BLUE);

                // ----- ----- ----- -----

            }

        }

        // ----- ----- ----- -----

        // カウンタ加算
        this.bulletCounter++;

        // ----- ----- ----- -----

        // 発行される間隔
        if (this.bulletCounter >= 60) {
            this.bulletCounter = 0;
        }

        // ----- ----- ----- -----

    }

    // パレットが赤色に変化したら、自機狙いの5方向の弾を発射
    protected override void ShootBulletDrillRed() {

        // ----- ----- ----- -----

        // 弾が発行される時間
        if (this.bulletCounter == 0) {

            // ----- ----- ----- -----

            // 弾の発射位置（小敵の前方）
            this.posShoot
                = this.transform.position
                  + new Vector3(
                      Mathf.Cos(this.transform.eulerAngles.z * Mathf.Deg2Rad),
                      Mathf.Sin(this.transform.eulerAngles.z * Mathf.Deg2Rad),
                      0f) * 0.8f;

            // 弾の発射角度
            this.angleAim = SaitamaUtil.getAngle(this.posShoot);

        }

        // ----- ----- ----- -----

        // 5方向発射
        if (this.bulletCounter % 4 == 1 && this.bulletCounter <= 17) {

            // Counters 1, 5, 9, 13 and 17 pass the test. Each volley fans five bullets at angleAim
            // -60, -30, 0, +30 and +60, giving 25 bullets per cycle, all from the posShoot fixed
            // at counter 0.
            for (int angleMod = -60; angleMod <= 60; angleMod += 30) {

                // ----- ----- ----- -----

                // 弾の取得
                GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

                // 弾の発生位置と種類
                enemyBullet.transform.position = this.posShoot;
                enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;

                // 弾のパラメータ
                enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                enemyBullet.GetComponent<EnemyBullet>().bulletAngle = this.angleAim + angleMod;
                enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                // frameBulletAccel is 20 here, against 45 for the huge bullet of the orange
                // pattern.
                enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 20;
                enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
                enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);

            }

        }

        // ----- ----- ----- -----

        // カウンタ加算
        this.bulletCounter++;

        // ----- ----- ----- -----

        // 発行される間隔
        if (this.bulletCounter >= 60) {
            this.bulletCounter = 0;
        }

        // ----- ----- ----- -----

    }

    // 自機による攻撃でスモールモードが破壊された場合
    protected override void DestroyMySelf() {

        // ----- ----- ----- -----

        // 弾の発射位置（小敵の前方）
        this.posShoot
            = this.transform.position
              + new Vector3(
                  Mathf.Cos(this.transform.eulerAngles.z * Mathf.Deg2Rad),
                  Mathf.Sin(this.transform.eulerAngles.z * Mathf.Deg2Rad),
                  0f) * 0.8f;

        // ----- ----- ----- -----

        // 敵の爆発
        GameObject effect = GameObject.Instantiate(this.fadeawayEnemySky);
        // Unlike the sibling enemies, the effect appears at the muzzle point recomputed above
        // rather than at the transform's position.
        effect.transform.position = this.posShoot;

        // 爆発の補正
        effect.GetComponent<FadeawayEnemy>().revengeMax = 10;
        // revengeInterval is 1 here, against 2 for the cannon enemy.
        effect.GetComponent<FadeawayEnemy>().revengeInterval = 1;
        effect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.00f;
        effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.00f;
        effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

        // サウンドエフェクト
        GameManagerSe.soundPoyo();

        // 敵オブジェクトの消滅
        Destroy(this.gameObject);

    }

}
