/*
 * Runs a boss with two wing children and four bullet patterns. Each AttackWave method advances its
 * own counter and loop fields once per call, and ResetAllCounter rewinds waves 1 to 3. Start loads
 * the wing prefab that GenerateWing places under this transform. Wave 2 fires from the wings'
 * shoot points, so it depends on the wing fields GenerateWing fills. All bullets are taken from
 * SaitamaUtil.GetEnemyBullet and configured in place.
 */
using UnityEngine;

public class Enemy11LargeKing : EnemyX1LargeKing {
	//Sub Attack
	int wave1Counter = 0;
	/// <summary>
	/// Aim direction taken at the start of each 120-call wave 1 cycle.
	/// </summary>
	float wave1Angle = 0.0f;
	/// <summary>
	/// Counts completed wave 1 cycles; each one adds 0.005 to the bullet speed.
	/// </summary>
	int wave1Loop = 0;



	int wave2Counter = 0;
	/// <summary>
	/// Also used as the base bullet speed in waves 3 and 4.
	/// </summary>
	const float WAVE2_BULLET_VEROCITY_INIT = 0.05f;
	const float WAVE2_BULLET_VEROCITY_ADD  = 0.00005f;
	/// <summary>
	/// Peak of the triangle wave that sweeps the wave 2 firing angle from 0 to 272 and back.
	/// </summary>
	const float WAVE2_BULLET_MAX_ANGLE = 272.0f;

	int wave3Counter = 0;
	int wave3Loop = 0;
	float wave3Angle = 0.0f;
	/// <summary>
	/// Spin direction of wave 3 volleys, drawn as +1 or -1 at the start of each cycle.
	/// </summary>
	float wave3PlusMinus;

	int wave4Counter = 0;
	float wave4Angle = 0.0f;
	/// <summary>
	/// Stop frame handed to each wave 4 bullet as frameBulletStop.
	/// </summary>
	int wave4Pos = 0;

	//Start
	protected void Start(){
		base.Start();
		enemyWing = (GameObject)Resources.Load ("Prefabs/Enemy1/Enemy11KingWing");
	}


	//組み立て時に両方の羽が2個ずつ出るので、出ているか判定する
	protected override void GenerateWing(){
		//右羽
		if (enemyWingRight == null) {
			// The null checks mean a call only recreates whichever wing is missing and leaves an
			// existing wing alone.
			enemyWingRight = Instantiate (enemyWing);
			enemyWingRight.transform.parent = transform;
			enemyWingRight.transform.localPosition = Vector3.zero;
			// Turns the right wing 180 degrees about Y so it mirrors the left wing.
			enemyWingRight.transform.localEulerAngles = Vector3.up * 180.0f;
			// Child 0 of the wing prefab is used as its muzzle.
			enemyWingRightShootPos = enemyWingRight.transform.GetChild (0);
		}
		//左羽
		if (enemyWingLeft == null) {
			enemyWingLeft = Instantiate (enemyWing);
			enemyWingLeft.transform.parent = transform;
			enemyWingLeft.transform.localPosition = Vector3.zero;
			enemyWingLeftShootPos = enemyWingLeft.transform.GetChild (0);
		}
	}

	/// <summary>
	/// Volleys fire at counters 0, 3, … 15 and again at 60, 63, … 75, six of each per cycle. Each
	/// volley holds seven bullets at offsets -75 to 75 in steps of 25.
	/// </summary>
	protected override void AttackWave1(){
		if (wave1Counter == 0) {
			// The aim is sampled once per cycle, so all six aimed volleys keep one direction even
			// as the player moves.
			wave1Angle = SaitamaUtil.getAngle(transform.position);
		}
		if (wave1Counter <= 15 && wave1Counter % 3 == 0) {
			GameManagerSe.soundShortBomb ();
			for (float angleOffset = -75.0f; angleOffset <= 75.0f; angleOffset += 25.0f) {
				//generate
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
				//set
				enemyBullet.transform.position = transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = wave1Angle + angleOffset;
				// The speed grows with wave1Loop: loop 0 gives 0.07, and loop 4 gives 0.09.
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.07f + wave1Loop * 0.005f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
		if (wave1Counter >= 60 && wave1Counter <= 75 && wave1Counter % 3 == 0) {
			GameManagerSe.soundShortBomb ();
			for (float angleOffset = -75.0f; angleOffset <= 75.0f; angleOffset += 25.0f) {
				//generate
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
				//set
				enemyBullet.transform.position = transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
				// The second burst ignores the player and fans around straight down (270).
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = 270.0f + angleOffset;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.07f + wave1Loop * 0.005f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
			}
		}

		//カウンター
		wave1Counter ++;
		if (wave1Counter >= 120) {
			wave1Counter = 0;
			wave1Loop ++;
		}
	}

	/// <summary>
	/// Only ResetAllCounter rewinds wave2Counter, so the speed keeps rising while this wave runs.
	/// For example, at counter 400 the speed is 0.05 + 0.00005 × 400 = 0.07.
	/// </summary>
	protected override void AttackWave2(){
		//4フレームに一回、弾を発射
		if (wave2Counter  % 4 == 0) {
			float bulletVerocity = WAVE2_BULLET_VEROCITY_INIT + WAVE2_BULLET_VEROCITY_ADD * wave2Counter;

			// Counter × 4 modulo 544 is folded back above 272 into a triangle wave. For example,
			// counter 80 gives 320, which folds to 544 − 320 = 224.
			float bulletAngleLeft = wave2Counter * 4 % (WAVE2_BULLET_MAX_ANGLE * 2);
			if (bulletAngleLeft > WAVE2_BULLET_MAX_ANGLE) {
				bulletAngleLeft = WAVE2_BULLET_MAX_ANGLE * 2 - bulletAngleLeft;
			}
			// Offset of 17 * 4 frames, which puts the second stream 272 degrees (half a period)
			// ahead on the triangle wave, mirrored around 136.
			float bulletAngleRight = (wave2Counter + 17 * 4) * 4 % (WAVE2_BULLET_MAX_ANGLE * 2);
			if (bulletAngleRight > WAVE2_BULLET_MAX_ANGLE) {
				bulletAngleRight = WAVE2_BULLET_MAX_ANGLE * 2 - bulletAngleRight;
			}

			//generate
			AttackWave2ShotLeft(bulletVerocity, 15.0f + bulletAngleLeft);
			AttackWave2ShotRight(bulletVerocity, 165.0f - bulletAngleLeft);
			AttackWave2ShotLeft(bulletVerocity, 15.0f + bulletAngleRight);
			AttackWave2ShotRight(bulletVerocity, 165.0f - bulletAngleRight);
		}

		//カウンター
		wave2Counter ++;
	}

	/// <summary>
	/// Fires one blue bullet from the left wing's muzzle and does nothing once that muzzle is null.
	/// </summary>
	protected void AttackWave2ShotLeft(float bulletVerocity, float bulletAngle){
		//ショットしない
		if (enemyWingLeftShootPos == null) {
			return;
		} 
		//羽の反撃が始まるまではショットしない
		if (enemyWingLeft.GetComponent<EnemyX1SmallKingWing> ().stgFrameCount <= 60) {
			// A wing suppresses fire until its own stgFrameCount passes 60. This requires the wing
			// to carry an EnemyX1SmallKingWing component.
			return;
		}

		//generate
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
		//set
		enemyBullet.transform.position = enemyWingLeftShootPos.position;
		enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
		enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = bulletAngle;
		enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = bulletVerocity;
		enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
	}

	/// <summary>
	/// Same as AttackWave2ShotLeft, but for the right wing's muzzle and frame count.
	/// </summary>
	protected void AttackWave2ShotRight(float bulletVerocity, float bulletAngle){
		//ショットしない
		if (enemyWingRightShootPos == null) {
			return;
		} 
		//羽の反撃が始まるまではショットしない
		if (enemyWingRight.GetComponent<EnemyX1SmallKingWing> ().stgFrameCount <= 60) {
			return;
		}

		//generate
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
		//set
		enemyBullet.transform.position = enemyWingRightShootPos.position;
		enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
		enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = bulletAngle;
		enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = bulletVerocity;
		enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
	}

	/// <summary>
	/// At the start of each 60-call cycle, draws a base angle in [0, 30) and a spin direction. Each
	/// volley is a 12-way ring with bullets 30 degrees apart.
	/// </summary>
	protected override void AttackWave3(){
		if (wave3Counter == 0) {
			wave3Angle = (float)rnd.NextDouble () * 30.0f;
			// rnd.Next(0, 2) excludes its upper bound, so it yields only 0 or 1.
			switch (rnd.Next (0, 2)) {
			case 0: 
				wave3PlusMinus = 1.0f;
				break;
			case 1: 
				wave3PlusMinus = -1.0f;
				break;
			}
		}
		//初めの5回は4連射、以降は5連射
		if (wave3Loop <= 4) {
			//3フレームに一度、発射
			if (wave3Counter <= 9 && wave3Counter % 3 == 0) {
				GameManagerSe.soundShortBomb ();
				// wave3Counter / 3 is integer division, so the speed rises by 0.01 per volley. For
				// example, counter 9 gives 0.05 + 3 × 0.01 = 0.08.
				float bulletVerocity = WAVE2_BULLET_VEROCITY_INIT +  wave3Counter / 3 * 0.01f;
				//12方向に射撃
				for (float angle = 0.0f; angle < 360.0f; angle += 30.0f) {
					//generate
					GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
					//set
					enemyBullet.transform.position = transform.position;
					enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
					enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
					// The ring turns 1.2 degrees per counter step in the drawn direction; at
					// counter 9 it is offset by ±10.8.
					enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angle + wave3Angle + wave3Counter * wave3PlusMinus * 1.2f;
					enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = bulletVerocity;
					enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
				}
			}
		} else {
			//3フレームに一度、発射
			if (wave3Counter <= 12 && wave3Counter % 3 == 0) {
				// From loop 5 on, counter 12 is included, which adds a fifth volley at speed 0.09.
				GameManagerSe.soundShortBomb ();
				float bulletVerocity = WAVE2_BULLET_VEROCITY_INIT +  wave3Counter / 3 * 0.01f;
				//12方向に射撃
				for (float angle = 0.0f; angle < 360.0f; angle += 30.0f) {
					//generate
					GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
					//set
					enemyBullet.transform.position = transform.position;
					enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
					enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
					enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angle + wave3Angle + wave3Counter * wave3PlusMinus * 1.2f;
					enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = bulletVerocity;
					enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
				}
			}

		}
		wave3Counter ++;
		if (wave3Counter >= 60) {
			wave3Counter = 0;
			wave3Loop ++;
		}
	}

	/// <summary>
	/// The sound plays at counter values 0 and 6 modulo 12, so every 6 calls, while bullets fire
	/// only at 0.
	/// </summary>
	protected override void AttackWave4(){
		//12フレームに１度、効果音
		if (wave4Counter % 12 == 6) {
			GameManagerSe.soundShortBomb ();
		}
		//12フレームに１度、射撃
		if (wave4Counter  % 12 == 0) {
			GameManagerSe.soundShortBomb ();
			// Each ring advances by a random 8 to 12 degrees, and the offset accumulates across
			// volleys.
			wave4Angle += (float)rnd.NextDouble () * 4.0f + 8.0f;
			//コブラ曲線
			if (wave4Counter % 360 < 180) {
				// Over a 360-call period the stop frame climbs from 78 to 89 in the first half
				// (168 / 15 = 11). It then falls from 90 back to 79 in the second half.
				wave4Pos = 78 + wave4Counter % 360 / 15;
			}
			if (wave4Counter % 360 >= 180) {
				wave4Pos = 90 - (wave4Counter % 360 - 180) / 15;
			}
			//8方向に射撃
			for (float angle = 0.0f; angle < 360.0f; angle += 45.0f) {
				//generate
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
				//set
				enemyBullet.transform.position = transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.PROGEAR;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angle + wave4Angle;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = WAVE2_BULLET_VEROCITY_INIT;
				enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = wave4Pos;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_BLUE);
			}
		}
		//カウンター
		wave4Counter ++;
	}

	/// <summary>
	/// Rewinds waves 1 to 3 so their first volley, aim capture and starting speeds repeat. Wave 3's
	/// angle and sign are redrawn whenever wave3Counter is 0.
	/// </summary>
	protected override void ResetAllCounter(){
		//ショット用カウンター
		wave1Counter = 0;
		wave1Angle = 0.0f;
		wave1Loop = 0;

		wave2Counter = 0;

		wave3Counter = 0;
		wave3Loop = 0;
	}



}
