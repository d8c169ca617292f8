/*
 * Every twenty frames, at phase 10, fires one accelerating blue bullet in a random direction from
 * the enemy's own position.
 */
using UnityEngine;

public class Enemy14SmallHomoBullet : EnemyX4SmallHomoBullet {

    public Enemy14SmallHomoBullet()
    {
    }
	
    // 独自の弾生成処理
    protected override void ShootBullet()
	{
		if(stgFrameCount % 20 == 10) {
			
			// 銃弾生成		
			GameObject bullet = SaitamaUtil.GetEnemyBullet();
			
			// 銃弾生成位置
			bullet.transform.position = transform.position;
			bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
			bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
			bullet.GetComponent<EnemyBullet>().bulletAngle = Random.Range(0f, 360f);
			bullet.GetComponent<EnemyBullet>().verocityScalar = 0.02f;
			// The stop frame shrinks as the enemy ages. A bullet fired at frame 10 gets 170 and
			// one fired at frame 50 gets 130, so later bullets get a smaller value.
			bullet.GetComponent<EnemyBullet>().frameBulletStop = 180 - stgFrameCount;
			bullet.GetComponent<EnemyBullet>().frameBulletAccel = 180;
			bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
			
		}
	}
}
