/*
 * Fires the same paired red bullets as the female variant, from right and left muzzles along one
 * scattered aim. Firing is gated by stgFrameCount: it happens only in the second half of each
 * 120-frame window, at a random phase. On death it leaves a silver coin emitter.
 */
using UnityEngine;

public class Enemy14SmallKobatonMale : EnemyX4SmallKobatonMale {
	protected const int ENEMY_LIFE = 30;
	
	protected int bulletIntervalMod;
	/// <summary>
	/// This starting value is replaced by a fresh aim before every shot, so it is never used for a
	/// bullet.
	/// </summary>
	protected float aimAngle = 270;
	protected int BULLET_INTERVAL = 30;
    
    public Enemy14SmallKobatonMale()
    {
    }
    
	// 初期化　
    protected void Start()
    {
		base.Start();
		// ここから　初期化　処理
		enemyRemainLife = ENEMY_LIFE;
		// The phase from 0 to 29 is chosen once, after base.Start, and fixes which frames within
		// the window fire.
		bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);
    }
    
    // 独自の弾生成処理
    protected override void ShootBullet()
	{
		// 120フレームに一度弾の生成
		if(stgFrameCount % 120 < 60) return;

		// 発射頻度調整
		if(stgFrameCount % BULLET_INTERVAL != bulletIntervalMod) return;
		
		// 自機を捉える方向
		aimAngle = SaitamaUtil.getAngle(transform.position) + (float)(rnd.NextDouble() * 20.0f - 10.0f);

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
