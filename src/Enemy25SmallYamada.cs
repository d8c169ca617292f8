/*
 * An enemy with two arm cannons and a body that fire in two waves, plus a two-stage destruction.
 * Wave 1 runs a 120-call cycle: for about 60 calls the arms fire mirrored blue spirals and
 * widening red fans from angles captured at the cycle start, then rest. Wave 2 runs a 360-call
 * cycle of turning four-way blue crosses from the arms and six three-way red sweeps from the body.
 * DestroyMySelfSmall clears bullets and shifts the sprite from red to blue. DestroyMySelf plays a
 * 60-call explosion timeline that ends in a quick check, a bonus flag and removal.
 */
using UnityEngine;

/// <summary>
/// クラス：Enemy25SmallYamada
/// エキストラステージ：8ビームキャノックのデータを差し替えたもの
/// </summary>
public class Enemy25SmallYamada : EnemyX5SmallYamada {

    protected const int ENEMY_LIFE = 1000; // 敵の通常時ライフ
    /// <summary>
    /// Stored into lifeThresholdWave02 in Start before base.Start is called, so the value is
    /// already set while base.Start runs.
    /// </summary>
    protected const int ENEMY_LIFE_LAST = 500; // 敵の最終ライフ

    protected int bulletCounter01; // 発射1のカウンタ
    /// <summary>
    /// bulletCounter01 cycles from 0 to 119 and bulletCounter02 from 0 to 359; each is advanced
    /// only by its own wave method.
    /// </summary>
    protected int bulletCounter02; // 発射2のカウンタ

    protected float angleAimRight; // 発射砲右の発射角度
    protected float angleAimLeft; // 発射砲左の発射角度
    /// <summary>
    /// angleAimRight and angleAimLeft are captured at bulletCounter01 0 and are also read by
    /// ShootBulletWave02, which never updates them, so wave 2 keeps the aims last taken in wave 1
    /// (0 if wave 1 never ran).
    /// </summary>
    protected float angleAimCenter; // 発射砲正面（中心）の発射角度

    protected float aimAngleRight = 270.0f; // 発射砲右の発射角度
    protected float aimAngleLeft = 270.0f; // 発射砲左の発射角度

    protected void Start() {

        // 敵の残りライフ
        this.enemyRemainLife = ENEMY_LIFE;

        // Super
        lifeThresholdWave02 = ENEMY_LIFE_LAST;
        base.Start();

    }

    // 発射パガーン1MODE
    protected override void ShootBulletWave01() {

        // ----- ----- ----- -----

        // 発射角度の設定
        if (this.bulletCounter01 == 0) {
            this.angleAimRight = SaitamaUtil.getAngle(this.enemyArmRight.transform.position);
            this.angleAimLeft = SaitamaUtil.getAngle(this.enemyArmLeft.transform.position);
        }

        // 外側螺旋弾
        if (this.bulletCounter01 <= 60 && this.bulletCounter01 % 5 == 1) {
            // The right arm fires on counts 1, 6, ..., 56: twelve pairs spreading by ±0.3 degrees
            // per count, for example ±16.8 degrees at 56, which traces two mirrored spirals.
            ShootBulletWave1BlueBullet(this.enemyArmRight.transform.position, this.angleAimRight + this.bulletCounter01 * 0.3f);
            ShootBulletWave1BlueBullet(this.enemyArmRight.transform.position, this.angleAimRight - this.bulletCounter01 * 0.3f);
        }

        if (this.bulletCounter01 <= 60 && this.bulletCounter01 % 5 == 2) {
            // The left arm fires one count later (2, 7, ..., 57), so the two arms alternate
            // instead of firing on the same call.
            ShootBulletWave1BlueBullet(this.enemyArmLeft.transform.position, this.angleAimLeft + this.bulletCounter01 * 0.3f);
            ShootBulletWave1BlueBullet(this.enemyArmLeft.transform.position, this.angleAimLeft - this.bulletCounter01 * 0.3f);
        }

        // 自機狙いの散弾
        if (this.bulletCounter01 >= 10 && this.bulletCounter01 < 60 && this.bulletCounter01 % 5 == 0) {
            // Three layered fans start at counts 10, 20 and 30, and each fires every 5 counts
            // until 55. This first fan's offset grows by 2.4 degrees per count and reaches ±108 at
            // 55; at count 10 the offset is 0, so the + and - shots of each arm lie on one line.
            ShootBulletWave1RedBullet(this.enemyArmRight.transform.position, this.angleAimRight + (this.bulletCounter01 - 10) * 2.4f);
            ShootBulletWave1RedBullet(this.enemyArmLeft.transform.position, this.angleAimLeft + (this.bulletCounter01 - 10) * 2.4f);
            ShootBulletWave1RedBullet(this.enemyArmRight.transform.position, this.angleAimRight - (this.bulletCounter01 - 10) * 2.4f);
            ShootBulletWave1RedBullet(this.enemyArmLeft.transform.position, this.angleAimLeft - (this.bulletCounter01 - 10) * 2.4f);
        }

        if (this.bulletCounter01 >= 20 && this.bulletCounter01 < 60 && this.bulletCounter01 % 5 == 0) {
            // The second fan grows by 1.8 degrees per count from 20 and reaches ±63 at 55.
            ShootBulletWave1RedBullet(this.enemyArmRight.transform.position, this.angleAimRight + (this.bulletCounter01 - 20) * 1.8f);
            ShootBulletWave1RedBullet(this.enemyArmLeft.transform.position, this.angleAimLeft + (this.bulletCounter01 - 20) * 1.8f);
            ShootBulletWave1RedBullet(this.enemyArmRight.transform.position, this.angleAimRight - (this.bulletCounter01 - 20) * 1.8f);
            ShootBulletWave1RedBullet(this.enemyArmLeft.transform.position, this.angleAimLeft - (this.bulletCounter01 - 20) * 1.8f);
        }

        if (this.bulletCounter01 >= 30 && this.bulletCounter01 < 60 && this.bulletCounter01 % 5 == 0) {
            // The third fan grows by 1.2 degrees per count from 30 and reaches ±30 at 55; at count
            // 55 all three fans fire together, twelve red bullets.
            ShootBulletWave1RedBullet(this.enemyArmRight.transform.position, this.angleAimRight + (this.bulletCounter01 - 30) * 1.2f);
            ShootBulletWave1RedBullet(this.enemyArmLeft.transform.position, this.angleAimLeft + (this.bulletCounter01 - 30) * 1.2f);
            ShootBulletWave1RedBullet(this.enemyArmRight.transform.position, this.angleAimRight - (this.bulletCounter01 - 30) * 1.2f);
            ShootBulletWave1RedBullet(this.enemyArmLeft.transform.position, this.angleAimLeft - (this.bulletCounter01 - 30) * 1.2f);
        }

        // ----- ----- ----- -----

        // ウエーブ管理
        this.bulletCounter01++;
        // From count 58 to 119 nothing fires, and the aims are recaptured when the counter returns
        // to 0.
        if (this.bulletCounter01 >= 120) {
            this.bulletCounter01 = 0;
        }

        // ----- ----------- -----

    }

    // 発射パガーン1BLUE
    protected void ShootBulletWave1BlueBullet(Vector3 pos, float angle) {

        // 弾の取得
        GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

        // 弾の発生位置と種類
        enemyBullet.transform.position = pos;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;

        // 弾のパラメータ
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
        enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
        enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 30;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);

    }

    // 発射パガーン1RED
    protected void ShootBulletWave1RedBullet(Vector3 pos, float angle) {

        // 弾の取得
        GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

        // 弾の発生位置と種類
        enemyBullet.transform.position = pos;
        // Red fan bullets are plain, slower circles at 0.05, against the accelerating blue lasers
        // at 0.08.
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;

        // 弾のパラメータ
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);

    }

    // 発射パガーン2MODE
    protected override void ShootBulletWave02() {

        // ----- ----- ----- -----

        // アーム砲左右交互に放射状に射出
        if (this.bulletCounter02 % 8 == 0) {
            // Every 8 counts (0, 8, ..., 352, 45 volleys) each arm fires a four-way cross. The
            // right cross turns by -2 degrees per count and the left by +2, so at count 8 they sit
            // -16 and +16 degrees from their aims.
            for (int angle = 0; angle < 360; angle += 90) {
                ShootBulletWave2BlueBullet(this.enemyArmRight.transform.position, this.angleAimRight - this.bulletCounter02 * 2f + angle, 0.065f);
                ShootBulletWave2BlueBullet(this.enemyArmLeft.transform.position, this.angleAimLeft + this.bulletCounter02 * 2f + angle, 0.065f);
            }
        }

        // アームを正面放射状に射出
        if (this.bulletCounter02 == 0) {
            // The body aim is recaptured at counts 0 and 180, so the first three sweeps use the
            // first aim and the last three use the second.
            this.angleAimCenter = SaitamaUtil.getAngle(this.transform.position);
        }

        // Each window fires on counts 1, 6, ..., 31, seven volleys of three bullets 120 degrees
        // apart. The term (count - 16) * 0.3 sweeps each volley from -4.5 to +4.5 degrees, and the
        // -30 shift sets the base of this sweep.
        if (this.bulletCounter02 >= 1 && this.bulletCounter02 <= 31 && this.bulletCounter02 % 5 == 1) {
            for (int angle = 0; angle < 360; angle += 120) {
                ShootBulletWave2BlueRed(this.angleAimCenter + (this.bulletCounter02 - 16) * 0.3f + angle - 30);
            }
        }

        // The same sweep with no shift, 60 counts later.
        if (this.bulletCounter02 >= 61 && this.bulletCounter02 <= 91 && this.bulletCounter02 % 5 == 1) {
            for (int angle = 0; angle < 360; angle += 120) {
                ShootBulletWave2BlueRed(this.angleAimCenter + (this.bulletCounter02 - 76) * 0.3f + angle);
            }
        }

        if (this.bulletCounter02 >= 121 && this.bulletCounter02 <= 151 && this.bulletCounter02 % 5 == 1) {
            for (int angle = 0; angle < 360; angle += 120) {
                ShootBulletWave2BlueRed(this.angleAimCenter + (this.bulletCounter02 - 136) * 0.3f + angle + 30);
            }
        }

        if (this.bulletCounter02 == 180) {
            this.angleAimCenter = SaitamaUtil.getAngle(this.transform.position);
        }

        // The last three sweeps subtract the term, so they turn the other way, from +4.5 to -4.5,
        // with shifts of +30, 0 and -30 that mirror the first three.
        if (this.bulletCounter02 >= 181 && this.bulletCounter02 <= 211 && this.bulletCounter02 % 5 == 1) {
            for (int angle = 0; angle < 360; angle += 120) {
                ShootBulletWave2BlueRed(this.angleAimCenter - (this.bulletCounter02 - 196) * 0.3f + angle + 30);
            }
        }

        if (this.bulletCounter02 >= 241 && this.bulletCounter02 <= 271 && this.bulletCounter02 % 5 == 1) {
            for (int angle = 0; angle < 360; angle += 120) {
                ShootBulletWave2BlueRed(this.angleAimCenter - (this.bulletCounter02 - 256) * 0.3f + angle);
            }
        }

        if (this.bulletCounter02 >= 301 && this.bulletCounter02 <= 331 && this.bulletCounter02 % 5 == 1) {
            for (int angle = 0; angle < 360; angle += 120) {
                ShootBulletWave2BlueRed(this.angleAimCenter - (this.bulletCounter02 - 316) * 0.3f + angle - 30);
            }
        }

        // ----- ----- ----- -----

        // ウエーブ管理
        this.bulletCounter02++;
        // After the sweep that ends at 331, counts 332 to 359 fire only the arm crosses.
        if (this.bulletCounter02 >= 360) {
            this.bulletCounter02 = 0;
        }

        // ----- ----- ----- -----

    }

    /// <summary>
    /// Takes its speed as a parameter; ShootBulletWave02 passes 0.065 on every call.
    /// </summary>
    protected void ShootBulletWave2BlueBullet(Vector3 pos, float angle, float verocity) {

        // 弾の取得
        GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

        // 弾の発生位置と種類
        enemyBullet.transform.position = pos;
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;

        // 弾のパラメータ
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);

    }

    // 発射パガーン2RED
    protected void ShootBulletWave2BlueRed(float angle) {

        // 弾の取得
        GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

        // 弾の発生位置と種類
        enemyBullet.transform.position = this.transform.position;
        // Spawns at the body position, unlike the arm bullets, which get their spawn point as an
        // argument.
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;

        // 弾のパラメータ
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);

    }

    // 第2フェイズ：破壊後、弾を消して爆発しつつ色を変化させる
    protected override void DestroyMySelfSmall() {

        // ----- ----- ----- -----

        // 弾の消滅判定
        if (this.destroyCounterSmall == 0) {

            // deleteAllEnemyBullet is called once, when this stage begins at destroyCounterSmall
            // 0.
            deleteAllEnemyBullet();

        }

        // エフェクト
        if (this.destroyCounterSmall <= 30 && this.destroyCounterSmall % 5 == 0) {

            // 敵の爆発
            GameObject effect = GameObject.Instantiate(this.fadeawayEnemySky);
            // Seven blasts fire at counts 0, 5, ..., 30, each offset at random by -1 to +1 units
            // horizontally and 0 to 0.5 units downward from the body.
            effect.transform.position = this.transform.position
                + Vector3.right * ((float) this.rnd.NextDouble() * 2f - 1f)
                + Vector3.down * ((float) this.rnd.NextDouble() * 0.5f);

            // 爆発の補正
            effect.GetComponent<FadeawayEnemySky>().setParam(1.0f + this.destroyCounter * 0.03f, 0.8f);
            // The first setParam argument is 1.0 + destroyCounter * 0.03, for example 1.3 when
            // destroyCounter is 10; the effect's Animator speed is doubled.
            effect.GetComponent<Animator>().speed = 2.0f;
            effect.GetComponent<FadeawayEnemy>().revengeMax = 4;
            effect.GetComponent<FadeawayEnemy>().revengeInterval = 5;
            effect.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 2.00f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 5.00f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            // サウンドエフェクト
            GameManagerSe.soundPoyo();

        }

        // 点滅１サイクル
        if (this.destroyCounter <= 60) {
            // Red falls and blue rises linearly with destroyCounterSmall, each between 0 and 0.67:
            // the colour is (0.67, 0, 0) at 0, (0.335, 0, 0.335) at 30 and (0, 0, 0.67) at 60.
            float red = (60 - this.destroyCounterSmall) / 60f * 0.67f;
            float blue = this.destroyCounterSmall / 60f * 0.67f;
            this.GetComponent<SpriteRenderer>().color = new Color(red, 0f, blue, 1f);
        }

        // ----- ----- ----- -----

        // カウンタ加算
        this.destroyCounterSmall++;

        // ----- ----- ----- -----

    }

    // 第１フェイズ：本体敵のHPを0にした直後、爆散
    protected override void DestroyMySelf() {

        // ----- ----- ----- -----

        // 敵の爆発
        if (this.destroyCounter < 20 && this.destroyCounter % 5 == 0) {

            // Dust blasts fire at counts 0, 5, 10 and 15, placed by Random.Range within ±1.5 units
            // horizontally and ±0.5 units vertically of the body.
            GameObject effect = GameObject.Instantiate(this.fadeawayEnemyDust);
            effect.transform.position = this.transform.position
                + Vector3.right * Random.Range(-1.5f, 1.5f)
                + Vector3.up * Random.Range(-0.5f, 0.5f);

            effect.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 2.00f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 5.00f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            // サウンドエフェクト
            GameManagerSe.soundPoyo();

        }

        // Two sky blasts fire at counts 30 and 40, each with two base coins.
        if (this.destroyCounter == 30 || this.destroyCounter == 40) {

            GameObject effect = GameObject.Instantiate(this.fadeawayEnemySky);
            effect.transform.position = this.transform.position
                + Vector3.right * Random.Range(-1.5f, 1.5f)
                + Vector3.up * Random.Range(-0.5f, 0.5f);

            effect.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 2.00f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 5.00f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            // サウンドエフェクト
            GameManagerSe.soundPoyo();

        }

        // The final centred blast at count 55 uses setParam(3.0, 1.2) and gold coins, and plays
        // the boss-destruction sound instead of the small one.
        if (this.destroyCounter == 55) {

            GameObject effect = GameObject.Instantiate(this.fadeawayEnemySky);
            effect.transform.position = this.transform.position;

            effect.GetComponent<FadeawayEnemySky>().setParam(3.0f, 1.2f);
            effect.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            effect.GetComponent<FadeawayEnemy>().coinRangeMin = 2.00f;
            effect.GetComponent<FadeawayEnemy>().coinRangeMax = 5.00f;
            effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            // サウンドエフェクト
            GameManagerSe.soundBossDestroy();

        }

        // A bomb item from itemBomb is dropped at count 58, two counts before removal.
        if (this.destroyCounter == 58) {

            GameObject bombItem = GameObject.Instantiate(this.itemBomb);
            bombItem.transform.position = this.transform.position;

        }

        // ----- ----- ----- -----

        // 敵の爆発完了
        if (this.destroyCounter == 60) {

            // クィックの演出
            if (this.stgFrameCount <= FRAME_QUICK_DESTROY03) {
                // The branches are checked in order, so only the first threshold that
                // stgFrameCount does not exceed applies; past all three, no quick text is shown.
                EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK03;
                EnemyQuick.instance.gameObject.SetActive(true);
            } else if (this.stgFrameCount <= FRAME_QUICK_DESTROY02) {
                EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK02;
                EnemyQuick.instance.gameObject.SetActive(true);
            } else if (this.stgFrameCount <= FRAME_QUICK_DESTROY01) {
                EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
                EnemyQuick.instance.gameObject.SetActive(true);
            }

            // ボーナス状態
            GameManagerStageX5B.isDestroyedYamada = true;

            // The object is removed at count 60; Destroy takes effect at the end of the frame, so
            // the increment below still runs.
            Destroy(this.gameObject);
        }

        // ----- ----- ----- -----

        // カウンタ加算
        this.destroyCounter++;

        // ----- ----- ----- -----

    }

}
