/*
 * A 100-hit-point cannon that fires three quick spreads at the end of each BULLET_INTERVAL-count
 * cycle, aimed along its bulletAngle, while it is inside the camera and between the suppress
 * limits. Each spread is a little faster than the last. ShootBullet counts calls and keeps isShoot
 * true across the firing window. ShootBulletCore places the bullets at two muzzle points. On death
 * the cannon leaves a shadow effect with gold coins.
 */
using UnityEngine;

public class Enemy23SmallTakasakiCannonYellowA : EnemyX3SmallTakasakiCannonYellowA
{
	protected const int ENEMY_LIFE = 100;

	protected void Start ()
	{
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void ShootBullet ()
	{
		// 中止判定
		if (!CheckCameraInside ()) {
			return;
		}
		if (this.transform.position.y > SUPPRESS_POS_TOP) {
			return;
		}
		if (this.transform.position.y < SUPPRESS_POS_BOTTOM) {
			return;
		}
		//
		bulletCounter++;
		// Shots come at counts BULLET_INTERVAL-10, BULLET_INTERVAL-5 and BULLET_INTERVAL, at
		// speeds 0.07, 0.075 and 0.08. isShoot is true from the first shot until the last.
		if (bulletCounter == BULLET_INTERVAL - 10) {
			isShoot = true;
			float distance = SaitamaUtil.getDistaneFromPlayer (this.transform.position);
			// The shot and its sound are skipped when the player is within SUPPRESS_RANGE. The
			// count still advances, so the cycle keeps its timing.
			if (distance > SUPPRESS_RANGE) {
				ShootBulletCore (0.07f);
				GameManagerSe.soundShortBomb ();
			}
		}
		if (bulletCounter == BULLET_INTERVAL - 5) {
			float distance = SaitamaUtil.getDistaneFromPlayer (this.transform.position);
			if (distance > SUPPRESS_RANGE) {
				ShootBulletCore (0.075f);
				GameManagerSe.soundShortBomb ();
			}
		}
		if (bulletCounter == BULLET_INTERVAL) {
			isShoot = false;
			float distance = SaitamaUtil.getDistaneFromPlayer (this.transform.position);
			if (distance > SUPPRESS_RANGE) {
				ShootBulletCore (0.08f);
				GameManagerSe.soundShortBomb ();
			}
		}
		// The counter resets after the last shot, so the next cycle counts from 1 on the following
		// call.
		if (bulletCounter == BULLET_INTERVAL) {
			bulletCounter = 0;
		}
	}

	/// <summary>
	/// Each muzzle point lies CANNON_LENGTH from the center, 16 degrees to either side of
	/// bulletAngle, with the degrees converted using an approximate pi. For bulletAngle 270 the
	/// right point sits at 286 degrees and the left at 254. Each muzzle fires one bullet straight
	/// along bulletAngle and one turned 15 degrees outward, so four bullets in all.
	/// </summary>
	protected void ShootBulletCore (float speed)
	{
		// bullet position
		Vector3 bulletPosRight = new Vector3 (CANNON_LENGTH * Mathf.Cos ((bulletAngle + 16) * 3.1415926f / 180f), 
			                        CANNON_LENGTH * Mathf.Sin ((bulletAngle + 16) * 3.1415926f / 180f), 0f);
		Vector3 bulletPosLeft = new Vector3 (CANNON_LENGTH * Mathf.Cos ((bulletAngle - 16) * 3.1415926f / 180f), 
			                       CANNON_LENGTH * Mathf.Sin ((bulletAngle - 16) * 3.1415926f / 180f), 0f);
		// right up
		GameObject instObj = SaitamaUtil.GetEnemyBullet (); 
		instObj.transform.position = this.transform.position + bulletPosRight;
		instObj.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		instObj.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
		instObj.GetComponent<EnemyBullet> ().bulletAngle = bulletAngle;
		instObj.GetComponent<EnemyBullet> ().verocityScalar = speed;
		instObj.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
		//
		instObj = SaitamaUtil.GetEnemyBullet (); 
		instObj.transform.position = this.transform.position + bulletPosRight;
		instObj.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		instObj.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
		instObj.GetComponent<EnemyBullet> ().bulletAngle = bulletAngle + 15f;
		instObj.GetComponent<EnemyBullet> ().verocityScalar = speed;
		instObj.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
		// left up
		instObj = SaitamaUtil.GetEnemyBullet (); 
		instObj.transform.position = this.transform.position + bulletPosLeft;
		instObj.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		instObj.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
		instObj.GetComponent<EnemyBullet> ().bulletAngle = bulletAngle;
		instObj.GetComponent<EnemyBullet> ().verocityScalar = speed;
		instObj.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
		//
		instObj = SaitamaUtil.GetEnemyBullet (); 
		instObj.transform.position = this.transform.position + bulletPosLeft;
		instObj.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		instObj.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
		instObj.GetComponent<EnemyBullet> ().bulletAngle = bulletAngle - 15f;
		instObj.GetComponent<EnemyBullet> ().verocityScalar = speed;
		instObj.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
	}

	protected override void DestroyMySelf ()
	{
		// shadow スプライト
		GameObject instObj = Object.Instantiate (fadeawayEnemyGround);
		instObj.transform.position = this.transform.position + Vector3.down * 1f;
		instObj.transform.parent = this.transform.parent;
		instObj.GetComponent<FadeawayEnemy> ().revengeMax = 5;
		instObj.GetComponent<FadeawayEnemy> ().revengeInterval = 5;
		instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}
}
