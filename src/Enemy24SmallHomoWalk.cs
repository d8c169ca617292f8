/*
 * Fires one randomly spread blue bullet toward the player up to three times per cycle, and leaves
 * a dust fade-away effect on death. ShootBullet counts its own calls and stays silent for most of
 * each cycle. It skips a shot when the player is within SUPPRESS_RANGE or the enemy is at or below
 * SUPPRESS_POS.
 */
using UnityEngine;

public class Enemy24SmallHomoWalk : EnemyX4SmallHomoWalk
{
	protected const int ENEMY_LIFE = 20;
	protected int bulletCounter;

	protected void Start()
	{
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void ShootBullet()
	{
		// The counter is incremented before the check, so counts 1 to 44 return early. Counts 48,
		// 54 and 60 can fire, and at 61 the reset below starts a new 61-call cycle.
		bulletCounter++;

		if (bulletCounter < 45)
		{
			return;
		}

		float distance = SaitamaUtil.getDistaneFromPlayer (transform.position);
		if (bulletCounter % 6 == 0)
		{
			if (SUPPRESS_RANGE < distance)
			{
				if (transform.position.y > SUPPRESS_POS)
				{
					// NextDouble is in [0,1), so the shot lands within 25 degrees either side of
					// the player's direction.
					float aimAngle = SaitamaUtil.getAngle (transform.position) + (float)rnd.NextDouble () * 50-25;

					GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();

					enemyBullet.transform.position = transform.position;
					enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
					enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
					enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = aimAngle;
					enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 2.0f / 100.0f;
					enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
				}
			}
		}


		if (bulletCounter > 60)
		{
			bulletCounter = 0;
		}

	}

	protected override void DestroyMySelf()
	{
		GameObject effect = Instantiate (fadeawayEnemyDust);
		effect.transform.position = transform.position;
		effect.GetComponent<FadeawayEnemy> ().revengeMax = 3;
		effect.GetComponent<FadeawayEnemy> ().revengeInterval = 3;

		effect.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMin = 1;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMax = 4;
		effect.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

		GameManagerSe.soundPoyo ();
		Destroy (gameObject);
	}
}
