/*
 * A walker with life 30. Its bullet counter cycles over 120 calls and fires twice per cycle, at a
 * random phase picked in Start. Each volley sends two red bullets, from the right and left
 * muzzles, along one shared aim with small scatter. On death it leaves a silver coin emitter.
 */
using UnityEngine;

public class Enemy14SmallKobatonFemale : EnemyX4SmallKobatonFemale {
	protected const int ENEMY_LIFE = 30;
	
	protected int bulletCounter;
	protected float aimAngle;
	protected int bulletIntervalMod;
	protected int BULLET_INTERVAL = 30;
    
    public Enemy14SmallKobatonFemale()
    {
    }
    
	// 初期化　
    protected void Start()
    {
		// base.Start runs first here, so the life value and the random phase are assigned after
		// the base initialisation.
		base.Start();
		// ここから　初期化　処理
		enemyRemainLife = ENEMY_LIFE;
		// The phase from 0 to 29 picks which counter value triggers firing, so instances spawned
		// separately may fire at different times.
		bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);
    }
    
    // 独自の弾生成処理
    protected override void ShootBullet()
	{
		
		// With an interval of 30 and the counter capped below 60, the test matches twice. For a
		// phase of 7 it fires at counter 7 and 37, and not again until the counter wraps.
		if(bulletCounter % BULLET_INTERVAL == bulletIntervalMod && bulletCounter < 60) {
			
			// 自機を捉える方向
			aimAngle = SaitamaUtil.getAngle(transform.position) + (float)rnd.NextDouble() * 20.0f - 10.0f;

			// 銃弾生成
			GameObject bullet01 = SaitamaUtil.GetEnemyBullet();
			
			// 銃弾生成位置
			bullet01.transform.position = transformShootRight.position;
			bullet01.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet01.GetComponent<EnemyBullet>().hitDepth = 0.12f;
			bullet01.GetComponent<EnemyBullet>().bulletAngle = aimAngle;
			bullet01.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
			bullet01.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
			
			GameObject bullet02 = SaitamaUtil.GetEnemyBullet();
			
			// 銃弾生成位置
			bullet02.transform.position = transformShootLeft.position;
			bullet02.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet02.GetComponent<EnemyBullet>().hitDepth = 0.12f;
			bullet02.GetComponent<EnemyBullet>().bulletAngle = aimAngle;
			bullet02.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
			bullet02.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
			
		}
		
		// カウンタをインクリメント
		bulletCounter++;
		// The counter runs 0 to 119 and wraps, so each 120-call cycle holds two firing calls
		// followed by a quiet stretch.
		if(bulletCounter >= 120) {
			bulletCounter = 0;
		}
	}
	
    //  自分を破棄する
	protected override void DestroyMySelf() {
		
		// コインエミッタを生成（もはや後処理には間に合わない）
		GameObject emitter = Instantiate(fadeawayEnemyDust);
		
		// 生成座標をセットする
		emitter.transform.position = transform.position;
		emitter.GetComponent<FadeawayEnemy>().coinCountBase = 2;  // コイン放出数　基準値
		emitter.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
		emitter.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
		emitter.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		
		// 自爆効果音
		GameManagerSe.soundPoyo();
		
		// 自分を破棄する
		Destroy(this.gameObject);
	}
}
