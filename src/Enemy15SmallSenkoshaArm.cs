/*
 * Gives the small senkosha arm 50 life and four attack patterns. All four share bulletCounter,
 * advance it once per call and wrap it at their own cycle length: 120, 110, 60 and 60. Every shot
 * starts from posShoot, a point 0.8 units out along the arm's z rotation, rather than from the
 * arm's own position. On death, a sky effect with gold coins appears at that same point and the
 * object is removed in one call.
 */
using UnityEngine;

public class Enemy15SmallSenkoshaArm : EnemyX5SmallSenkoshaArm {

	protected const int ENEMY_LIFE = 50;

	/// <summary>
	/// Shared by all four patterns. A value left above a pattern's limit resets to 0 after one
	/// call: a count of 100 from the orange pattern becomes 101 and then 0 in either drill pattern.
	/// </summary>
	protected int bulletCounter;
	protected Vector3 posShoot;
	protected float angleAim;

	// Use this for initialization
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void ShootBulletPalletOrange () {
		// One huge accelerating bullet per 120-call cycle, on count 0.
		if (bulletCounter == 0) {
			// The offset is the direction (cos z, sin z) scaled by 0.8; at z = 90 it is (0, 0.8).
			posShoot = transform.position + new Vector3 (Mathf.Cos (transform.eulerAngles.z * Mathf.Deg2Rad), Mathf.Sin (transform.eulerAngles.z * Mathf.Deg2Rad), 0f) * 0.8f;
			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
			enemyBullet.transform.position = posShoot;
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.HUGE;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 1.2f;
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = SaitamaUtil.getAngle (posShoot);
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.06f;
			enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = 0;
			enemyBullet.GetComponent<EnemyBullet> ().frameBulletAccel = 60;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.HUGE_SAITAME);
		}

		bulletCounter++;
		if (bulletCounter >= 120) {
			bulletCounter = 0;
		}
	}

	protected override void ShootBulletPalletRed () {
		// Counts 0, 10, 20 and 30 fire four rings of twelve bullets spaced 30 apart. The rest of
		// the 110-call cycle is quiet.
		if (bulletCounter % 10 == 0 && bulletCounter < 40) {
			posShoot = transform.position + new Vector3 (Mathf.Cos (transform.eulerAngles.z * Mathf.Deg2Rad), Mathf.Sin (transform.eulerAngles.z * Mathf.Deg2Rad), 0f) * 0.8f;

			for (int i = 0; i < 360; i += 30) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = posShoot;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.FUWARI;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = i;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.05f;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalarNew = 0.05f;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = 20;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
			}



		}

		bulletCounter++;
		if (bulletCounter >= 110) {
			bulletCounter = 0;
		}
	}

	protected override void ShootBulletDrillBlue () {
		// Counts 0, 2, 4, 6 and 8 fire five bursts of three needles 120 apart, starting at the
		// arm's own z angle. The pattern then rests until the count wraps at 60.
		if (bulletCounter <= 8 && bulletCounter % 2 == 0) {
			posShoot = transform.position + new Vector3 (Mathf.Cos (transform.eulerAngles.z * Mathf.Deg2Rad), Mathf.Sin (transform.eulerAngles.z * Mathf.Deg2Rad), 0f) * 0.8f;

			float angle = transform.eulerAngles.z;
			for (int i = 0; i < 360; i += 120) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = posShoot;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angle + i;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.05f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.NEEDLE_BLUE);
			}

		}

		bulletCounter++;
		if (bulletCounter >= 60) {
			bulletCounter = 0;
		}
	}

	protected override void ShootBulletDrillRed () {
		// Origin and aim are fixed at count 0, so all five volleys of a cycle come from the same
		// point and direction even if the arm turns. Entering this pattern at a nonzero count
		// reuses whatever values were stored last.
		if (bulletCounter == 0) {
			posShoot = transform.position + new Vector3 (Mathf.Cos (transform.eulerAngles.z * Mathf.Deg2Rad), Mathf.Sin (transform.eulerAngles.z * Mathf.Deg2Rad), 0f) * 0.8f;
			angleAim = SaitamaUtil.getAngle (posShoot);
		}

		// Volleys fire on counts 1, 5, 9, 13 and 17, each with five lasers at -70 to 70 in steps
		// of 35.
		if (bulletCounter % 4 == 1 && bulletCounter <= 17) {
			for (int i = -70; i <= 70; i += 35) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = posShoot;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angleAim + i;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.06f;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletAccel = 30;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = 0;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);


			}
		}

		bulletCounter++;
		if (bulletCounter >= 60) {
			bulletCounter = 0;
		}
	}

	protected override void DestroyMySelf () {
		// Recomputed here so the effect appears at the current muzzle point, not wherever the last
		// shot left posShoot.
		posShoot = transform.position + new Vector3 (Mathf.Cos (transform.eulerAngles.z * Mathf.Deg2Rad), Mathf.Sin (transform.eulerAngles.z * Mathf.Deg2Rad), 0f) * 0.8f;

		GameObject effect = Instantiate (fadeawayEnemySky);
		effect.transform.position = posShoot;
		effect.GetComponent<FadeawayEnemy> ().coinCountBase = 4;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		effect.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		GameManagerSe.soundPoyo ();

		Destroy (this.gameObject);
	}

}
