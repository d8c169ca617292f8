/*
 * A weak supporter with life 10. Once per 90 frames, at a random phase, it fires a single ball
 * aimed roughly at the player. The shot is skipped when the player is closer than SUPPRESS_RANGE
 * or the enemy is below SUPPRESS_POS. On death it leaves a silver dust coin emitter.
 */
using UnityEngine;

public class Enemy14SmallSupporter : EnemyX1SmallSupporter {
	protected const int ENEMY_LIFE = 10;
	
	protected int bulletIntervalMod;
	protected int BULLET_INTERVAL = 90;
	
    public Enemy14SmallSupporter()
    {
    }
    
	// 初期化　
    protected void Start()
    {
		base.Start();
		// ここから　初期化　処理
		enemyRemainLife = ENEMY_LIFE;
		// The phase from 0 to 89 picks the one frame in each 90-frame window on which a shot is
		// attempted.
		bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);
    }
    
    // 独自の弾生成処理
    protected override void ShootBullet()
	{
		// 特定間隔で弾を生成
		if(stgFrameCount % BULLET_INTERVAL == bulletIntervalMod) {
			
			// プレイヤーによる　弾 抑制範囲
			float distance = SaitamaUtil.getDistaneFromPlayer(transform.position);
			// A suppressed frame is lost: no shot is attempted again until the next matching frame
			// 90 frames later.
			if(SUPPRESS_RANGE > distance) { return; }

			// 画面下部には放出しない
			if(transform.position.y < SUPPRESS_POS) { return; }
			
			// 自機を捉える方向
			float angle = SaitamaUtil.getAngle(transform.position);
			
			// ばらつき
			angle += (float)(rnd.NextDouble() * 20.0f  -  10.0f);

			// 銃弾生成
			GameObject bullet01 = SaitamaUtil.GetEnemyBullet();
			
			// 銃弾生成位置
			bullet01.transform.position = transform.position;
			bullet01.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet01.GetComponent<EnemyBullet>().hitDepth = 0.12f;
			bullet01.GetComponent<EnemyBullet>().bulletAngle = angle;
			bullet01.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
			bullet01.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SOCCER);
		}
	}
	
    //  自分を破棄する
	protected override void DestroyMySelf() {
		
		// コインエミッタを生成（もはや後処理には間に合わない）
		GameObject emitter = Instantiate(fadeawayEnemyDust);
		
		// 生成座標をセットする
		emitter.transform.position = transform.position;
		// The coin range for this enemy runs from 1.0 to 5.0.
		emitter.GetComponent<FadeawayEnemy>().coinCountBase = 1;  // コイン放出数　基準値
		emitter.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
		emitter.GetComponent<FadeawayEnemy>().coinRangeMax = 5.0f;
		emitter.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		
		// 自爆効果音
		GameManagerSe.soundPoyo();
		
		// 自分を破棄する
		Destroy(this.gameObject);
	}
}
