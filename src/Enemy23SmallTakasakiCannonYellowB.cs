/*
 * A 30-hit-point cannon that fires a dense ring every BULLET_INTERVAL counted calls while it is
 * visible and between the suppress limits. On death it leaves a gold-coin shadow effect and clears
 * all enemy bullets.
 */
using UnityEngine;

public class Enemy23SmallTakasakiCannonYellowB : EnemyX3SmallTakasakiCannonYellowB
{
	protected const int ENEMY_LIFE = 30;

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
		// The counter advances only while firing is allowed. Time spent off-camera or outside the
		// limits delays the next ring instead of skipping it.
		if (bulletCounter == BULLET_INTERVAL) {
			ShootBulletCore ();
			bulletCounter = 0;
		}
	}

	protected void ShootBulletCore ()
	{
		// Twelve directions 30 degrees apart, each with bullets at -3, 0 and +3 degrees, give 36
		// bullets per ring.
		for (int angle = 0; angle < 360; angle += 30) {
			for (int mod = -3; mod <= 3; mod += 3) {
				GameObject instObj = SaitamaUtil.GetEnemyBullet (); 
				instObj.transform.position = this.transform.position;
				instObj.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				instObj.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				instObj.GetComponent<EnemyBullet> ().bulletAngle = angle + mod;
				instObj.GetComponent<EnemyBullet> ().verocityScalar = 0.06f;
				instObj.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
	}

	protected override void DestroyMySelf ()
	{
		// shadow スプライト
		GameObject instObj = Object.Instantiate (fadeawayEnemyGround);
		instObj.transform.position = this.transform.position;
		instObj.transform.parent = this.transform.parent;
		instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		deleteAllEnemyBullet ();
		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}
}
