/*
 * A yellow cannon with 100 life. While on camera and inside the height band, it counts up to
 * BULLET_INTERVAL and, near the end of each cycle, fires a three-shot burst of red twin bullets
 * aimed at the player, each shot faster than the one before. On destruction it leaves one
 * gold-coin ground burst and removes itself at once.
 */
using UnityEngine;

/// <summary>
/// 45mm連装高射砲ライムダスト(黄色の方)
/// 
/// 外部参照
/// EnemyBullet
/// 
/// </summary>
public class Enemy13SmallTakasakiCannonYellowA : EnemyX3SmallTakasakiCannonYellowA
{
    // 強さ 本
    protected const int ENEMY_LIFE = 100;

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
        // All three guards return before bulletCounter advances, so the cycle pauses while the
        // cannon is off camera or out of the band.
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

        // Before Shoot
        if (bulletCounter == (BULLET_INTERVAL - 10))
        {
            // isShoot stays true from the first burst check to the last one, even when the
            // distance check blocks the shots.
            isShoot = true;

            // プレイヤーから一定以上離れてると打たない
            float distPlayer = SaitamaUtil.getDistaneFromPlayer(this.transform.position);
            // A shot fires only when the player is farther than SUPPRESS_RANGE. With an interval
            // of 100, the shots fall at counts 90, 95 and 100 with speeds 0.07, 0.075 and 0.08.
            if (SUPPRESS_RANGE < distPlayer)
            {
                ShootBulletCore(0.07f);
                GameManagerSe.soundShortBomb();
            }
        }

        if (bulletCounter == (BULLET_INTERVAL - 5))
        {
            // プレイヤーから一定以上離れてると打たない
            float distPlayer = SaitamaUtil.getDistaneFromPlayer(this.transform.position);
            if (SUPPRESS_RANGE < distPlayer)
            {
                ShootBulletCore(0.075f);
                GameManagerSe.soundShortBomb();
            }
        }

        if (bulletCounter == BULLET_INTERVAL)
        {
            isShoot = false;

            // プレイヤーから一定以上離れてると打たない
            float distPlayer = SaitamaUtil.getDistaneFromPlayer(this.transform.position);
            if (SUPPRESS_RANGE < distPlayer)
            {
                ShootBulletCore(0.08f);
                GameManagerSe.soundShortBomb();
            }
        }

        // The reset sits after the final shot check, so the counter runs from 1 up to
        // BULLET_INTERVAL in each cycle.
        if (bulletCounter == BULLET_INTERVAL)
        {
            bulletCounter = 0;
        }
    }

    /// <summary>
    /// 砲弾核（この部分のみ弾速を調整）
    /// </summary>
    protected void ShootBulletCore(float speed)
    {
        // 大弾
        Vector3 posBullet1 = new Vector3(CANNON_LENGTH * Mathf.Cos((bulletAngle + CANNON_ANGLE) * Mathf.PI / 180), CANNON_LENGTH * Mathf.Sin((bulletAngle + CANNON_ANGLE) * Mathf.PI / 180), 0.0f);
        // The two muzzles lie CANNON_LENGTH from the centre at bulletAngle plus and minus
        // CANNON_ANGLE, with degrees converted to radians for Cos and Sin.
        Vector3 posBullet2 = new Vector3(CANNON_LENGTH * Mathf.Cos((bulletAngle - CANNON_ANGLE) * Mathf.PI / 180), CANNON_LENGTH * Mathf.Sin((bulletAngle - CANNON_ANGLE) * Mathf.PI / 180), 0.0f);

        GameObject bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = this.transform.position + posBullet1;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
        // Both bullets take the player angle measured from the cannon's centre, not from their own
        // muzzle, so they travel side by side in parallel.
        bullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(this.transform.position);
        bullet.GetComponent<EnemyBullet>().verocityScalar = speed;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);

        bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = this.transform.position + posBullet2;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
        bullet.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(this.transform.position);
        bullet.GetComponent<EnemyBullet>().verocityScalar = speed;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);

    }

    /// <summary>
    /// 破壊処理
    /// </summary>
    protected override void DestroyMySelf()
    {
        // パーティクル撒き（今回は砲塔壊れないがエフェクトはそのまま）
        GameObject bomb = GameObject.Instantiate(fadeawayEnemyGround);
        // The burst sits one unit below the cannon under the same parent; enemy bullets already in
        // flight are not cleared here.
        bomb.transform.position = this.transform.position + (Vector3.down * 1.0f);
        bomb.transform.parent = this.transform.parent;
        bomb.GetComponent<FadeawayEnemy>().coinCountBase = 2;
        bomb.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        bomb.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
        bomb.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

        GameManagerSe.soundPoyo();

        Destroy(this.gameObject);
    }
}
