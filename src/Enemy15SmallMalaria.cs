/*
 * Gives the small malaria enemy a life of 15 and a single aimed shot every 40 frames, at a random
 * phase and at the enemy's own SPEED_MOVE. On death it drops one dust effect with silver coins in
 * a single call.
 */
using UnityEngine;

public class Enemy15SmallMalaria : EnemyX5SmallMalaria {

	protected const int ENEMY_LIFE = 15;
	protected const int BULLET_INTERVAL = 40;

	protected int bulletIntervalMod;

	// Use this for initialization
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
		// Life is set after base.Start, so it replaces any value the base assigns. The phase runs
		// from 0 to 39, so enemies spawned together fire on different frames; a phase of 7 fires
		// on frames 7, 47, 87 and so on.
		bulletIntervalMod = rnd.Next (0, BULLET_INTERVAL); 
	}

	protected override void ShootBullet () {
		if (stgFrameCount % BULLET_INTERVAL == bulletIntervalMod) {
			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();
			enemyBullet.transform.position = transform.position;
	
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = SaitamaUtil.getAngle (this.transform.position);
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = SPEED_MOVE;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
		}
	}

	protected override void DestroyMySelf () {
		GameObject fadeaway = Instantiate (fadeawayEnemyDust);
		fadeaway.transform.position = transform.position;
		fadeaway.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		fadeaway.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();

		Destroy (this.gameObject);
	}


}
