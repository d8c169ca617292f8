using UnityEngine;

/// <summary>
/// Runs a weak enemy with 5 life that fires one slow soccer-ball bullet per 120-frame interval, on
/// a random phase. Each shot aims at the player with up to 10 degrees of jitter. On death it leaves
/// a dust fade-away carrying one silver coin base.
/// </summary>
public class Enemy11SmallSupporter : EnemyX1SmallSupporter {
	//ENEMY_LIFE
	protected const int ENEMY_LIFE = 5;

	//BulletInterval
	protected int bulletIntervalMod;
	protected int BULLET_INTERVAL = 120;

	//Start
	protected void Start(){
		base.Start ();
		// Life is assigned after base.Start, so this value replaces anything base.Start sets. The
		// phase drawn next falls between 0 and 119.
		enemyRemainLife =ENEMY_LIFE;
		//generate bullet
		bulletIntervalMod = rnd.Next (0, BULLET_INTERVAL);
	}
	//Attack From Sub Class


	/************ ATTACK!  ************/
	//弾を１発だけ発射する
	protected override void ShootBullet(){
		// For example, phase 7 fires at frames 7, 127 and 247, unless the range or height checks
		// skip that frame.
		if (stgFrameCount % BULLET_INTERVAL == bulletIntervalMod) {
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

			//ぶれさせた射撃
			float bulletAngleFurue = SaitamaUtil.getAngle(transform.position) + (float)rnd.NextDouble () * 20.0f - 10.0f;
			//generate
			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
			//set
			enemyBullet.transform.position = transform.position;
			// The jitter is 20 × NextDouble − 10, which lies in [-10, 10) degrees around the aim
			// at the player.
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = bulletAngleFurue;
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.03f;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.SOCCER);

		}
	}

	//死ぬモーション
	protected override void DestroyMySelf(){
		//generate fadeaway
		GameObject fadeaway = Instantiate(fadeawayEnemyDust);
		// Unlike the car enemies, this fade-away is not parented to the background.
		fadeaway.transform.position = transform.position;
		//set Coin
		fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
		fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
		fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 5.0f;
		fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}
}
