/*
 * An enemy with 170 life that fires in two phases by frame. In frames 81-124 it fires red
 * accelerating laser fans from two muzzle points, aimed by angles cached at frame 80. From frame
 * 360 on, it fires alternating blue fans every 30 frames. When destroyed it fades its three
 * sprites over 20 calls and releases dust and sky effects at set steps, much like
 * Enemy25SmallJumangokuA but with different coin ranges and revenge values.
 */
using UnityEngine;

public class Enemy25SmallJumangokuB : EnemyX5SmallJumangokuB {

	private const int ENEMY_LIFE = 170;
	/// <summary>
	/// The two muzzle offsets sit 0.8 units below the center and 0.8 units to each side.
	/// </summary>
	protected Vector3 POS_SHOOT_RIGHT = new Vector3 (0.8f, -0.8f, 0);
	protected Vector3 POS_SHOOT_LEFT = new Vector3 (-0.8f, -0.8f, 0);
	/// <summary>
	/// These angles are computed once, at frame 80, so every straight volley keeps the aim taken at
	/// that moment.
	/// </summary>
	protected float angleRight;
	protected float angleLeft;
	
	public Enemy25SmallJumangokuB () {
	}
	
	protected void Start () {
		enemyRemainLife = ENEMY_LIFE;
		base.Start ();
	}
	
	//オーバーライド　
	protected override void ShootBullet() {
		// This calls the straight pattern for frames 80 through 150, but that method's own checks
		// limit shots to frames 81-124.
		if (stgFrameCount >= 80  && stgFrameCount <= 150) {
			ShootBulletStraight();
		}
		if( stgFrameCount >= 360 ) {
			ShootBulletWay();
		}
	}

	protected void ShootBulletStraight() {
		if( stgFrameCount == 80 ) {
			angleRight = SaitamaUtil.getAngle(transform.position + POS_SHOOT_RIGHT);
			angleLeft = SaitamaUtil.getAngle(transform.position + POS_SHOOT_LEFT);
		}
		// 81 % 5 is 1, so the right muzzle fires on frames 81, 86 and so on through 121: nine
		// volleys. Only these volleys play the sound.
		if (stgFrameCount >= 81 && stgFrameCount < 125 && stgFrameCount % 5 == (81%5)) {
			GameManagerSe.soundShortBomb ();
			// The offsets -36, -12, 12 and 36 give 4 lasers per volley, symmetric around the
			// cached aim.
			for (var deviationAngle = -36; deviationAngle <= 36; deviationAngle += 24) {
                var bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position + POS_SHOOT_RIGHT;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = angleRight + deviationAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                bullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
                bullet.GetComponent<EnemyBullet>().frameBulletAccel = 30;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
			}
		}
		// 82 % 5 is 2, so the left muzzle fires one frame after each right volley, on frames 82
		// through 122.
		if (stgFrameCount >= 81 && stgFrameCount < 125 && stgFrameCount % 5 == (82%5)) {
			for (var deviationAngle = -36; deviationAngle <= 36; deviationAngle += 24) {
                var bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position + POS_SHOOT_LEFT;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = angleLeft + deviationAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
                bullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
                bullet.GetComponent<EnemyBullet>().frameBulletAccel = 30;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
			}
		}
	}

	protected void ShootBulletWay() {
		// The aim is recomputed for each fan. At multiples of 60 the fan has 7 bullets, from -60
		// to 60 in steps of 20.
		if (stgFrameCount % 60 == 0) {
			var myAngle = SaitamaUtil.getAngle (transform.position);
			for (var deviationAngle = -60; deviationAngle <= 60; deviationAngle += 20) {
                var bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = myAngle + deviationAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
			}
		}
		// At 30 past each 60, a 6-bullet fan from -50 to 50 falls between the previous fan's
		// angles, 10 degrees off each one.
		if (stgFrameCount % 60 == 30) {
			var myAngle = SaitamaUtil.getAngle (transform.position);
			for (var deviationAngle = -50; deviationAngle <= 50; deviationAngle += 20) {
                var bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position;
                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                bullet.GetComponent<EnemyBullet>().bulletAngle = myAngle + deviationAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
			}
		}
	}

	//オーバーライド　倒される最後のエフェクト
	protected override void DestoryMySelf() {
		//透明度変更
		var alpha = 1 - destroyCounter / 20.0f;
		sprite01.color = new Color (1, 1, 1, alpha);
		sprite02.color = new Color (1, 1, 1, alpha);
		sprite03.color = new Color (1, 1, 1, alpha);
		
		if( destroyCounter == 0 ) { 
			Destroy (gameObjectSkyHit.gameObject);
		}
		if( destroyCounter == 1 ) {
            var dust = Instantiate(fadeawayEnemyDust);
			dust.transform.position = transform.position + Vector3.right * -0.5f;
			dust.GetComponent<FadeawayEnemy> ().revengeMax = 2;
			dust.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 2f;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}
		if( destroyCounter == 4 ) {
            var dust = Instantiate(fadeawayEnemyDust);
			dust.transform.position = transform.position + Vector3.right * 0.5f;
			dust.GetComponent<FadeawayEnemy> ().revengeMax = 2;
			dust.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 2f;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}
		if( destroyCounter == 10 ) {
            // Compared with JumangokuA, the sky effect here has revengeMax 6 and a revengeInterval
            // of 1, and coins range up to 4 instead of 6.
            var dust = Instantiate(fadeawayEnemySky);
			dust.transform.position = transform.position;
			dust.GetComponent<FadeawayEnemy> ().revengeMax = 6;
			dust.GetComponent<FadeawayEnemy> ().revengeInterval = 1;
			dust.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 2f;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
			dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}
		if( destroyCounter >= 20 ) {
            Destroy(gameObject);
		}
		destroyCounter++;
	}
}
