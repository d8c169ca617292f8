using UnityEngine;

public class Enemy15SmallMalaria : EnemyX5SmallMalaria {

	protected const int ENEMY_LIFE = 15;
	protected const int BULLET_INTERVAL = 40;

	protected int bulletIntervalMod;

	// Use this for initialization
	protected void Start () {
		// Here base.Start runs first, so the life and phase set below override whatever the base
		// set.
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
		// A random phase in 0 to 39 keeps a group of these enemies from all firing on the same
		// frame.
		bulletIntervalMod = rnd.Next (0, BULLET_INTERVAL); 
	}

	protected override void ShootBullet () {
		if (stgFrameCount % BULLET_INTERVAL == bulletIntervalMod) {
			GameObject gameObject = SaitamaUtil.GetEnemyBullet ();
			gameObject.transform.position = transform.position;
	
			gameObject.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			gameObject.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
			gameObject.GetComponent<EnemyBullet> ().bulletAngle = SaitamaUtil.getAngle (this.transform.position);
			// Bullet speed matches the enemy's own SPEED_MOVE, so retuning the movement speed also
			// changes the bullet speed.
			gameObject.GetComponent<EnemyBullet> ().verocityScalar = SPEED_MOVE;
			gameObject.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
		}
	}

	protected override void DestroyMySelf () {
		GameObject gameObject = (GameObject)Instantiate (fadeawayEnemyDust);
		gameObject.transform.position = transform.position;
		gameObject.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		gameObject.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		gameObject.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		gameObject.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();

		Destroy (this.gameObject);
	}


}
