using UnityEngine;

/// <summary>
/// Runs a red car with 15 life that fires a red laser each time its counter passes bulletInterval.
/// On death it leaves a ground fade-away carrying three gold coin bases and spawns an
/// EnemyCommonSaitama prefab at its position. Unlike the blue car, it fires on a counter rather
/// than a frame phase.
/// </summary>
public class Enemy11SmallCarRed : EnemyX1SmallCarRed {
	//ENEMY_LIFE
	protected const int ENEMY_LIFE = 15;
	protected GameObject enemySaitama;


	//Start
	protected void Start(){
		// Life and the prefab are set before base.Start, so base.Start already sees them. Any life
		// that base.Start writes afterwards would win.
		enemyRemainLife = ENEMY_LIFE;
		enemySaitama = (GameObject)Resources.Load ("Prefabs/EnemyCommon/EnemyCommonSaitama");
		base.Start ();
	}
	//Attack From Sub Class


	/************ ATTACK!  ************/
	//弾を射撃
	protected override void ShootBullet(){
		// The counter counts every call and is zeroed once it exceeds bulletInterval, so an
		// interval of N fires every N + 1 calls.
		bulletCounter++;
		//一定間隔で射撃
		if (bulletCounter > bulletInterval) {
			// The reset happens before the range and height checks, so a suppressed shot still
			// costs a full interval.
			bulletCounter = 0;

			//プレイヤーとの距離を求める
			float distance = SaitamaUtil.getDistaneFromPlayer (transform.position);
			//射撃範囲外
			if (SUPPRESS_RANGE > distance) {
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
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = this.bulletAngle;
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.05f;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);
		}
	}

	//死ぬモーション
	protected override void DestroyMySelf(){
		//generate fadeaway
		GameObject fadeaway = Instantiate(fadeawayEnemyGround);
		fadeaway.transform.position = transform.position;
		fadeaway.transform.parent = BackGroundManager.instance.transform;
		//set Coin
		fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 3;
		fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
		fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
		fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

		GameManagerSe.soundPoyo ();

		GameObject enemy00SaitmaObj = Instantiate(enemySaitama);
		// The spawned prefab is not parented to the background, unlike the fade-away.
		enemy00SaitmaObj.transform.position = transform.position;

		Destroy (this.gameObject);
	}
		
}
