/*
 * A weak variant with life 2 and score 0. In the first frames of its life it fires two blue lasers
 * on alternate frames from posShoot1 and posShoot2, opening them out as a mirrored fan around
 * moveAngle.
 */
using UnityEngine;

public class Enemy14SmallHomoBlue : EnemyX4SmallHomoBlue {
	protected const int ENEMY_LIFE = 2;
	protected const int ROW_SCORE = 0;
	
    public Enemy14SmallHomoBlue()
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
		// A volley comes on each even stgFrameCount from 0 to 40, and none after that.
		if(stgFrameCount <= 40 && stgFrameCount % 2 == 0) {
			
			// 銃弾生成01		
			GameObject bullet01 = SaitamaUtil.GetEnemyBullet();
			bullet01.transform.position = transform.position + posShoot1;
			bullet01.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet01.GetComponent<EnemyBullet>().hitDepth = 0.12f;
			// The spread grows by 0.8 degrees per volley. At frame 10 this bullet goes at
			// moveAngle + 6 and bullet02 at moveAngle − 6, so the two fan out symmetrically.
			bullet01.GetComponent<EnemyBullet>().bulletAngle = moveAngle + 2 + stgFrameCount * 0.400f;
			bullet01.GetComponent<EnemyBullet>().verocityScalar = 0.0375f;
			bullet01.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
			
			// 銃弾生成02		
			GameObject bullet02 = SaitamaUtil.GetEnemyBullet();
			bullet02.transform.position = transform.position + posShoot2;
			bullet02.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet02.GetComponent<EnemyBullet>().hitDepth = 0.12f;
			bullet02.GetComponent<EnemyBullet>().bulletAngle = moveAngle - 2 - stgFrameCount * 0.400f;
			bullet02.GetComponent<EnemyBullet>().verocityScalar = 0.0375f;
			bullet02.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
		}
	}
}
