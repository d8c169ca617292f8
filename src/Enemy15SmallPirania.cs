/*
 * Gives the small pirania enemy 10 life and a loosely aimed slow shot once every 35 frames, at a
 * random phase for each enemy. The shot is held back when the player is near or when the enemy is
 * below y -2. On death it spawns a dust effect with silver coins in one call.
 */
using UnityEngine;

public class Enemy15SmallPirania : EnemyX5SmallPirania {

	protected const int ENEMY_LIFE = 10;
	protected const int BULLET_INTERVAL = 35;
	protected const float SUPPRESS_RANGE = 2.5f;
	protected const float SUPPRESS_POS_Y = -2.0f;

	protected int bulletIntervalMod;

	// Use this for initialization
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
		bulletIntervalMod = rnd.Next (0, BULLET_INTERVAL); 
	}

	protected override void ShootBullet () {
		if (stgFrameCount % BULLET_INTERVAL == bulletIntervalMod) {
			float playerDistance = SaitamaUtil.getDistaneFromPlayer (transform.position);
			// A shot cancelled by either check is not retried; the next chance comes 35 frames
			// later. For example, a player 2 units away blocks the shot because 2.5 > 2.
			if (SUPPRESS_RANGE > playerDistance) {
				return;
			}

			if (transform.position.y < SUPPRESS_POS_Y) {
				return;
			}

			// rnd.Next(0, 61) gives 0 to 60, so subtracting 30 scatters the aim by -30 to 30.
			float angle = SaitamaUtil.getAngle (this.transform.position) + rnd.Next (0, 61) - 30;
		
			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
			enemyBullet.transform.position = transform.position;
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = angle;
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 0.02f;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
		}
	}

	protected override void DestroyMySelf () {
		GameObject effect = Instantiate (fadeawayEnemyDust);
		effect.transform.position = transform.position;
		effect.GetComponent<FadeawayEnemy> ().coinCountBase = 4;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		effect.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();

		Destroy (this.gameObject);
	}


}
