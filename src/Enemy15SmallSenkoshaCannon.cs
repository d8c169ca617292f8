/*
 * Gives the small senkosha cannon 30 life and a burst of aimed red lasers spawned 2 units below
 * it. On death it leaves a dust effect with silver coins in one call.
 */
using UnityEngine;

public class Enemy15SmallSenkoshaCannon : EnemyX5SmallSenkoshaCannon {

	const int ENEMY_LIFE = 30;

	protected void Start () {
		enemyRemainLife = ENEMY_LIFE;

		base.Start ();	
	}
	protected override void ShootBullet () {
		// Shots fall on multiples of 8 within the first 41 frames of each 70-frame window. Because
		// 70 is not a multiple of 8, the count varies: frames 0 to 40 give six shots, while frames
		// 70 to 110 give five.
		if (stgFrameCount % 70 <= 40 && stgFrameCount % 8 == 0) {
			float angle = SaitamaUtil.getAngle (transform.position);

			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
			enemyBullet.transform.position = transform.position + Vector3.down * 2f;

			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angle;
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.06f;
			enemyBullet.GetComponent<EnemyBullet> ().frameBulletStop = 0;
			// The acceleration frame is ENEMY_LIFE, which is 30.
			enemyBullet.GetComponent<EnemyBullet> ().frameBulletAccel = ENEMY_LIFE;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);
		}
	}

	protected override void DestoryMySelf() {
		GameObject effect = Instantiate (fadeawayEnemyDust);
		effect.transform.position = transform.position;
		effect.GetComponent<FadeawayEnemy> ().coinCountBase = 3;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		effect.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();

		Destroy (this.gameObject);
	}

}
