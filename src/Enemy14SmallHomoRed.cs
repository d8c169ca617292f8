/*
 * A weak variant with life 2 and score 0. It fires two red lasers every even frame from posShoot1
 * and posShoot2, with angles sweeping in opposite directions around moveAngle.
 */
using UnityEngine;

public class Enemy14SmallHomoRed : EnemyX4SmallHomoRed {
	protected const int ENEMY_LIFE = 2;
	protected const int ROW_SCORE = 0;
	
    public Enemy14SmallHomoRed()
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
		// Fires on every even frame for as long as the enemy lives, with no upper frame limit.
		if(stgFrameCount % 2 == 0) {
			
			// 銃弾生成01		
			GameObject bullet01 = SaitamaUtil.GetEnemyBullet();
			bullet01.transform.position = transform.position + posShoot1;
			bullet01.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet01.GetComponent<EnemyBullet>().hitDepth = 0.12f;
			// Each frame adds 6 degrees. At frame 10 this bullet goes at moveAngle + 60 and
			// bullet02 at moveAngle − 60, so the two paths rotate in opposite directions.
			bullet01.GetComponent<EnemyBullet>().bulletAngle = moveAngle  + stgFrameCount * 6.00f;
			bullet01.GetComponent<EnemyBullet>().verocityScalar = 0.0375f;
			bullet01.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
			
			// 銃弾生成02		
			GameObject bullet02 = SaitamaUtil.GetEnemyBullet();
			bullet02.transform.position = transform.position + posShoot2;
			bullet02.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet02.GetComponent<EnemyBullet>().hitDepth = 0.12f;
			bullet02.GetComponent<EnemyBullet>().bulletAngle = moveAngle  - stgFrameCount * 6.00f;
			bullet02.GetComponent<EnemyBullet>().verocityScalar = 0.0375f;
			bullet02.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
		}
	}
}
