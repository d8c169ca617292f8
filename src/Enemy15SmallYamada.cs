/*
 * Runs the small Yamada enemy's two attack patterns and its two death sequences. ShootBulletWave01
 * and ShootBulletWave02 each advance their own counter by one per call and wrap it, so each call's
 * step depends only on that counter. They share state: the arm angles captured by
 * ShootBulletWave01 at counter 0 also steer the Wave02 arm bullets. DestroyMySelfSmall and
 * DestroyMySelf are separate timelines, each driven by its own death counter. DestroyMySelf ends
 * by setting GameManagerStageX5B.isDestroyedYamada and destroying the object.
 */
using UnityEngine;

//----------------------------
//----------------------------

public class Enemy15SmallYamada : EnemyX5SmallYamada {
	
	/// <summary>
	/// Start copies this into enemyRemainLife before base.Start runs.
	/// </summary>
	protected const int ENEMY_LIFE			= 1000;
	/// <summary>
	/// Start copies this into lifeThresholdWave02.
	/// </summary>
	protected const int ENEMY_LIFE_LAST		= 500;
	
	//2012年7月23日：変数追加
	protected int bulletCounter01 = 0;
	/// <summary>
	/// Step counter for ShootBulletWave02; it wraps from 359 to 0.
	/// </summary>
	protected int bulletCounter02 = 0;
	/// <summary>
	/// Set only when bulletCounter01 is 0 in ShootBulletWave01. Until then these fields hold 0.
	/// ShootBulletWave02 also reads the left and right values.
	/// </summary>
	protected float angleAimRight;//アームの位置から標準角度
	protected float angleAimLeft;
	/// <summary>
	/// Captured by ShootBulletWave02 at bulletCounter02 0 and again at 180.
	/// </summary>
	protected float angleAimCenter;
	/// <summary>
	/// Neither aim field is read anywhere in this class.
	/// </summary>
	protected float aimAngleRight = 270;//該当アームの角度(演算されるので、直さなくてもOK）
	protected float aimAngleLeft = 270;

	// Use this for initialization
	protected void Start () {
		// These are assigned before base.Start so that the base setup sees this enemy's values.
		enemyRemainLife = ENEMY_LIFE;
		lifeThresholdWave02 = ENEMY_LIFE_LAST;
		//--ここから前回↓
		base.Start();
	//--ここまで前回↑
	
	}
	
	//----------------------------
	//ショット
	//----------------------------
	protected override void ShootBulletWave01()
	{
		//標的に向けて針を飛ばす
		if (bulletCounter01 == 0) {
			// The angles are captured once per 120-step cycle, so a whole volley keeps the same
			// base direction even if the arms move.
			angleAimRight = SaitamaUtil.getAngle(enemyArmRight.transform.position);
			angleAimLeft = SaitamaUtil.getAngle(enemyArmLeft.transform.position);
		}
		
		//弾の乱れ打ち緩め（青色）
		if ((bulletCounter01 <= 60) && (bulletCounter01 % 5 == 1)) {
			// The right arm fires at counter 1, 6, …, 56, twelve volleys in all. Each volley is a
			// pair spread symmetrically by counter × 0.1 degrees, so the fan widens over the
			// burst: at counter 56 the pair is ±5.6°.
			ShootBulletWave1BlueBullet(enemyArmRight.transform.position, angleAimRight + (bulletCounter01 * 0.1f));
			ShootBulletWave1BlueBullet(enemyArmRight.transform.position, angleAimRight - (bulletCounter01 * 0.1f));
		}
		if ((bulletCounter01 <= 60) && (bulletCounter01 % 5 == 2)) {
			// The left arm fires one step after the right arm (counter 2, 7, …, 57), so the two
			// arms alternate.
			ShootBulletWave1BlueBullet(enemyArmLeft.transform.position, angleAimLeft + (bulletCounter01 * 0.1f));
			ShootBulletWave1BlueBullet(enemyArmLeft.transform.position, angleAimLeft - (bulletCounter01 * 0.1f));
		}
		
		//弾の乱れ打ち急め（赤色）
		if ((bulletCounter01 >= 10) && (bulletCounter01 < 60) && (bulletCounter01 % 10 == 0)) {
			// Red bullets fire at counter 10, 20, 30, 40 and 50. This tier opens by 1.6° per step
			// after counter 10. At counter 10 its offset is 0, so the + and − shots land on the
			// same angle.
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight + ((bulletCounter01 - 10) * 1.6f));
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft + ((bulletCounter01 - 10) * 1.6f));
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight - ((bulletCounter01 - 10) * 1.6f));
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft - ((bulletCounter01 - 10) * 1.6f));
		}
		if ((bulletCounter01 >= 20) && (bulletCounter01 < 60) && (bulletCounter01 % 10 == 0)) {
			// This second tier starts at counter 20 and opens by 1.2° per step. At counter 50 the
			// offsets of the three tiers are 64°, 36° and 16°.
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight + ((bulletCounter01 - 20) * 1.2f));
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft + ((bulletCounter01 - 20) * 1.2f));
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight - ((bulletCounter01 - 20) * 1.2f));
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft - ((bulletCounter01 - 20) * 1.2f));
		}
		if ((bulletCounter01 >= 30) && (bulletCounter01 < 60) && (bulletCounter01 % 10 == 0)) {
			// The third tier starts at counter 30. At counter 50 all three tiers are active,
			// giving 12 red bullets in that volley.
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight + ((bulletCounter01 - 30) * 0.8f));
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft + ((bulletCounter01 - 30) * 0.8f));
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight - ((bulletCounter01 - 30) * 0.8f));
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft - ((bulletCounter01 - 30) * 0.8f));
		}
		
		//攻撃ループ処理
		bulletCounter01++;
		// Counters 61 to 119 fire nothing, so the second half of each cycle is a pause before the
		// angles are recaptured.
		if (bulletCounter01 >= 120)
			bulletCounter01 = 0;
	}
	
	/// <summary>
	/// Fires one blue laser of ACCELL type from pos at angle, with speed scalar 0.08, stop frame 0
	/// and accel frame 30. The bullet object comes from SaitamaUtil.GetEnemyBullet.
	/// </summary>
	protected void ShootBulletWave1BlueBullet(Vector3 pos, float angle)
	{
		GameObject enemyBullet;
		enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = pos;
		enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
		enemyBullet.GetComponent<EnemyBullet>().hitDepth = (float)0.1;
		enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
		enemyBullet.GetComponent<EnemyBullet>().verocityScalar = (float)0.08;
		enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
		enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 30;
		enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
	}

	/// <summary>
	/// Fires one plain red circle at angle, with a speed scalar of 0.05, slower than the blue
	/// lasers.
	/// </summary>
	protected void ShootBulletWave1RedBullet(Vector3 pos, float angle)
	{
		GameObject enemyBullet;
		enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = pos;
		enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet>().hitDepth = (float)0.1;
		enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
		enemyBullet.GetComponent<EnemyBullet>().verocityScalar = (float)0.05;
		enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
	}
	
	/// <summary>
	/// Runs a 360-step cycle. The arm rings fire throughout. Six aimed red triple bursts come from
	/// the body, with the sweep direction reversed for the second three.
	/// </summary>
	protected override void ShootBulletWave02()
	{
		//本体から出す青色
		if (bulletCounter02 % 9 == 0) {
			// Every 9 steps (0, 9, …, 351, 40 volleys), each arm fires four bullets 90° apart. The
			// right ring turns −2° per step and the left ring +2° per step. At step 9, for
			// example, the right ring is rotated by −18°.
			for (int angle = 0; angle < 360; angle += 90) {
				ShootBulletWave2BlueBullet(enemyArmRight.transform.position, angleAimRight - bulletCounter02 * 2 + angle, (float)0.06);
				ShootBulletWave2BlueBullet(enemyArmLeft.transform.position, angleAimLeft + bulletCounter02 * 2 + angle, (float)0.06);
			}
		}
		
		//本体から出す赤色
		if (bulletCounter02 == 0) {
			// Here the red bursts take their base angle from the body's own position, not from the
			// arms.
			angleAimCenter = SaitamaUtil.getAngle(this.transform.position);
		}
		
		// Each burst is 7 shots (counter 1, 6, …, 31) of three bullets 120° apart. The (counter −
		// 16) × 0.3 term sweeps from −4.5° to +4.5° around the burst's centre. At counter 1 the
		// first bullet is aimed 34.5° below the base angle (−4.5 − 30).
		if ((1 <= bulletCounter02) && (bulletCounter02 <= 31) && (bulletCounter02 % 5 == 1)) {
			for (int angle = 0; angle < 360; angle += 120) {
				ShootBulletWave2BlueRed(angleAimCenter + (bulletCounter02 - 16) * (float)0.3 + angle - 30);
			}
		}
		// The second burst is centred on the base angle (offset 0), and the third is shifted by
		// +30°.
		if ((61 <= bulletCounter02) && (bulletCounter02 <= 91) && (bulletCounter02 % 5 == 1)) {
			for (int angle = 0; angle < 360; angle += 120) {
				ShootBulletWave2BlueRed(angleAimCenter + (bulletCounter02 - 76) * (float)0.3 + angle);
			}
		}
		if ((121 <= bulletCounter02) && (bulletCounter02 <= 151) && (bulletCounter02 % 5 == 1)) {
			for (int angle = 0; angle < 360; angle += 120) {
				ShootBulletWave2BlueRed(angleAimCenter + (bulletCounter02 - 136) * (float)0.3 + angle + 30);
			}
		}
		if (bulletCounter02 == 180) {
			// The base angle is recaptured halfway through the cycle, so the last three bursts
			// follow the body's newer position.
			angleAimCenter = SaitamaUtil.getAngle(this.transform.position);
		}
		
		if ((181 <= bulletCounter02) && (bulletCounter02 <= 211) && (bulletCounter02 % 5 == 1)) {
			for (int angle = 0; angle < 360; angle += 120) {
				// The last three bursts reverse both the sweep sign and the order of the ±30°
				// shifts, mirroring the first three.
				ShootBulletWave2BlueRed(angleAimCenter - (bulletCounter02 - 196) * (float)0.3 + angle + 30);
			}
		}
		if ((241 <= bulletCounter02) && (bulletCounter02 <= 271) && (bulletCounter02 % 5 == 1)) {
			for (int angle = 0; angle < 360; angle += 120) {
				ShootBulletWave2BlueRed(angleAimCenter - (bulletCounter02 - 256) * (float)0.3 + angle);
			}
		}
		if ((301 <= bulletCounter02) && (bulletCounter02 <= 331) && (bulletCounter02 % 5 == 1)) {
			for (int angle = 0; angle < 360; angle += 120) {
				ShootBulletWave2BlueRed(angleAimCenter - (bulletCounter02 - 316) * (float)0.3 + angle - 30);
			}
		}
		
		//攻撃ループ処理
		bulletCounter02++;
		// Wrapping at 360 lets every window above, the latest ending at 331, repeat each cycle.
		if (bulletCounter02 >= 360)
			bulletCounter02 = 0;
	}
	
	protected void ShootBulletWave2BlueBullet(Vector3 pos, float angle, float verocity)
	{
		GameObject enemyBullet;
		enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = pos;
		enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet>().hitDepth = (float)0.1;
		enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
		enemyBullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
		enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
	}
	
	/// <summary>
	/// Fires one red bullet from the body centre, not an arm, with a fixed speed scalar of 0.04.
	/// </summary>
	protected void ShootBulletWave2BlueRed(float angle)
	{
		GameObject enemyBullet;
		enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = this.transform.position;
		enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet>().hitDepth = (float)0.1;
		enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
		enemyBullet.GetComponent<EnemyBullet>().verocityScalar = (float)0.04;
		enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
	}

	//States
	//死亡時カウント
	//ソロボスと小が死んでる時の破壊エフェクト
	protected override void DestroyMySelfSmall()
	{
		// Enemy bullets are cleared only on the first call of this sequence.
		if (destroyCounterSmall == 0) {
			deleteAllEnemyBullet();
		}
		// Seven sky effects appear at counts 0, 5, …, 30. Each is placed up to one unit left or
		// right and up to half a unit down, and each drops a base of 2 gold coins.
		if ((destroyCounterSmall <= 30) && (destroyCounterSmall % 5 == 0)) {
			GameObject fadeawayEnemyX;
			fadeawayEnemyX = Instantiate(fadeawayEnemySky);
			fadeawayEnemyX.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble() * 2 - 1) + Vector3.down * ((float)rnd.NextDouble() * 0.5f);
			fadeawayEnemyX.GetComponent<FadeawayEnemySky>().setParam(1 + destroyCounter * 0.03f, 0.8f);
			fadeawayEnemyX.GetComponent<Animator>().speed = 2f;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinCountBase = 2;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMin = (float)2.0;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMax = (float)5.0;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			
			//音（コインの音）
			GameManagerSe.soundPoyo();
		}
		//黒くなめらかに変化
		if (destroyCounter <= 60) {
			// Over 60 counts the red channel falls from 0.67 to 0 while blue rises from 0 to 0.67.
			// At count 30 the colour is (0.335, 0, 0.335). The (float)60 cast keeps the division
			// from being integer division.
			float counterAjast1 = ((60 - destroyCounterSmall) / (float)60) * (float)0.67;
			float counterAjast2 = (destroyCounterSmall / (float)60) * (float)0.67;
			this.GetComponent<SpriteRenderer>().color = new Color(counterAjast1, 0, counterAjast2, 1); 
		}
		
		// Incremented last, so the count-0 branches run on the first call.
		destroyCounterSmall++;
	}

	//大が死んでいる時の条件分岐
	protected override void DestroyMySelf()
	{
		// Dust effects appear at counts 0, 5, 10 and 15, each dropping a base of 1 silver coin.
		if (this.destroyCounter < 20 && this.destroyCounter % 5 == 0) {
			GameObject fadeawayEnemyX;
			fadeawayEnemyX = Instantiate(fadeawayEnemyDust);
			fadeawayEnemyX.transform.position = this.transform.position + Vector3.right * Random.Range(-1.5f, 1.5f) + Vector3.up * Random.Range(-0.5f, 0.5f);
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinCountBase = 1;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMin = (float)2.0;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMax = (float)5.0;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			
			//音（コインの音）
			GameManagerSe.soundPoyo();
		}
		// Sky effects with a base of 2 silver coins appear at counts 30 and 40.
		if (this.destroyCounter == 30 || this.destroyCounter == 40) {
			GameObject fadeawayEnemyX;
			fadeawayEnemyX = Instantiate(fadeawayEnemySky);
			fadeawayEnemyX.transform.position = this.transform.position + Vector3.right * Random.Range(-1.5f, 1.5f) + Vector3.up * Random.Range(-0.5f, 0.5f);
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinCountBase = 2;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMin = (float)2.0;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMax = (float)5.0;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			
			//音（コインの音）
			GameManagerSe.soundPoyo();
		}
		//最大時に破壊エフェクト
		if (this.destroyCounter == 55) {
			GameObject fadeawayEnemyX;
			fadeawayEnemyX = Instantiate(fadeawayEnemySky);
			fadeawayEnemyX.transform.position = this.transform.position;
			fadeawayEnemyX.GetComponent<FadeawayEnemySky>().setParam(3f, 1.2f);
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinCountBase = 3;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMin = (float)2.0;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMax = (float)5.0;
			fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			
			//音（破壊の音）
			GameManagerSe.soundBossDestroy();
		}
		//ボンボン生成オブジェクトを作る
		if (this.destroyCounter == 58) {
			// The item bomb is created two counts before removal.
			GameObject itemBombObject;
			itemBombObject = Instantiate(itemBomb);
			itemBombObject.transform.position = this.transform.position;
		}
		
		//完全死亡
		if (this.destroyCounter == 60) {
			
			//QUICKの呼び出し、表示
			if(stgFrameCount <= FRAME_QUICK_DESTROY03){
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK03;
				EnemyQuick.instance.gameObject.SetActive(true);
			}else if(stgFrameCount <= FRAME_QUICK_DESTROY02){
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK02;
				EnemyQuick.instance.gameObject.SetActive(true);
			}else if(stgFrameCount <= FRAME_QUICK_DESTROY01){
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
				EnemyQuick.instance.gameObject.SetActive(true);
			}
			
			// The flag is set before Destroy. Unity removes the object only at the end of the
			// frame.
			GameManagerStageX5B.isDestroyedYamada = true;
			Destroy(this.gameObject);
		}
		
		// Each count value is seen once, so every branch above fires at most one time.
		this.destroyCounter++;
	}
}
