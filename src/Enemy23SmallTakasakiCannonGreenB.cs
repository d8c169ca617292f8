/*
 * A cannon with 9999 hit points that fires paired spirals of large blue bullets from two muzzle
 * points while its y lies between the suppress limits. Shot timing and rotation come from
 * stgFrameCount, not from a counter of its own.
 */
using UnityEngine;

public class Enemy23SmallTakasakiCannonGreenB : EnemyX3SmallTakasakiCannonGreenB
{
	protected const int ENEMY_LIFE = 9999;

	protected void Start ()
	{
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void ShootBullet ()
	{
		// 中止判定
		if (this.transform.position.y > SUPPRESS_POS_TOP) {
			return;
		}
		if (this.transform.position.y < SUPPRESS_POS_BOTTOM) {
			return;
		}
		// Volleys fire when stgFrameCount mod 30 is 0, 3, 6, 9 or 12, which gives five volleys in
		// each 30 frames.
		if ((stgFrameCount % 3) == 0 && (stgFrameCount % 30) <= 12) {
			// The loop runs only for -30 and 60, so each muzzle fires two bullets 90 degrees apart
			// per volley.
			for (int angle = -30; angle <= 60; angle += 90) {
				// 右方
				GameObject instObj = SaitamaUtil.GetEnemyBullet (); 
				instObj.transform.position = this.transform.position + POS_RIGHT;
				instObj.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				instObj.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				instObj.GetComponent<EnemyBullet> ().bulletAngle = 270f + stgFrameCount * 0.8f + angle;
				instObj.GetComponent<EnemyBullet> ().verocityScalar = 0.04f;
				instObj.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
				// 左方
				instObj = SaitamaUtil.GetEnemyBullet (); 
				instObj.transform.position = this.transform.position + POS_LEFT;
				instObj.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				instObj.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				instObj.GetComponent<EnemyBullet> ().bulletAngle = 270f - stgFrameCount * 0.8f - angle;
				instObj.GetComponent<EnemyBullet> ().verocityScalar = 0.04f;
				instObj.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
			}
		}
	}
}
