/*
 * Fires pairs of blue laser bullets that run crosswise to the movement axis. A counter drives a
 * repeating cycle: four volleys come at its start, then it stays quiet until the counter wraps.
 */
using UnityEngine;

public class Enemy14SmallHomoBit : EnemyX4SmallHomoBit {

	const float VEROCITY = 0.05f;

	// 小魔弾用 カウンタ
	int bulletCounter = 0;
	
    public Enemy14SmallHomoBit()
    {
    }

    // 独自の弾生成処理
    protected override void ShootBullet()
	{
		// The test passes only when the counter is 0, 3, 6 or 9, so each cycle opens with four
		// volleys spaced three calls apart.
		if(bulletCounter <= 9 && bulletCounter % 3 == 0) {

			// 進行方向縦向きの場合	
			switch(moveDirection) {
				
				// Any moveDirection value other than these four cases matches no case and fires
				// nothing on that call.
				case MOVE_DIRECTION.MOVE_UP:
				case MOVE_DIRECTION.MOVE_DOWN:
					ShootBulletUnit(0, VEROCITY);
					ShootBulletUnit(180, VEROCITY);
					break;

				case MOVE_DIRECTION.MOVE_RIGHT:
				case MOVE_DIRECTION.MOVE_LEFT:
					ShootBulletUnit(90, VEROCITY);
					ShootBulletUnit(270, VEROCITY);
					break;
			}
		}
		
		bulletCounter++;
		// The counter runs 0 to 30 and is reset when it reaches 31, so one cycle spans 31 calls of
		// ShootBullet.
		if(bulletCounter > 30) {
			bulletCounter = 0;
		}
	}
	
    // 銃弾生成 処理 共通部分
	void ShootBulletUnit(float angle, float verocity) {
		
		// 銃弾生成
		GameObject bullet = SaitamaUtil.GetEnemyBullet();
		bullet.transform.position = transform.position;
		bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
		bullet.GetComponent<EnemyBullet>().bulletAngle = angle;
		bullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
		bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
	}
}
