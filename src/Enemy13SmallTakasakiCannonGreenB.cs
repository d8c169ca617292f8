/*
 * A second green cannon with 9999 life. While inside the height band it fires the same mirrored
 * four-bullet fan as its sibling, but it times and angles the fan from the shared stgFrameCount
 * instead of its own counter.
 */
using UnityEngine;

/// <summary>
/// 45mm連装高射砲ライムダスト(緑の方2)
/// 
/// 外部参照
/// EnemyBullet
/// 
/// </summary>
public class Enemy13SmallTakasakiCannonGreenB : EnemyX3SmallTakasakiCannonGreenB
{
    // 強さ 本
    protected const int ENEMY_LIFE = 9999;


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
        // Returning early skips only the shot. Since the timing uses stgFrameCount, the fan angle
        // keeps advancing while the cannon is out of the band.
        if (this.transform.position.y > SUPPRESS_POS_TOP)
        {
            return;	//画面内に入るまで何もしない
        }

        if (this.transform.position.y < SUPPRESS_POS_BOTTOM)
        {
            return;	//画面外に出たら何もしない
        }

        // 弾生成
        if (stgFrameCount % 3 == 0 && (stgFrameCount % 30 <= 9))
        {
            // Volleys fall on frames whose remainder mod 30 is 0, 3, 6 or 9. j takes -30 and 60,
            // so each volley is four bullets.
            for (int j = -30; j <= 60; j += 90)
            {
                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = this.transform.position + POS_RIGHT;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                // At frame 30 with j = -30, the right angle is 270 + 24 - 30 = 264 and the
                // mirrored left one is 276.
                bullet.GetComponent<EnemyBullet>().bulletAngle = 270 + stgFrameCount * 0.8f + j;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);

                bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = this.transform.position + POS_LEFT;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = 270 - stgFrameCount * 0.8f - j;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
            }
        }
    }
}
