/*
 * A tougher flyer with life 50. It locks onto the player's direction at the start of each 85-call
 * cycle and fires five volleys of a five-bullet red spread. On death it leaves a gold coin
 * emitter, a bomb item if it carries one, and a sound.
 */
using UnityEngine;

public class Enemy14SmallHomoFly : EnemyX4SmallHomoFly {
	protected const int ENEMY_LIFE = 50;
	private const int BULLET_INTERVAL = 84;

	// ショット用変数
	protected int bulletCount = 0;
	/// <summary>
	/// This starting value is overwritten on the first ShootBullet call, because bulletCount starts
	/// at 0.
	/// </summary>
	protected float aimAngle = 280;
	
    public Enemy14SmallHomoFly()
    {
    }
    
	// 初期化　
    protected void Start()
    {
		// 敵 共通 初期化　
		enemyRemainLife = ENEMY_LIFE;
		base.Start();
    }

    // 独自の弾生成処理
    protected override void ShootBullet()
	{
		// 銃弾の角度を決定
		if(bulletCount == 0) {
			// The aim is fixed only at the cycle start, so all five volleys of a cycle share one
			// direction even if the player moves.
			aimAngle = SaitamaUtil.getAngle(transform.position);
		}

		// 銃弾を生成
		if(bulletCount <= 8 && bulletCount % 2 == 0) {
			// Each bullet starts at an offset around the body and adds 0, ±10 or ±20 degrees to
			// aimAngle, forming a fan.
			ShootBulletBase(0.0f, 0.5f, 0);
			ShootBulletBase(-0.5f, -0.5f, -10);
			ShootBulletBase(0.5f, -0.5f, 10);
			ShootBulletBase(0.8f, 0.2f, 20);
			ShootBulletBase(-0.8f, 0.2f, -20);

		}
		
		// カウンタをインクリメント
		bulletCount++;
		// The counter runs 0 to 84 and resets when it reaches 85, so a cycle is 85 calls.
		if(bulletCount > BULLET_INTERVAL) {
			bulletCount = 0;
		}
	}
	
    // 銃弾生成 処理 共通部分
	void ShootBulletBase(float posX, float posY, float angle) {
		
		// 銃弾生成
		GameObject bullet = SaitamaUtil.GetEnemyBullet();
		
		// 銃弾生成位置
		bullet.transform.position = transform.position + new Vector3(posX, posY, 0);
		bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
		bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngle + angle;
		bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
		bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
	}

    //  自分を破棄する
	protected override void DestroyMySelf() {
		
		// コインエミッタを生成（もはや後処理には間に合わない）
		GameObject emitter = Instantiate(fadeawayEnemySky);
		
		// 生成座標をセットする
		emitter.transform.position = transform.position;
		emitter.GetComponent<FadeawayEnemy>().coinCountBase = 2;  // コイン放出数　基準値
		emitter.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
		emitter.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
		emitter.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		
		// アイテム系
		if(hasBomb) {
			// The bomb item is placed at the enemy's position before the enemy object is
			// destroyed.
			GameObject fadeawayItem = Instantiate(itemBomb);
			fadeawayItem.transform.position = transform.position;
		}
			
		// 自爆効果音
		GameManagerSe.soundPoyo();
		
		// 自分を破棄する
		Destroy(this.gameObject);
	}
}
