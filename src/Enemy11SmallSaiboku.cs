/*
 * Runs a ground enemy with 30 life that repeats a 90-call cycle. At the start of each cycle it
 * aims at the player, then fires seven-bullet red fans. On death it leaves a dust fade-away
 * carrying two gold coin bases.
 */
using UnityEngine;

public class Enemy11SmallSaiboku : EnemyX1SmallSaiboku {
	//ENEMY_LIFE
	protected const int ENEMY_LIFE = 30;

	//Shoot
	protected int bulletInterval = 120;
	/// <summary>
	/// Starting at 119 (at least 90), the first call wraps the counter to 0, so aiming and firing
	/// begin on the second call.
	/// </summary>
	protected int bulletCounter = 119;
	protected float aimAngle = 270.0f;//地面の敵
	//Start
	protected void Start(){
		enemyRemainLife = ENEMY_LIFE;
		base.Start ();
	}
	//Attack From Sub Class


	/************ ATTACK!  ************/
	//ショット
	protected override void ShootBullet(){
		//何もしないフレーム
		//狙いを定めるフレーム
		if (bulletCounter == 0) {
			aimAngle = SaitamaUtil.getAngle (transform.position);
		}

		//ショットを開始しましょう
		if (bulletCounter <= ENEMY_LIFE && bulletCounter % 5 == 0) {
			// ENEMY_LIFE (30) also serves as the end of the firing window. Counters 0, 5, … 30
			// give seven volleys, all at the angle taken at counter 0.
			GameManagerSe.soundShortBomb ();
			// Offsets -75 to 75 in steps of 25 give seven bullets spanning 150 degrees.
			for (float angleOffset = -75.0f; angleOffset <= 75.0f; angleOffset += 25.0f) {
				//弾を生成
				//生成した弾の角度を調整
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
				//位置を調整
				enemyBullet.transform.position = transform.position;
				enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
				enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = aimAngle + angleOffset;
				enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.05f;
				enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
		bulletCounter++;
		//カウンタリセット
		if (bulletCounter >= 90) {
			bulletCounter = 0;
		}
	}

	//死ぬモーション
	protected override void DestroyMySelf(){
		//generate fadeaway
		GameObject fadeaway = Instantiate(fadeawayEnemyDust);
		fadeaway.transform.position = transform.position + Vector3.up * 0.3f;
		//set Coin
		fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 2;
		fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2.0f;
		fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
		fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}
}
