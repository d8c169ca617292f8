/*
 * Fires paired red bullets toward the player from its right and left shoot points, three times in
 * the first half of each 120-call cycle. On death it leaves a dust fade-away effect with silver
 * coins. Start picks a random offset inside BULLET_INTERVAL, so separately spawned copies usually
 * fire on different calls.
 */
using UnityEngine;

public class Enemy24SmallKobatonFemale : EnemyX4SmallKobatonFemale {

	protected const int ENEMY_LIFE = 30;
	protected int bulletCounter;
	protected float aimAngle;

	protected int BULLET_INTERVAL = 20;
	/// <summary>
	/// Random value from 0 to 19, since Next excludes its upper bound.
	/// </summary>
	protected int bulletIntervalMod;

	protected void Start()
	{
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
		bulletIntervalMod = rnd.Next (0, BULLET_INTERVAL);
	}
	protected override void ShootBullet()
	{

		// Fires when the counter equals the offset plus 0, 20 or 40. With an offset of 7 that is
		// counts 7, 27 and 47, and counts 60 to 119 are silent.
		if (bulletCounter % BULLET_INTERVAL == bulletIntervalMod && bulletCounter < 60)
		{
			// Both bullets share one aim: the player's direction plus a random offset within 10
			// degrees either side.
			aimAngle = SaitamaUtil.getAngle (transform.position) + (float)rnd.NextDouble()*20-10;

			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();

			enemyBullet.transform.position = transformShootRight.position;
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = aimAngle;
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 3.0f / 100.0f;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);



			enemyBullet = SaitamaUtil.GetEnemyBullet ();

			enemyBullet.transform.position = transformShootLeft.position;
			enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
			enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = aimAngle;
			enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 3.0f / 100.0f;
			enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
		}

		bulletCounter++;

		if (bulletCounter >= 120)
		{
			bulletCounter = 0;
		}


	}



	protected override void DestroyMySelf()
	{
		GameObject effect = Instantiate (fadeawayEnemyDust);
		effect.transform.position = transform.position;
		GameManagerSe.soundPoyo ();
		effect.GetComponent<FadeawayEnemy> ().revengeMax = 5;
		effect.GetComponent<FadeawayEnemy> ().revengeInterval = 5;
		effect.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMin = 1;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMax = 4;
		effect.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		
		Destroy (gameObject);
	}


}
