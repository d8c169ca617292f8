/*
 * Fires paired red bullets toward the player from its right and left shoot points, timed by
 * stgFrameCount. On death it leaves a dust fade-away effect with silver coins. Start draws a
 * random offset so that copies of this enemy fire on different frames.
 */
using UnityEngine;

public class Enemy24SmallKobatonMale : EnemyX4SmallKobatonMale {
	
	protected const int ENEMY_LIFE = 30;
	protected float aimAngle = 270.0f;

	protected int BULLET_INTERVAL = 20;
	protected int bulletIntervalMod;

	protected void Start()
	{
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
		bulletIntervalMod = rnd.Next (0, BULLET_INTERVAL);
	}
	protected override void ShootBullet()
	{


		// The first 60 frames of every 120 are silent, and firing happens only in the second half.
		if (stgFrameCount % 120 < 60)
		{
			return;
		}

		// With an offset of 7, shots come at 67, 87 and 107 in each 120-frame window. Because 120
		// is a multiple of 20, the same three slots repeat every window.
		if (stgFrameCount % BULLET_INTERVAL != bulletIntervalMod)
		{
			return;	
		}

		aimAngle = SaitamaUtil.getAngle (transform.position)+((float)rnd.NextDouble()*20-10f);

		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();

		enemyBullet.transform.position = transformShootRight.position;
		enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		// hitDepth is 0.12 here, against 0.1 for the other bullets in these files.
		enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
		enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = aimAngle;
		enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 3.0f / 100.0f;
		enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);



		enemyBullet = SaitamaUtil.GetEnemyBullet ();

		enemyBullet.transform.position = transformShootLeft.position;
		enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.12f;
		enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = aimAngle;
		enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 3.0f / 100.0f;
		enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
	}



	protected override void DestroyMySelf()
	{
		GameObject effect = Instantiate (fadeawayEnemyDust);
		effect.transform.position = transform.position;
		effect.GetComponent<FadeawayEnemy> ().revengeMax = 5;
		effect.GetComponent<FadeawayEnemy> ().revengeInterval = 5;
		effect.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMin = 1;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMax = 4;
		effect.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

		GameManagerSe.soundPoyo ();
		Destroy (gameObject);
	}


}
