/*
 * A high-life enemy (180) that fires on a fixed frame schedule. It alternates sweeping volleys of
 * large blue bullets from its right and left with single cannon shots, and mirrors that order by
 * shootDirection. The shared bulletCounter drives each sweep, and the schedule resets it between
 * windows. When destroyed it fades its three sprites over 20 calls of DestoryMySelf, releases dust
 * and sky effects at set steps, and then removes itself.
 */
using UnityEngine;

public class Enemy25SmallJumangokuA : EnemyX5SmallJumangokuA {

	private const int ENEMY_LIFE = 180;
	
	public Enemy25SmallJumangokuA () {
	}
	
	protected void Start () {
		// Life is set before base.Start here, the reverse of the order in Enemy25SmallAtsubeiGold.
		enemyRemainLife = ENEMY_LIFE;
		base.Start ();
	}
	
	//オーバーライド　60フレーム以降 左右交互に打つ
	protected override void ShootBullet() {
		// In the RIGHT case the schedule is: frames 60-89 right volleys, 120 right cannon, 180-239
		// left volleys, 300 left cannon, 360-389 right volleys, 420-479 left volleys. LEFT swaps
		// every side. No reset comes before the first window at frame 60, so that window starts
		// from whatever value bulletCounter holds on entry.
		switch(shootDirection){
		//右に移動
		case SHOOT_DIRECTION.RIGHT:
			if( ( stgFrameCount >= 60  ) && ( stgFrameCount < 90  ) ) {
				ShootBulletRight();
				}
			if( ( stgFrameCount == 120  ) ) {
				ShootGoboRight();
			}
			if( ( stgFrameCount == 180  ) ) {
				// The counter is reset so the next window begins its sweep at offset 0 and speed
				// 0.05.
				bulletCounter = 0;
			}
			if( ( stgFrameCount >= 180  ) && ( stgFrameCount < 240  ) ) {
				ShootBulletLeft();
			}
			if( ( stgFrameCount == 300  ) ) {
				ShootGoboLeft();
			}
			if( ( stgFrameCount == 360  ) ) {
				bulletCounter = 0;
			}
			if( ( stgFrameCount >= 360  ) && ( stgFrameCount < 390  ) ) {
				ShootBulletRight();
			}
			if( ( stgFrameCount == 420  ) ) {
				bulletCounter = 0;
			}
			if( ( stgFrameCount >= 420  ) && ( stgFrameCount < 480  ) ) {
				ShootBulletLeft();
			}
			break;
			//左に移動
		case SHOOT_DIRECTION.LEFT:
			if( ( stgFrameCount >= 60  ) && ( stgFrameCount < 90  ) ) {
				ShootBulletLeft();
			}
			if( ( stgFrameCount == 120  ) ) {
				ShootGoboLeft();
			}
			if( ( stgFrameCount == 180  ) ) {
				bulletCounter = 0;
			}
			if( ( stgFrameCount >= 180  ) && ( stgFrameCount < 240  ) ) {
				ShootBulletRight();
			}
			if( ( stgFrameCount == 300  ) ) {
				ShootGoboRight();
			}
			if( ( stgFrameCount == 360  ) ) {
				bulletCounter = 0;
			}
			if( ( stgFrameCount >= 360  ) && ( stgFrameCount < 390  ) ) {
				ShootBulletLeft();
			}
			if( ( stgFrameCount == 420  ) ) {
				bulletCounter = 0;
			}
			if( ( stgFrameCount >= 420  ) && ( stgFrameCount < 480  ) ) {
				ShootBulletRight();
			}
			break;
		}
	}

	//砲台の右を発射
	private void ShootGoboRight() {
		// If the right cannon reference is null, the left one is fired instead, so a single
		// remaining cannon still fires at both scheduled frames.
		if( cannonRight != null ) {
			cannonRight.isFired = true;
			} else if( cannonLeft != null ) {
				cannonLeft.isFired = true;
			}
	}

	//砲台の左を発射
	private void ShootGoboLeft() {
		if( cannonLeft != null ) {
			cannonLeft.isFired = true;
			} else if( cannonRight != null ) {
				cannonRight.isFired = true;
			}
	}

	//右発射
	private void ShootBulletRight() {
		// Volleys fire only while the counter is 20 or less and a multiple of 4: at 0, 4, 8, 12,
		// 16 and 20, which gives six volleys per window. A 30-frame window and a 60-frame window
		// therefore fire the same six volleys.
		if( bulletCounter <= 20 ) {
			if( bulletCounter % 4 == 0 ) {
				GameManagerSe.soundShortBomb ();
				//弾の位置
				var bulletPos = transform.position + Vector3.right * 2f * (bulletCounter - 10) / 20;
				//自機を打つ角度
				var myAngle = SaitamaUtil.getAngle( bulletPos );
				//弾の角度と　角度の偏差
				for( float deviationAngle = -60; deviationAngle <= 60; deviationAngle += 30 ) {
					for( float deviationAngle2 = -3; deviationAngle2 <= 3; deviationAngle2 += 3 ) {
						var bullet2 = SaitamaUtil.GetEnemyBullet();
						bullet2.transform.position = bulletPos;
						bullet2.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
						bullet2.GetComponent<EnemyBullet>().hitDepth = 0.1f;
						bullet2.GetComponent<EnemyBullet>().bulletAngle = myAngle + deviationAngle + deviationAngle2;
						// Each later volley is faster: 0.05 at counter 0, rising to 0.07 at
						// counter 20.
						bullet2.GetComponent<EnemyBullet>().verocityScalar = 0.05f + bulletCounter * 0.001f;
						bullet2.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
					}
				}
			}
		}
		// The counter advances on every call, even past 20, so the window stops firing until the
		// schedule resets it.
		bulletCounter++;
	}
	
	//左発射
	private void ShootBulletLeft() {
		if( bulletCounter <= 20 ) {
			// The volley schedule, origin sweep, spread and speeds match ShootBulletRight.
			if( bulletCounter % 4 == 0 ) {
				GameManagerSe.soundShortBomb ();
				//弾の位置
				var bulletPos = transform.position + Vector3.right * 2f * (bulletCounter - 10) / 20;
				//自機を打つ角度
				var myAngle = SaitamaUtil.getAngle( bulletPos );
				//弾の角度と　角度の偏差
				for( float deviationAngle = -60; deviationAngle <= 60; deviationAngle += 30 ) {
					for( float deviationAngle2 = -3; deviationAngle2 <= 3; deviationAngle2 += 3 ) {
						var bullet2 = SaitamaUtil.GetEnemyBullet();
						bullet2.transform.position = bulletPos;
						bullet2.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
						bullet2.GetComponent<EnemyBullet>().hitDepth = 0.1f;
						bullet2.GetComponent<EnemyBullet>().bulletAngle = myAngle + deviationAngle + deviationAngle2;
						bullet2.GetComponent<EnemyBullet>().verocityScalar = 0.05f + bulletCounter * 0.001f;
						bullet2.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
					}
				}
			}
		}
		bulletCounter++;
	}
	
	//オーバーライド　倒される最後のエフェクト
	protected override void DestoryMySelf() {
		//透明度変更
		var alpha = 1 - destroyCounter / 20.0f;
		sprite01.color = new Color (1, 1, 1, alpha);
		sprite02.color = new Color (1, 1, 1, alpha);
		sprite03.color = new Color (1, 1, 1, alpha);

		if( destroyCounter == 0 ) { 
			// Removing the sky hit object on the first step ends further hits while the fade
			// plays.
			Destroy (gameObjectSkyHit.gameObject);
		}
		if( destroyCounter == 1 ) {
            var dust = Instantiate(fadeawayEnemyDust);
			// Two silver dust puffs appear half a unit left at step 1 and half a unit right at
			// step 4.
			dust.transform.position = transform.position + Vector3.right * -0.5f;
			dust.GetComponent<FadeawayEnemy> ().revengeMax = 2;
			dust.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 2f;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 6f;
			dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}
		if( destroyCounter == 4 ) {
            var dust = Instantiate(fadeawayEnemyDust);
			dust.transform.position = transform.position + Vector3.right * 0.5f;
			dust.GetComponent<FadeawayEnemy> ().revengeMax = 2;
			dust.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 2f;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 6f;
			dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}
		if( destroyCounter == 10 ) {
            // At step 10 the larger sky effect appears at the center, with revengeMax 5.
            var dust = Instantiate(fadeawayEnemySky);
			dust.transform.position = transform.position;
			dust.GetComponent<FadeawayEnemy> ().revengeMax = 5;
			dust.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMin = 2f;
			dust.GetComponent<FadeawayEnemy> ().coinRangeMax = 6f;
			dust.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo ();
		}
		if( destroyCounter >= 20 ) {
            // Destroy is reached once the alpha has reached 0 at step 20.
            Destroy (gameObject);
		}
		destroyCounter++;
	}
}
