/*
 * A ground walker with life 20 and score 20. After a warm-up in each cycle it fires blue bullets
 * aimed loosely at the player, but only when the player is not too close and the walker is above
 * SUPPRESS_POS. On death it leaves a dust coin emitter.
 */
using UnityEngine;

public class Enemy14SmallHomoWalk : EnemyX4SmallHomoWalk {
	protected const int ENEMY_LIFE = 20;
	protected const int ROW_SCORE = 20;
	protected int bulletCounter;

    public Enemy14SmallHomoWalk()
    {
    }
	
	// 初期化　
    protected void Start()
    {
		// 敵 共通 初期化　
		enemyRemainLife = ENEMY_LIFE;
		rowScore = ROW_SCORE;
		base.Start();
    }
    
    // 独自の弾生成処理
    protected override void ShootBullet()
	{
		// 一定期間　生成しない
		bulletCounter++;
		// The counter is incremented before this test, so calls with values 1 to 44 return early.
		// Only values 45 to 61 reach the firing code.
		if(bulletCounter < 45) return;

		// プレイヤーによる　弾 抑制範囲
		float distance = SaitamaUtil.getDistaneFromPlayer(transform.position);

		// 銃弾生成
		if(bulletCounter % 9 == 0) {
			
			// 画面下部には放出しない
			if(SUPPRESS_RANGE < distance) {
				if(transform.position.y > SUPPRESS_POS) {
					
					// 自機を捉える方向
					float angle = SaitamaUtil.getAngle(transform.position);
					
					// ばらつき
					angle += (float)rnd.NextDouble() * 50.0f - 25.0f;
					
					// 銃弾生成
					GameObject bullet = SaitamaUtil.GetEnemyBullet();
					
					// 銃弾生成位置
					bullet.transform.position = transform.position;
					bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
					bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
					bullet.GetComponent<EnemyBullet>().bulletAngle = angle;
					bullet.GetComponent<EnemyBullet>().verocityScalar = 0.02f;
					bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
					
				}
			}

		}
		
		// カウンタをリセット
		if(bulletCounter > 60) {
			bulletCounter = 0;
		}
	}
	
    //  自分を破棄する
	protected override void DestroyMySelf() {
		
		// コインエミッタを生成（もはや後処理には間に合わない）
		GameObject emitter = Instantiate(fadeawayEnemyDust);
		
		// 生成座標をセットする
		emitter.transform.position = transform.position;
		emitter.GetComponent<FadeawayEnemy>().coinCountBase = 1;  // コイン放出数　基準値
		emitter.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
		emitter.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
		emitter.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		
		// 自爆効果音
		GameManagerSe.soundPoyo();
		
		// 自分を破棄する
		Destroy(this.gameObject);
	}
}
