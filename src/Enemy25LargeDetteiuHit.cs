/*
 * Drives the attacks of the large Detteiu's hit part. ShootWave1 picks a pattern by movement
 * state: a red laser fan and a needle fan on the way down, and arcing large bullets on the way up.
 * ShootWave2 fires rainbow rows of six parabolic bullets on a 50-frame cycle. The window in that
 * cycle is set by a per-instance random offset, and the speeds are rerolled at each cycle start.
 * Every shot leaves from POS_SHOOT above the body.
 */
using UnityEngine;

//----------------------------
//----------------------------

public class Enemy25LargeDetteiuHit : EnemyX5LargeDetteiuHit {
	//----------------------------
	//変数
	//----------------------------
	
	protected const int BULLET_INTERVAL_WAVE2 = 50;

	/// <summary>
	/// Chosen once in Start from rnd.Next(0, 40). It places the 8-frame firing window inside each
	/// 50-frame period.
	/// </summary>
	protected int bulletIntervalMod;
	/// <summary>
	/// These are rerolled at phase 0 of each period. The spread term lies between 0.003 and 0.008,
	/// and the shared drift between −0.01 and 0.02.
	/// </summary>
	protected float bulletSpeedWave2Distance;
	protected float bulletSpeedWave2Absolute;

	/// <summary>
	/// This is the offset from the body to the muzzle, added to every shot's start position and aim
	/// point.
	/// </summary>
	protected Vector3 POS_SHOOT = new Vector3(0, 2.8f, 0);

	//----------------------------
	//初期化
	//----------------------------

	// Use this for initialization
	protected void Start () {
		base.Start();
		bulletIntervalMod = rnd.Next(0, 40);
	}
	
	// Update is called once per frame
	public override void StgFixedUpdate () {
		base.StgFixedUpdate();
	}
	
	//----------------------------
	//弾幕
	//----------------------------
	
	protected override void ShootWave1()
	{
		// States other than DOWN and UP fire nothing in wave 1.
		switch (this.stateMove) {
		case STATE_MOVE.DOWN:
			this.ShootWave1Down();
			break;
		case STATE_MOVE.UP:
			this.ShootWave1Up();
			break;
		}
	}
	
	protected void ShootWave1Down() {
		//赤色光線大(広範囲)
		if (this.counterFlyDown == 5) {
			// At counterFlyDown 5, nineteen red lasers fan from −90° to +90° in 10° steps around
			// the angle from the muzzle, with a speed scalar of 0.04.
			float angle = SaitamaUtil.getAngle(this.transform.position + POS_SHOOT);
			for (int i = -90; i <= 90; i = i + 10) {
				GameObject enemyBullet;
				enemyBullet = SaitamaUtil.GetEnemyBullet();
				enemyBullet.transform.position = this.transform.position + POS_SHOOT;
				enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet>().hitDepth = (float)0.1;
				enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle + i;
				enemyBullet.GetComponent<EnemyBullet>().verocityScalar = (float)0.04;
				enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
			}
		}
		//針攻撃(広範囲)
		if (this.counterFlyDown == 8) {
			// At counterFlyDown 8, seventeen needles fan from −16° to +16° in 2° steps, with a
			// slower speed scalar of 0.025.
			float angle = SaitamaUtil.getAngle(this.transform.position + POS_SHOOT);
			for (int i = -16; i <= 16; i += 2) {
				GameObject enemyBullet;
				enemyBullet = SaitamaUtil.GetEnemyBullet();
				enemyBullet.transform.position = this.transform.position + POS_SHOOT;
				enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet>().hitDepth = (float)0.1;
				enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle + i;
				enemyBullet.GetComponent<EnemyBullet>().verocityScalar = (float)0.025;
				enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.NEEDLE_RED);
			}
		}
	}

	protected void ShootWave1Up() {
		//放物線大弾
		if (this.counterFlyUp >= 10 && this.counterFlyUp <= 12) {
			// Four bullets fire on each of counterFlyUp 10, 11 and 12, twelve in all. Horizontal
			// speed runs from −0.03 up to MOVE_SPEED − 0.03, and vertical speed from 0.02 up to
			// 0.036, both under gravity 0.032.
			for (int i = 0; i < 4; i++) {
				GameObject enemyBullet;
				enemyBullet = SaitamaUtil.GetEnemyBullet();
				enemyBullet.transform.position = this.transform.position + POS_SHOOT;
				enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.PARABOLA;
				enemyBullet.GetComponent<EnemyBullet>().hitDepth = (float)0.1;
				enemyBullet.GetComponent<EnemyBullet>().gravity = (float)0.032;
				enemyBullet.GetComponent<EnemyBullet>().speedParabolaX = (float)rnd.NextDouble() * MOVE_SPEED - (float)0.03;
				enemyBullet.GetComponent<EnemyBullet>().speedParabolaY = (float)rnd.NextDouble() * (float)0.016 + (float)0.02;
				enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
		
	}

	protected override void ShootWave2()
	{
		// Rerolling at phase 0 always comes before the window, even when bulletIntervalMod is 0,
		// because this check runs first in the same call.
		if (stgFrameCount % BULLET_INTERVAL_WAVE2 == 0) {
			bulletSpeedWave2Distance = (float)rnd.NextDouble() * (float)0.005 + (float)0.003;
			bulletSpeedWave2Absolute = (float)rnd.NextDouble() * (float)0.03 - (float)0.01;
		}
		
		// The window covers phases mod through mod + 7, eight shots. Since mod is at most 39, the
		// window ends by phase 46 and never wraps past the 50-frame period.
		if (stgFrameCount % BULLET_INTERVAL_WAVE2 >= bulletIntervalMod && stgFrameCount % BULLET_INTERVAL_WAVE2 <= bulletIntervalMod + 7) {
			ShootWave2Rainbow(bulletSpeedWave2Distance, bulletSpeedWave2Absolute);
		}
	}
	
	protected void ShootWave2Rainbow(float bulletSpeedWave2Distance, float bulletSpeedWave2Absolute)
	{
		int dir = 0;

		// dir is 1 when the body is at x ≤ 0 and −1 otherwise, which mirrors the row so it arcs
		// toward the other side.
		if (this.transform.position.x <= 0) {
			dir = 1;
		}
		if (this.transform.position.x > 0) {
			dir = -1;
		}
		
		//標的に当てる弾
		
		ShootWave2RainbowUnit(-(float)0.25 * dir, ((bulletSpeedWave2Distance * -2) + bulletSpeedWave2Absolute) * dir, EnemyBullet.BULLET_PICTURE.CIRCLE_PURPLE_LARGE);
		// Start offsets step by 0.1 from −0.25 to 0.25, and speeds by one spread unit from −2 to
		// +3, both multiplied by dir. With spread 0.005, drift 0.01 and dir 1, the six speeds are
		// 0, 0.005, 0.01, 0.015, 0.02 and 0.025. The bullets therefore spread apart as they fly.
		ShootWave2RainbowUnit(-(float)0.15 * dir, ((bulletSpeedWave2Distance * -1) + bulletSpeedWave2Absolute) * dir, EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
		ShootWave2RainbowUnit(-(float)0.05 * dir, ((bulletSpeedWave2Distance * 0) + bulletSpeedWave2Absolute) * dir, EnemyBullet.BULLET_PICTURE.CIRCLE_GREEN_LARGE);
		ShootWave2RainbowUnit((float)0.05 * dir, ((bulletSpeedWave2Distance * 1) + bulletSpeedWave2Absolute) * dir, EnemyBullet.BULLET_PICTURE.CIRCLE_YELLO_LARGE);
		ShootWave2RainbowUnit((float)0.15 * dir, ((bulletSpeedWave2Distance * 2) + bulletSpeedWave2Absolute) * dir, EnemyBullet.BULLET_PICTURE.CIRCLE_ORANGE_LARGE);
		ShootWave2RainbowUnit((float)0.25 * dir, ((bulletSpeedWave2Distance * 3) + bulletSpeedWave2Absolute) * dir, EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
	}
	
	/// <summary>
	/// Fires one parabolic bullet offset horizontally by distance from the muzzle. It uses the
	/// given horizontal speed, a fixed vertical speed of 0.02 and gravity 0.032.
	/// </summary>
	protected void ShootWave2RainbowUnit(float distance, float speedParabolaX, EnemyBullet.BULLET_PICTURE picture)
	{
		GameObject enemyBullet;
		enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = transform.position + POS_SHOOT + Vector3.right * distance;
		enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.PARABOLA;
		enemyBullet.GetComponent<EnemyBullet>().hitDepth = (float)0.1;
		enemyBullet.GetComponent<EnemyBullet>().gravity = (float)0.032;
		enemyBullet.GetComponent<EnemyBullet>().speedParabolaX = speedParabolaX;
		enemyBullet.GetComponent<EnemyBullet>().speedParabolaY = (float)0.02;
		enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(picture);
	}
}
