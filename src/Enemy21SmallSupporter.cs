/*
 * A weak escort enemy with 6 life that fires one slow ball toward getAngle's result every 40
 * frames, at a random phase. On death it leaves a dust effect with silver coins.
 */
using UnityEngine;

public class Enemy21SmallSupporter : EnemyX1SmallSupporter {

	protected const int ENEMY_LIFE = 6;

	protected int bulletIntervalMod;
	protected int BULLET_INTERVAL = 40;

	// Use this for initialization
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
		// The phase is 0 to 39, one of the values stgFrameCount % 40 can produce, so each
		// supporter fires on its own frame of the period.
		bulletIntervalMod = rnd.Next (0, BULLET_INTERVAL);
	}

	protected override void ShootBullet(){
		if (this.stgFrameCount % BULLET_INTERVAL == bulletIntervalMod) {
			float playerDistane = SaitamaUtil.getDistaneFromPlayer (this.transform.position);
			if (SUPPRESS_RANGE > playerDistane) {
				return;
			}
			if (this.transform.position.y < SUPPRESS_POS) {
				return;
			}

			// Jitter is NextDouble*20 - 10, which falls in [-10, 10) degrees around the aim.
			float bulletAngle = SaitamaUtil.getAngle (this.transform.position)+((float)rnd.NextDouble ()*20f-10f);
			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
			enemyBullet.transform.position = this.transform.position;
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = bulletAngle;
			// At 0.03 this is slower than the cars' 0.05 bullets.
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.03f;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture(EnemyBullet.BULLET_PICTURE.SOCCER);
		}
	}

	protected override void DestroyMySelf(){
		GameObject fadeawayEnemyObj = Instantiate (fadeawayEnemyDust);
		fadeawayEnemyObj.transform.position = this.transform.position;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().revengeMax = 1;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 5f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}

}
