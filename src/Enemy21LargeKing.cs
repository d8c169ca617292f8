/*
 * Drives a large boss enemy with two wings and four bullet patterns. Start loads the wing prefab,
 * and GenerateWing places two copies of it under the boss: the right copy is turned 180° about Y
 * to mirror the left. Each AttackWaveN is expected to run once per frame and advances its own
 * counter. From that counter it decides when to fire and how to aim. Every bullet is taken from
 * SaitamaUtil.GetEnemyBullet and set up through EnemyBullet fields. Wave 2 fires from the wings'
 * shoot points, and the other waves fire from the boss position. ResetAllCounter clears the wave 1
 * to 3 state.
 */
using System;
using UnityEngine;

public class Enemy21LargeKing : EnemyX1LargeKing {

	/// <summary>
	/// Wave 1 state: wave1Counter is the frame within a 60-frame cycle, wave1Angle is the aim taken
	/// at frame 0 of each cycle, and wave1Loop counts finished cycles.
	/// </summary>
	int wave1Counter;
	float wave1Angle;
	int wave1Loop;

	/// <summary>
	/// Wave 2 has no cycle, because wave2Counter grows without bound and sets both bullet speed and
	/// sweep angle; the constants give the start speed, the speed gained per frame and the top of
	/// the angle sweep.
	/// </summary>
	int wave2Counter;
	const float WAVE2_BULLET_VEROCITY_INIT = 0.05f;
	const float WAVE2_BULLET_VEROCITY_ADD = 0.000050f;
	const float WAVE2_BULLET_MAX_ANGLE = 280f;

	/// <summary>
	/// Wave 3 state: a 60-frame counter, a count of finished cycles, and a random base angle and
	/// spin sign that are rolled again each time the counter is 0.
	/// </summary>
	int wave3Counter;
	int wave3Loop;
	float wave3Angle;
	float wave3PlusMinus;

	/// <summary>
	/// Wave 4 state: wave4Angle accumulates rotation between rings, and wave4Pos is the stop frame
	/// given to each ring's bullets.
	/// </summary>
	int wave4Counter;
	float wave4Angle;
	int wave4Pos;

	// Use this for initialization
	protected void Start () {
		// enemyWing is assigned after base.Start(), and GenerateWing instantiates it, so the wings
		// can only be built once this has run.
		base.Start ();
		enemyWing = (GameObject)Resources.Load ("Prefabs/Enemy1/Enemy21KingWing");
	}

	/// <summary>
	/// Builds each wing only if that slot is empty, so repeated calls do not duplicate a wing.
	/// Child 0 of each wing copy is kept as its shoot point.
	/// </summary>
	protected override void GenerateWing(){
		if (enemyWingRight == null) {
			enemyWingRight = Instantiate (enemyWing);
			enemyWingRight.transform.parent = transform;
			enemyWingRight.transform.localPosition = Vector3.zero;
			enemyWingRight.transform.localEulerAngles = Vector3.up * 180f;
			enemyWingRightShootPos = enemyWingRight.transform.GetChild (0);
		}
		if (enemyWingLeft == null) {
			enemyWingLeft = Instantiate (enemyWing);
			enemyWingLeft.transform.parent = transform;
			enemyWingLeft.transform.localPosition = Vector3.zero;
			enemyWingLeftShootPos = enemyWingLeft.transform.GetChild (0);
		}
	}

	/// <summary>
	/// Fires a fan aimed at the angle taken at the start of each 60-frame cycle.
	/// </summary>
	protected override void AttackWave1(){
		if (wave1Counter == 0) {
			wave1Angle = SaitamaUtil.getAngle (this.transform.position);
		}
		// Volleys fire at frames 0, 5, …, 30, which is 7 volleys. Each volley holds 10 bullets
		// from -90° to +90° in 20° steps around wave1Angle.
		if (wave1Counter <= 30 && wave1Counter%5==0) {
			GameManagerSe.soundShortBomb ();
			for (float angle = -90f; angle <= 90; angle += 20f) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = this.transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE01;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = wave1Angle+angle;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.08f;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalarNew = 0.14f;
				// Earlier volleys wait longer before replicating: the volley at frame 0 gets 40,
				// and the one at frame 30 gets 10.
				enemyBullet.GetComponent<EnemyBullet> ().frameReplicate = 40-wave1Counter;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = 40;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletAccel = 30;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
				enemyBullet.GetComponent<EnemyBullet> ().pictureNew = EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE;
			}
		}
		wave1Counter++;
		// The second half of the cycle, frames 31 to 59, is quiet before the next aim at frame 0.
		if (wave1Counter >= 60) {
			wave1Counter = 0;
			wave1Loop++;
		}
	}

	/// <summary>
	/// Fires on even frames. (counter*4) mod 560 is folded above 280 so the angle runs 0→280→0
	/// every 140 frames. For example, counter 100 gives 400, which folds to 160. Speed grows
	/// linearly, so counter 1000 gives 0.05 + 0.05 = 0.1.
	/// </summary>
	protected override void AttackWave2(){
		if (wave2Counter % 2 == 0) {
			float bverocityScalar = WAVE2_BULLET_VEROCITY_INIT + WAVE2_BULLET_VEROCITY_ADD * wave2Counter;
			float bAngle = (wave2Counter * 4) % (WAVE2_BULLET_MAX_ANGLE * 2);
			if (bAngle > WAVE2_BULLET_MAX_ANGLE) {
				bAngle = WAVE2_BULLET_MAX_ANGLE * 2 - bAngle;
			}
			// The offsets 93.33 and 186.67 become 373.33 and 186.67 after *4 mod 560, which spaces
			// the three sweeps a third of a period apart. At counter 0 the values are 0, 186.67
			// and 186.67 after folding.
			float bAngle02 = (wave2Counter + WAVE2_BULLET_MAX_ANGLE * 2 / 6) * 4 % (WAVE2_BULLET_MAX_ANGLE * 2);
			if (bAngle02 > WAVE2_BULLET_MAX_ANGLE) {
				bAngle02 = WAVE2_BULLET_MAX_ANGLE * 2 - bAngle02;
			}
			float bAngle03 = (wave2Counter + WAVE2_BULLET_MAX_ANGLE * 4 / 6) * 4 % (WAVE2_BULLET_MAX_ANGLE * 2);
			if (bAngle03 > WAVE2_BULLET_MAX_ANGLE) {
				bAngle03 = WAVE2_BULLET_MAX_ANGLE * 2 - bAngle03;
			}
			// Left angles are 10 + b and right angles are 170 - b, so each pair mirrors about 90°.
			AttackWave2ShotLeft (bverocityScalar, 10f + bAngle);
			AttackWave2ShotRight (bverocityScalar, 170f - bAngle);
			AttackWave2ShotLeft (bverocityScalar, 10f + bAngle02);
			AttackWave2ShotRight (bverocityScalar, 170f - bAngle02);
			AttackWave2ShotLeft (bverocityScalar, 10f + bAngle03);
			AttackWave2ShotRight (bverocityScalar, 170f - bAngle03);
		}
		wave2Counter++;
	}
	/// <summary>
	/// Skips the shot when the left wing has no shoot point, or while that wing's own stgFrameCount
	/// is still 60 or less.
	/// </summary>
	protected void AttackWave2ShotLeft(float bulletVerocity,float bulletAngle){
		if (enemyWingLeftShootPos == null) {
			return;
		}
		if (enemyWingLeft.GetComponent<EnemyX1SmallKingWing> ().stgFrameCount <= 60) {
			return;
		}
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
		enemyBullet.transform.position = enemyWingLeftShootPos.position;
		enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
		enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = bulletAngle;
		enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = bulletVerocity;
		enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
	}

	protected void AttackWave2ShotRight(float bulletVerocity,float bulletAngle){
		if (enemyWingRightShootPos == null) {
			return;
		}
		if (enemyWingRight.GetComponent<EnemyX1SmallKingWing> ().stgFrameCount <= 60) {
			return;
		}
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
		enemyBullet.transform.position = enemyWingRightShootPos.position;
		enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
		enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = bulletAngle;
		enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = bulletVerocity;
		enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
	}

	/// <summary>
	/// At frame 0 it rolls a base angle in [0, 30) and a spin sign of ±1; rnd.Next(0, 2) returns
	/// only 0 or 1.
	/// </summary>
	protected override void AttackWave3(){
		if (wave3Counter == 0) {
			wave3Angle = (float)(rnd.NextDouble () * 30); 
			switch (rnd.Next (0, 2)) {
				case 0:
					wave3PlusMinus = 1.0f;
					break;
				case 1:
					wave3PlusMinus = -1.0f;
					break;
			}
		}
		// For the first five cycles (loops 0 to 4), rings fire at frames 0, 3, 6 and 9.
		if (wave3Loop <= 4) {
			if (wave3Counter <= 9 && wave3Counter % 3 == 0) {
				GameManagerSe.soundShortBomb ();
				// A bullet speed: each later ring is 0.012 faster, e.g. frame 9
				// gives 0.05 + 3*0.012 = 0.086.
				float bulletVerocity = WAVE2_BULLET_VEROCITY_INIT + (float)wave3Counter / 3 * 0.012f;
				for (float posAngle = 0f; posAngle < 360f; posAngle += 30f) {
					GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
					enemyBullet.transform.position = this.transform.position;
					enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
					enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
					// Each ring has 12 bullets 30° apart and is turned 1.2° per frame in the
					// rolled direction, so the four rings are offset by 0, 3.6, 7.2 and 10.8
					// degrees.
					enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = posAngle + wave3Angle + wave3Counter * wave3PlusMinus * 1.2f;
					enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = bulletVerocity;
					enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
				}
			}
		} else if (wave3Counter <= 12 && wave3Counter % 3 == 0) {
			// From loop 5 onward the burst runs to frame 12, which adds a fifth ring at 0.05 +
			// 4*0.012 = 0.098.
			GameManagerSe.soundShortBomb ();
			float bulletVerocity = WAVE2_BULLET_VEROCITY_INIT + (float)wave3Counter / 3 * 0.012f;
			for (float posAngle = 0f; posAngle < 360f; posAngle += 30f) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = this.transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = posAngle + wave3Angle + wave3Counter * wave3PlusMinus * 1.2f;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = bulletVerocity;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
			}
		}
		wave3Counter++;
		if (wave3Counter >= 60) {
			wave3Counter = 0;
			wave3Loop++;
		}
	}

	/// <summary>
	/// Plays a sound every 6 frames and fires two rings every 12 frames. Before each pair of rings,
	/// wave4Angle gains a random 8 to 12 degrees.
	/// </summary>
	protected override void AttackWave4(){
		if (wave4Counter % 12 == 6) {
			GameManagerSe.soundShortBomb ();
		}
		if (wave4Counter % 12 == 0) {
			GameManagerSe.soundShortBomb ();
			wave4Angle += UnityEngine.Random.Range (8f, 12f);
			// Both branches use integer division over a 360-frame cycle. Firing frames 0 to 168
			// give 109 to 142, and frames 180 to 348 give 135 down to 102.
			if (wave4Counter % 360 < 180) {
				wave4Pos = 109 + wave4Counter % 360 / 5;
			}
			if (wave4Counter % 360 >= 180) {
				wave4Pos = 135 - (wave4Counter % 360 - 180) / 5;
			}
			// Eight bullets 45° apart turned by +wave4Angle. The second loop turns by -wave4Angle,
			// so the two rings rotate in opposite directions over time.
			for (float posAngle = 0f; posAngle < 360f; posAngle += 45) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = this.transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.PROGEAR;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = posAngle + wave4Angle;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = WAVE2_BULLET_VEROCITY_INIT;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = wave4Pos;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_BLUE);
			}
			for (float posAngle = 0f; posAngle < 360f; posAngle += 45) {
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
				enemyBullet.transform.position = this.transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.PROGEAR;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = posAngle - wave4Angle;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = WAVE2_BULLET_VEROCITY_INIT;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = wave4Pos;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_BLUE);
			}
		}
		wave4Counter++;
	}

	/// <summary>
	/// wave3Angle and wave3PlusMinus need no reset, because AttackWave3 rolls them again whenever
	/// wave3Counter is 0.
	/// </summary>
	protected override void ResetAllCounter(){
		wave1Counter = 0;
		wave1Angle = 0f;
		wave1Loop = 0;
		wave2Counter = 0;
		wave3Counter = 0;
		wave3Loop = 0;
	}

}
