/*
 * Defines a tougher small enemy whose attack depends on the stage frame counter. From frame 80 to
 * 150 it fires alternating laser fans from two side muzzles, and from frame 360 on it fires blue
 * five-way and four-way spreads from its centre. ShootBullet picks the phase, and the two helpers
 * build each bullet from an object returned by SaitamaUtil.GetEnemyBullet. When the enemy is
 * killed, DestoryMySelf runs as a sequence over many calls, driven by destroyCounter: it fades
 * three sprites, releases coin effects at set steps and removes the object at step 20.
 */
using UnityEngine;

public class Enemy15SmallJumangokuB : EnemyX5SmallJumangokuB {

	/// <summary>
	/// Life written into enemyRemainLife by Start, before base.Start runs.
	/// </summary>
	const int ENEMY_LIFE = 170;

	/// <summary>
	/// Aim angles for the two muzzles, taken once at frame 80 and reused by every laser volley, so
	/// the fans do not re-aim while firing.
	/// </summary>
	protected float angleRight;
	protected float angleLeft;

	/// <summary>
	/// Muzzle offsets from the enemy's position: 0.8 right or left, and 0.8 down.
	/// </summary>
	protected Vector3 POS_SHOOT_RIGHT = new Vector3 (0.8f, -0.8f, 0f);
	protected Vector3 POS_SHOOT_LEFT = new Vector3 (-0.8f, -0.8f, 0f);


	protected void Start () {
		enemyRemainLife = ENEMY_LIFE;

		base.Start ();	
	}

	protected override void ShootBullet () {
		// Frames 125 to 150 still enter ShootBulletStraight but match none of its firing
		// conditions, so the lasers end at frames 121 and 122.
		if (80 <= stgFrameCount && stgFrameCount <= 150) {
			ShootBulletStraight ();
		}

		// There is no upper bound, so the spread phase lasts as long as ShootBullet keeps being
		// called.
		if (360 <= stgFrameCount) {
			ShootBulletWay ();
		}
	}

	protected void ShootBulletStraight () {
		if (stgFrameCount == 80) {
			angleRight = SaitamaUtil.getAngle (transform.position + POS_SHOOT_RIGHT);
			angleLeft = SaitamaUtil.getAngle (transform.position + POS_SHOOT_LEFT);
		}

		// Right volleys fire on frames 81, 86, ... 121, nine volleys in all. The left muzzle below
		// fires one frame later, on 82, 87, ... 122, so the two sides alternate. Only the right
		// volley plays the sound.
		if (81 <= stgFrameCount && stgFrameCount < 125 && stgFrameCount % 5 == 1) {
			GameManagerSe.soundShortBomb ();

			// Four bullets at offsets -45, -15, 15 and 45 from the cached aim.
			for (int i = -45; i <= 45; i += 30) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = transform.position + POS_SHOOT_RIGHT;

				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angleRight + i;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.07f;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = 0;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletAccel = 30;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);
			}
		}

		if (81 <= stgFrameCount && stgFrameCount < 125 && stgFrameCount % 5 == 2) {
			for (int i = -45; i <= 45; i += 30) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = transform.position + POS_SHOOT_LEFT;

				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angleLeft + i;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.07f;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = 0;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletAccel = 30;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);
			}
		}

	}

	protected void ShootBulletWay () {
		// Every 90 frames a five-bullet spread fires at -60 to 60 in steps of 30, and 45 frames
		// later a four-bullet spread fires at -45 to 45, so their gaps interleave. The phase
		// starts at frame 360, a multiple of 90, so the first spread has five bullets.
		if (stgFrameCount % 90 == 0) {
			// Aim is taken afresh for each spread, unlike in the laser phase.
			float angle = SaitamaUtil.getAngle (transform.position);

			for (int i = -60; i <= 60; i += 30) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = transform.position;

				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angle + i;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.04f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
			}
		}

		if (stgFrameCount % 90 == 45) {
			float angle = SaitamaUtil.getAngle (transform.position);

			for (int i = -45; i <= 45; i += 30) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = transform.position;

				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angle + i;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.04f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
			}
		}
	}

	protected override void DestoryMySelf() {
		// Alpha falls linearly with the counter: 1 at step 0, 0.5 at step 10 and 0 at step 20.
		float alphaValue = 1f - destroyCounter / 20f;
		sprite01.color = new Color (1f, 1f, 1f, alphaValue);
		sprite02.color = new Color (1f, 1f, 1f, alphaValue);
		sprite03.color = new Color (1f, 1f, 1f, alphaValue);

		// Step 0 removes the object referenced by gameObjectSkyHit.
		if (destroyCounter == 0) {
			Destroy (gameObjectSkyHit.gameObject);
		}

		// Steps 1 and 4 leave dust effects half a unit left and then half a unit right, each with
		// a silver coin base of 1. Step 10 adds a sky effect at the centre with a base of 2.
		if (destroyCounter == 1) {
			GameObject fadeaway = Instantiate (fadeawayEnemyDust);
			fadeaway.transform.position = transform.position + Vector3.right * -0.5f;
			fadeaway.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
			fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMin = 2f;
			fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			fadeaway.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}

		if (destroyCounter == 4) {
			GameObject fadeaway = Instantiate (fadeawayEnemyDust);
			fadeaway.transform.position = transform.position + Vector3.right * 0.5f;
			fadeaway.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
			fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMin = 2f;
			fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			fadeaway.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}

		if (destroyCounter == 10) {
			GameObject fadeaway = Instantiate (fadeawayEnemySky);
			fadeaway.transform.position = transform.position;
			fadeaway.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
			fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMin = 2f;
			fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			fadeaway.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}

		// The object is destroyed on the 21st call (step 20), when the sprites have reached zero
		// alpha.
		if (destroyCounter >= 20) {
			Destroy (gameObject);
		}

		destroyCounter++;
	}

}
