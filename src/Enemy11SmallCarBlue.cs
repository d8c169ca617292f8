/*
 * Runs a ground car with 15 life that fires one slow blue laser per 90-frame interval. Each car
 * fires on its own random phase, which spreads out the shots of cars spawned together. On death it
 * leaves a ground fade-away carrying one silver coin base, plays a sound and destroys itself.
 */
using UnityEngine;

public class Enemy11SmallCarBlue : EnemyX1SmallCarBlue {
	//ENEMY_LIFE
	protected const int ENEMY_LIFE = 15;

	//BulletInterval
	protected int bulletIntervalMod;
	protected int BULLET_INTERVAL = 90;

	//Start
	protected void Start(){
		// Life is assigned after base.Start, so this value replaces anything base.Start writes to
		// enemyRemainLife.
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
		//generate bullet
		bulletIntervalMod = rnd.Next (0, BULLET_INTERVAL);
	}
	//Attack From Sub Class


	/************ ATTACK!  ************/
	//弾を１発だけ発射する
	protected override void ShootBullet(){
		// Fires only when stgFrameCount modulo 90 equals the phase drawn in Start (0 to 89, since
		// Next excludes 90). For example, phase 30 fires at frames 30, 120 and 210.
		if (stgFrameCount % BULLET_INTERVAL == bulletIntervalMod) {
			//プレイヤーとの距離を求める
			float distance = SaitamaUtil.getDistaneFromPlayer (transform.position);
			//射撃範囲外
			if (SUPPRESS_RANGE > distance) {
				// A shot skipped by the range or height checks is lost until the next interval.
				return;
			}
			//画面下部はしない
			if (transform.position.y < SUPPRESS_POS) {
				return;
			}

			//generate
			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
			//set
			enemyBullet.transform.position = transform.position;
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
			// Uses the bulletAngle kept by the base class, not a fresh aim at the player.
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = this.bulletAngle;
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.04f;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_BLUE);

		}
	}

	//死ぬモーション
	protected override void DestroyMySelf(){
		//generate fadeaway
		GameObject fadeaway = Instantiate(fadeawayEnemyGround);
		fadeaway.transform.position = transform.position;
		// Parenting to the background makes the wreck scroll with the ground.
		fadeaway.transform.parent = BackGroundManager.instance.transform;
		//set Coin
		fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
		fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
		fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
		fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}
}
