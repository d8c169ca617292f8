/*
 * A green cannon with 300 life. While its height is inside a band, it sprays mirrored pairs of
 * large blue bullets in a rotating fan. On destruction it runs a 60-call sequence of fading,
 * bursts, coins and an item drop. The inherited bulletCounter drives the fan angle, and the
 * inherited destroyCounter drives the death steps with one increment per call. The last call sets
 * GameManagerStageX3A.isDestroyedGokabo and may show a quick-kill message before the object is
 * removed.
 */
using UnityEngine;

/// <summary>
/// 45mm連装高射砲ライムダスト(緑の方)
/// 
/// 外部参照
/// EnemyBullet
/// 
/// </summary>
public class Enemy13SmallTakasakiCannonGreenA : EnemyX3SmallTakasakiCannonGreenA
{

    // 強さ 本
    protected const int ENEMY_LIFE = 300;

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
        // Outside the band the method returns before bulletCounter advances, so the fan angle
        // freezes and resumes from the same place when the cannon is back in range.
        if (this.transform.position.y > SUPPRESS_POS_TOP)
        {
            return;	//画面内に入るまで何もしない
        }

        if (this.transform.position.y < SUPPRESS_POS_BOTTOM)
        {
            return;	//画面外に出たら何もしない
        }

        // 弾生成
        bulletCounter++;
        // A volley fires when the count is a multiple of 3 and its remainder in each block of 30
        // is under 12. Counts 30, 33, 36 and 39 fire and 42 through 57 do not, giving four volleys
        // and then a pause.
        if ((bulletCounter % 3 == 0) && (bulletCounter % 30 < 12))
        {
            // j takes only -30 and 60, so each volley is two pairs, four bullets in all.
            for (int j = -30; j <= 60; j += 90)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = this.transform.position + POS_RIGHT;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                // The right bullet's angle grows 0.8 degrees per count and the left one's shrinks
                // by the same amount, mirrored about 270. At count 30 with j = -30 they are 264
                // and 276.
                bullet.GetComponent<EnemyBullet>().bulletAngle = 270 + bulletCounter * 0.8f + j;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);

                bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = this.transform.position + POS_LEFT;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = 270 - bulletCounter * 0.8f - j;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            }
        }
    }

    /// <summary>
    /// 破壊処理
    /// </summary>
    protected override void DestroyMySelf()
    {
        // 最後の敵は見えないようにして爆散
        GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1 - destroyCounter * 0.02f);
        // The alpha set above reaches 0 at step 50, so the sprite is invisible for the last steps.
        // Bullets are cleared once, on the first call.
        if (destroyCounter == 0)
        {
            deleteAllEnemyBullet();
        }

        // パーティクル撒き
        if (destroyCounter == 5)
        {
            // Schedule: dust bursts at 5 and 10; ground bursts at 18, 30 and 50; a sky burst with
            // gold coins and the boss sound at 55; the item at 58.
            GameObject fadeawayDust = GameObject.Instantiate(fadeawayEnemyDust);
            fadeawayDust.transform.position = this.transform.position + (Vector3.left * 0.5f) + (Vector3.down * 1);
            fadeawayDust.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            fadeawayDust.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeawayDust.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeawayDust.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();
        }
        if (destroyCounter == 10)
        {
            GameObject fadeawayDust = GameObject.Instantiate(fadeawayEnemyDust);
            fadeawayDust.transform.position = this.transform.position + (Vector3.right * 0.5f) + (Vector3.down * 1);
            fadeawayDust.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            fadeawayDust.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeawayDust.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeawayDust.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();
        }
        if (destroyCounter == 18)
        {
            GameObject fadeawayGround = GameObject.Instantiate(fadeawayEnemyGround);
            fadeawayGround.transform.position = this.transform.position + (Vector3.down * 1.0f);
            // Ground bursts take the cannon's parent, so they sit in the same hierarchy; the dust
            // bursts above are left unparented.
            fadeawayGround.transform.parent = this.transform.parent;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();
        }
        if (destroyCounter == 30)
        {
            GameObject fadeawayGround = GameObject.Instantiate(fadeawayEnemyGround);
            fadeawayGround.transform.position = this.transform.position + (Vector3.left * 0.3f);
            fadeawayGround.transform.parent = this.transform.parent;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();
        }
        if (destroyCounter == 50)
        {
            GameObject fadeawayGround = GameObject.Instantiate(fadeawayEnemyGround);
            fadeawayGround.transform.position = this.transform.position + (Vector3.right * 0.3f);
            fadeawayGround.transform.parent = this.transform.parent;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeawayGround.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

        }
        if (destroyCounter == 55)
        {
            GameObject fadeawaySky = GameObject.Instantiate(fadeawayEnemySky);
            fadeawaySky.transform.position = this.transform.position;
            fadeawaySky.GetComponent<FadeawayEnemySky>().setParam(6, 1.5f);
            fadeawaySky.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            fadeawaySky.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeawaySky.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            fadeawaySky.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundBossDestroy();

        }
        if (destroyCounter == 58)
        {
            GameObject bomb = GameObject.Instantiate(itemBomb);
            bomb.transform.position = this.transform.position;

        }
        // The increment follows the step checks, so the call that sees 59 raises the counter to
        // 60, and the removal below runs in that same call.
        destroyCounter++;

        // 破壊アニメーションが終わるまでは消えない
        if (destroyCounter >= 60)
        {
            // スコアによって掛け文言
            if (stgFrameCount <= FRAME_QUICK_DESTROY03)
            {
                // The else-if chain shows at most one message: the first threshold that
                // stgFrameCount does not exceed. If none holds, no message is shown.
                EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK03;
                EnemyQuick.instance.gameObject.SetActive(true);
            }
            else if (stgFrameCount <= FRAME_QUICK_DESTROY02)
            {
                EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK02;
                EnemyQuick.instance.gameObject.SetActive(true);
            }
            else if (stgFrameCount <= FRAME_QUICK_DESTROY01)
            {
                EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
                EnemyQuick.instance.gameObject.SetActive(true);
            }

            //   ごかぼ高射砲が全部落ちた
            GameManagerStageX3A.isDestroyedGokabo = true;

            // The stage flag is set once, on the same call that removes the cannon.
            Destroy(this.gameObject);
        }
    }
}
