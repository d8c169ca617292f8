/*
 * A 400-life enemy that sprays rotating four-way streams each frame of a fixed cycle. Blue bullets
 * turn by 3.03 degrees per frame, and red lasers step by 8 degrees every 12 frames, in three
 * trailing sets. shootDirection sets the direction of the spin. Its destruction runs over ten
 * calls of DestroyMySelf: it clears bullets, releases dust, drops a ground effect attached to the
 * background and then removes itself.
 */
using UnityEngine;

public class Enemy25SmallMiso : EnemyX5SmallMiso {

	protected const int ENEMY_LIFE = 400;
	/// <summary>
	/// A step counter for the multi-call destruction sequence. It starts at 0 and advances once per
	/// DestroyMySelf call.
	/// </summary>
	protected int destroyCounter = 0;
	
	public Enemy25SmallMiso () {
	}
	
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void ShootBullet() {
		switch (shootDirection) {
		case SHOOT_DIRECTION.RIGHT:
			ShootRight ();
			break;
		case SHOOT_DIRECTION.LEFT:
			ShootLeft ();
			break;
		}
	}

	protected void ShootRight() {
		// Blue shots fire only on even frames whose position in a 15-frame cycle is 0 to 7, giving
		// short pulses. For example, frame 30 fires 4 bullets at 90.9, 180.9, 270.9 and 360.9
		// degrees.
		if (stgFrameCount % 15 < 8) {
			if (stgFrameCount % 2 == 0) {
				for (float angle = 0; angle < 360; angle += 90) {
					ShootBlueBullet (stgFrameCount * 3.03f + angle);
				}  
			}
		}
		if ( stgFrameCount % 4 == 1) {
			// Integer division holds the angle for 12 frames at a time. At frame 25, 25 / 12 is 2,
			// so the sets aim at 16, 0 and -16 degrees. Each set is 4-way, giving 12 lasers every
			// 4 frames.
			int angle1 = (stgFrameCount / 12) * 8;
			int angle2 = ((stgFrameCount / 12) - 2) * 8;
			int angle3 = ((stgFrameCount / 12) - 4) * 8;
			for (float angle = 0; angle < 360; angle += 90) {
				ShootBlueRed (angle1 + angle);
				ShootBlueRed (angle2 + angle);
				ShootBlueRed (angle3 + angle);
			} 
		}
	}

	protected void ShootLeft() {
		if (stgFrameCount % 15 < 8) {
			if (stgFrameCount % 2 == 0) {
				for (float angle = 0; angle < 360; angle += 90) {
					// Negating the frame term spins the blue stream the other way.
					ShootBlueBullet (- stgFrameCount * 3.03f + angle);
				}  
			}
		}
		if ( stgFrameCount % 4 == 1) {
			// Negated, angle2 and angle3 trail 16 and 32 degrees on the opposite side, mirroring
			// ShootRight.
			int angle1 = - (stgFrameCount / 12) * 8;
			int angle2 = - ((stgFrameCount / 12) - 2) * 8;
			int angle3 = - ((stgFrameCount / 12) - 4) * 8;
			for (float angle = 0; angle < 360; angle += 90) {
				ShootBlueRed (angle1 + angle);
				ShootBlueRed (angle2 + angle);
				ShootBlueRed (angle3 + angle);
			} 
		}
	}

	protected void ShootBlueBullet(float angle) {
        var bullet = SaitamaUtil.GetEnemyBullet();
		bullet.transform.position = transform.position;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        bullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
	}

	protected void ShootBlueRed(float angle) {
        var bullet = SaitamaUtil.GetEnemyBullet();
		bullet.transform.position = transform.position;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        bullet.GetComponent<EnemyBullet>().bulletAngle = angle;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.06f;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
	}

	//オーバーライド　倒された時大量のゴミ
	protected override void DestroyMySelf() {
		// Step 0 clears the enemy bullets on screen before the effects begin.
		if( destroyCounter == 0 ) { 
			//弾削除
			deleteAllEnemyBullet();
		}
		if( destroyCounter == 1 ) {
			GameManagerSe.soundPoyo ();
            var dust = Instantiate(fadeawayEnemyDust);
			// Step 1 drops two silver dust puffs, half a unit down and one unit to either side.
			dust.transform.position = transform.position + Vector3.down * 0.5f + Vector3.right * 1f;
			dust.GetComponent<FadeawayEnemy> ().revengeMax = 3;
			dust.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 1.5f;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 5f;
			dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            dust = Instantiate(fadeawayEnemyDust);
			dust.transform.position = transform.position + Vector3.down * 0.5f + Vector3.left * 1f;
			dust.GetComponent<FadeawayEnemy> ().revengeMax = 3;
			dust.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 1.5f;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 5f;
			dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		}
		if ( destroyCounter == 8) {
			GameManagerSe.soundPoyo ();
            var dust = Instantiate(fadeawayEnemyGround);
			dust.transform.position = transform.position;
			// The ground effect is parented to the background manager's transform, so it moves
			// with that object rather than staying fixed in world space.
			dust.transform.parent = BackGroundManager.instance.transform;
			dust.GetComponent<FadeawayEnemy> ().revengeMax = 7;
			dust.GetComponent<FadeawayEnemy> ().revengeInterval = 1;
			dust.GetComponent<FadeawayEnemy> ().coinCountBase = 4;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 1.5f;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 5f;
			dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		}
		if (destroyCounter == 9) {
            // This object is removed at step 9, one step after the ground effect appears.
            Destroy(gameObject);
		}
		destroyCounter++;
	}
}
