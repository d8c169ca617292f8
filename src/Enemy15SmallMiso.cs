/*
 * Gives the small miso enemy 400 life and a rotating four-way pattern whose spin follows
 * shootDirection. ShootBullet routes to ShootRight or ShootLeft, and both call the two bullet
 * builders with angles computed from the stage frame counter. Blue circles sweep smoothly, while
 * red lasers turn in coarse steps. Destruction spans ten calls tracked by destroyCounter: bullets
 * are cleared first, coin effects follow, and the object is removed on the tenth call.
 */
using UnityEngine;

public class Enemy15SmallMiso : EnemyX5SmallMiso {

	protected const int ENEMY_LIFE = 400;

	protected int destroyCounter = 0;

	// Use this for initialization
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void ShootBullet () {
		// Any other direction fires nothing.
		switch (shootDirection) {
		case SHOOT_DIRECTION.RIGHT:
			ShootRight ();
			break;
		case SHOOT_DIRECTION.LEFT:
			ShootLeft ();
			break;
		}
	}
		
	protected void ShootRight () {
		// Blue bursts come on even frames whose remainder mod 15 is below 8, four per 15 frames
		// (0, 2, 4, 6, then 16, 18, 20, 22). Each burst is four bullets 90 apart, turned by 3.03
		// per frame.
		if ((stgFrameCount % 15) < 8 && stgFrameCount % 2 == 0) {
			for (int angle = 0; angle < 360; angle += 90) {
				ShootBlueBullet (stgFrameCount * 3.03f + angle);
			}
		}

		if (stgFrameCount % 4 == 1) {
			// Integer division holds the red base for 12 frames and then steps it by 8: frame 25
			// gives 25/12 = 2, so a base of 16.
			int mod = (stgFrameCount / 12) * 8;

			for (int angle = 0; angle < 360; angle += 90) {
				ShootBlueRed (mod + angle);
			}
		}
	}

	protected void ShootLeft () {
		if ((stgFrameCount % 15) < 8 && stgFrameCount % 2 == 0) {
			for (int angle = 0; angle < 360; angle += 90) {
				ShootBlueBullet (- stgFrameCount * 3.03f + angle);
			}
		}

		if (stgFrameCount % 4 == 1) {
			// The minus sign applies before the division, and C# integer division truncates toward
			// zero. Frame 25 therefore gives -2 and a base of -16, mirroring ShootRight.
			int mod = (- stgFrameCount / 12) * 8;

			for (int angle = 0; angle < 360; angle += 90) {
				ShootBlueRed (mod + angle);
			}
		}
	}
		
	protected void ShootBlueBullet (float angle) {
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
		enemyBullet.transform.position = transform.position;
		enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
		enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angle;
		enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.04f;
		enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
	}

	protected void ShootBlueRed (float angle) {
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
		enemyBullet.transform.position = transform.position;
		enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
		enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angle;
		enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.06f;
		enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);
	}

	protected override void DestroyMySelf () {
		// Step 0 calls deleteAllEnemyBullet before any effect is spawned.
		if (destroyCounter == 0) {
			deleteAllEnemyBullet ();
		}

		if (destroyCounter == 1) {
			GameManagerSe.soundPoyo ();
			GameObject effect = Instantiate (fadeawayEnemyDust);
			effect.transform.position = transform.position + Vector3.down * 0.5f + Vector3.right * 1f;
			effect.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
			effect.GetComponent<FadeawayEnemy> ().coinRangeMin = 1.5f;
			effect.GetComponent<FadeawayEnemy> ().coinRangeMax = 5f;
			effect.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			effect = Instantiate (fadeawayEnemyDust);
			effect.transform.position = transform.position + Vector3.down * 0.5f + Vector3.left * 1f;
			effect.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
			effect.GetComponent<FadeawayEnemy> ().coinRangeMin = 1.5f;
			effect.GetComponent<FadeawayEnemy> ().coinRangeMax = 5f;
			effect.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		}

		if (destroyCounter == 8) {
			GameManagerSe.soundPoyo ();
			GameObject effect = Instantiate (fadeawayEnemyGround);
			effect.transform.position = transform.position;
			// Parenting the ground effect to the background manager's transform makes it follow
			// that transform.
			effect.transform.parent = BackGroundManager.instance.transform;
			effect.GetComponent<FadeawayEnemy> ().coinCountBase = 4;
			effect.GetComponent<FadeawayEnemy> ().coinRangeMin = 1.5f;
			effect.GetComponent<FadeawayEnemy> ().coinRangeMax = 5f;
			effect.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		}

		// Destroyed on the tenth call (step 9), one step after the ground effect appears.
		if (destroyCounter == 9) {
			Destroy (gameObject);
		}

		destroyCounter++;
	}
}
