/*
 * Fires a five-bullet red spread at the player several times per cycle. On death it leaves a sky
 * fade-away effect, plus a bomb item if hasBomb is set. ShootBullet captures the aim angle at the
 * start of each cycle, and ShootBulletUnit offsets each bullet's spawn point and angle from it.
 */
using UnityEngine;

public class Enemy24SmallHomoFly : EnemyX4SmallHomoFly
{


	protected const int ENEMY_LIFE = 50;
	private const int BULLET_INTERVAL = 84;
	private int bulletCount;
	private float aimAngle = 280.0f;

	/// <summary>
	/// base.Start() runs first, so ENEMY_LIFE replaces any life the base sets.
	/// </summary>
	protected void Start()
	{
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void ShootBullet()
	{


		// The angle is taken once per cycle, so all five volleys fly toward where the player was
		// when the cycle began.
		if (bulletCount == 0)
		{
			aimAngle = SaitamaUtil.getAngle (transform.position);
		}

		// Counts 0, 4, 8, 12 and 16 fire. With the reset below, the cycle is 85 calls and gives
		// five volleys of five bullets.
		if (bulletCount <= 16)
		{
			if (bulletCount % 4 == 0)
			{
				// The center bullet starts above the enemy and flies straight at the aim. The
				// lower pair spreads 10 degrees to each side, and the wide side pair spreads 20.
				ShootBulletUnit (0.0f, 0.5f, 0);
				ShootBulletUnit (-0.5f, -0.5f, -10);
				ShootBulletUnit (0.5f, -0.5f, 10);

				ShootBulletUnit (0.8f, 0.2f, 20);
				ShootBulletUnit (-0.8f, 0.2f, -20);
			}

		}
		bulletCount++;
		if (bulletCount > BULLET_INTERVAL)
		{
			bulletCount = 0;
		}


	}



	private void ShootBulletUnit(float posX, float posY, float angle)
	{
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet ();

		enemyBullet.transform.position = transform.position + new Vector3 (posX, posY, 0);
		enemyBullet.GetComponent<EnemyBullet> ().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet> ().hitDepth = 0.1f;
		enemyBullet.GetComponent<EnemyBullet> ().bulletAngle = aimAngle + angle;
		enemyBullet.GetComponent<EnemyBullet> ().verocityScalar = 8.0f / 100.0f;
		enemyBullet.GetComponent<EnemyBullet> ().setBulletPicture (EnemyBullet.BULLET_PICTURE.LASER_RED);

	}

	protected override void DestroyMySelf()
	{
		GameObject effect = Instantiate (fadeawayEnemySky);
		effect.transform.position = transform.position;
		effect.GetComponent<FadeawayEnemy> ().revengeMax = 8;
		effect.GetComponent<FadeawayEnemy> ().revengeInterval = 3;

		effect.GetComponent<FadeawayEnemy> ().coinCountBase = 2;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMin = 1;
		effect.GetComponent<FadeawayEnemy> ().coinRangeMax = 4;
		effect.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;


		// A bomb item drops at the death position only when hasBomb is set.
		if (hasBomb)
		{
			GameObject item = Instantiate (itemBomb);
			item.transform.position = transform.position;
		}

		GameManagerSe.soundPoyo ();
		Destroy (gameObject);
	}





}
