/*
 * Drives one small enemy's firing and its death sequence. ShootBullet moves bulletCounter through
 * a 600-step cycle. Steps 0–299 fire aimed three-way spreads from two muzzles, steps 300–539 fire
 * paired straight streams, and steps 540–599 fire nothing. Within each 60-step sub-cycle,
 * aimAngleRight and aimAngleLeft carry each muzzle's aim from one call to the next.
 * ShootBulletHand adds arm shots on every tenth stgFrameCount, and DestroyMySelf moves
 * destroyCounter one step per call through staged explosions, a bomb drop and removal at step 60.
 */
using UnityEngine;

public class Enemy23SmallYamada : EnemyX3SmallYamada
{
	protected const int ENEMY_LIFE = 800;
	
	/// <summary>
	/// Step index for DestroyMySelf; it starts at 0 and grows by one on each call.
	/// </summary>
	protected int destroyCounter;

	protected int bulletCounter;
	protected float bulletTimer;
	/// <summary>
	/// Aim angles for the right and left muzzles. Each is picked at the start of that muzzle's
	/// volley window and reused by every shot in the window, and both firing patterns share them.
	/// </summary>
	protected float aimAngleRight;
	protected float aimAngleLeft;
	/// <summary>
	/// Muzzle offsets from the enemy's position, half a unit to either side.
	/// </summary>
	protected Vector3 posRight = new Vector3(0.5f, 0f, 0f);
	protected Vector3 posLeft = new Vector3(-0.5f, 0f, 0f);

	protected new void Start()
	{
		base.Start();
		// This is set after base.Start, so this value is the one left in place, whatever the base
		// start-up assigns.
		enemyRemainLife = ENEMY_LIFE;
	}
	/// <summary>
	/// bulletCounter picks the pattern, then advances and wraps at 600. For example, at 299
	/// Shoot3way runs and the counter becomes 300, so the next call runs ShootLinner; calls at
	/// 540–599 fire nothing before the counter wraps to 0.
	/// </summary>
	protected override void ShootBullet()
	{
		if (bulletCounter < 300)
		{
			Shoot3way();
		}
		if (bulletCounter >= 300 && bulletCounter < 540)
		{
			ShootLinner();
		}
		bulletCounter++;
		if (bulletCounter >= 600)
		{
			bulletCounter = 0;
		}
	}
	void Shoot3way()
	{
		//3way
		if (bulletCounter % 60 == 0)
		{
			// The right aim is chosen once per 60 steps: the angle SaitamaUtil.getAngle gives for
			// the right muzzle, plus up to 25 degrees of random spread either way.
			aimAngleRight = SaitamaUtil.getAngle(this.transform.position + posRight) + Random.Range(-25f, 25f);
		}
		int counterMod60 = bulletCounter % 60;
		// The right muzzle fires at steps 0, 10 and 20 of each 60-step cycle. Each volley is three
		// bullets at aim −10, aim and aim +10, all using the aim fixed at step 0.
		if (counterMod60 == 0 || counterMod60 == 10 || counterMod60 == 20)
		{
			for (int angleOffset = -10; angleOffset <= 10; angleOffset += 10)
			{
				GameObject bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = this.transform.position + posRight;
				bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
				bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
				bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngleRight + angleOffset;
				bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet.GetComponent<EnemyBullet>().frameBulletStop = 24;
				bullet.GetComponent<EnemyBullet>().frameBulletStopDuration = 18;
				bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
		if (bulletCounter % 60 == 20)
		{
			// The left aim is refreshed at step 20, before the left volley check below, so the
			// step-20 left volley already uses the new angle.
			aimAngleLeft = SaitamaUtil.getAngle(this.transform.position + posLeft) + Random.Range(-25f, 25f);
		}
		// Left volleys fire at steps 20, 25 and 30, so at step 20 both muzzles fire in the same
		// call. Over steps 0–299 this gives five cycles of 18 bullets each.
		if (counterMod60 == 20 || counterMod60 == 25 || counterMod60 == 30)
		{
			for (int angleOffset = -10; angleOffset <= 10; angleOffset += 10)
			{
				GameObject bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = this.transform.position + posLeft;
				bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
				bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
				bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngleLeft + angleOffset;
				bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet.GetComponent<EnemyBullet>().frameBulletStop = 24;
				bullet.GetComponent<EnemyBullet>().frameBulletStopDuration = 18;
				bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}

	}
	void ShootLinner()
	{
		//Linner
		if (bulletCounter % 60 == 0)
		{
			// ShootLinner only runs from step 300, which is a multiple of 60, so its cycles start
			// at step 0 like Shoot3way's. The random spread here is narrower, ±5 degrees.
			aimAngleRight = SaitamaUtil.getAngle(this.transform.position + posRight) + Random.Range(-5f, 5f);
		}
		// Since 60 is divisible by 3, bulletCounter % 3 equals the in-cycle step % 3. The right
		// side therefore fires at steps 0, 3, …, 24, giving nine volleys per cycle.
		if (bulletCounter % 60 <= 24 && bulletCounter % 3 == 0)
		{
			// The offset takes −0.05 and then 0.05, giving two parallel bullets 0.1 apart on the
			// same heading.
			for(float posOffset = -0.05f; posOffset <= 0.05f; posOffset += 0.1f)
			{
				GameObject bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = this.transform.position + posRight + Vector3.right * posOffset;
				bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
				bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
				bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngleRight;
				bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet.GetComponent<EnemyBullet>().frameBulletStop = 24;
				bullet.GetComponent<EnemyBullet>().frameBulletStopDuration = 18;
				bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
			}
		}
		if (bulletCounter % 60 == 15)
		{
			aimAngleLeft = SaitamaUtil.getAngle(this.transform.position + posLeft) + Random.Range(-5f, 5f);
		}
		// The left side fires at steps 15, 18, …, 39, so it overlaps the right stream during steps
		// 15–24.
		if (bulletCounter % 60 >= 15 && bulletCounter % 60 <= 39 && bulletCounter % 3 == 0)
		{
			for (float posOffset = -0.05f; posOffset <= 0.05f; posOffset += 0.1f)
			{
				GameObject bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = this.transform.position + posLeft + Vector3.right * posOffset;
				bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.STOP;
				bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
				bullet.GetComponent<EnemyBullet>().bulletAngle = aimAngleLeft;
				bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet.GetComponent<EnemyBullet>().frameBulletStop = 24;
				bullet.GetComponent<EnemyBullet>().frameBulletStopDuration = 18;
				bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
			}
		}
	}
	protected override void ShootBulletHand()
	{
		// Both arms fire together on every tenth stgFrameCount.
		if (stgFrameCount % 10 == 0)
		{
			ShootBulletHandUnit(enemyArmRight.transform.position);
			ShootBulletHandUnit(enemyArmLeft.transform.position);
		}
	}
    void ShootBulletHandUnit(Vector3 posShoot)
    {
        //元々の形
        GameObject bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = posShoot;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.10f;
        // Two bullets leave at 270 degrees offset by the body's z rotation, with the faster one
        // using the rotation doubled. For example, z = 10 gives 290 at speed 0.06 and 280 at speed
        // 0.05.
        bullet.GetComponent<EnemyBullet>().bulletAngle = 270f + this.transform.eulerAngles.z * 2f;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.06f;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
        bullet = SaitamaUtil.GetEnemyBullet();
        bullet.transform.position = posShoot;
        bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        bullet.GetComponent<EnemyBullet>().hitDepth = 0.10f;
        bullet.GetComponent<EnemyBullet>().bulletAngle = 270f + this.transform.eulerAngles.z;
        bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
        bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);

        // The fan below fires only when SaitamaUtil.getAngle for the arm lies within 30–150
        // degrees. Otherwise the call ends after the two bullets above.
        float shootAngle = SaitamaUtil.getAngle(posShoot);
        //裏は発射しない
        if (shootAngle < 30f || shootAngle > 150f)
        {
            return;
        }

        //横も撃つ
        for (int angleOffset = -60; angleOffset <= 60; angleOffset += 10)
        {
            // The fan is thirteen bullets per arm, spaced 10 degrees apart from −60 to +60 around
            // shootAngle; for example, an angle of 90 spans 30 to 150.
            bullet = SaitamaUtil.GetEnemyBullet();
            bullet.transform.position = posShoot;
            bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            bullet.GetComponent<EnemyBullet>().hitDepth = 0.10f;
            bullet.GetComponent<EnemyBullet>().bulletAngle = shootAngle + angleOffset;
            bullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
            bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
        }
    }
	protected override void DestroyMySelf()
	{
		// Step 0 removes the enemySkyHit object, and step 1 clears enemy bullets, one call later.
		if (destroyCounter == 0)
		{
			Destroy(this.enemySkyHit.gameObject);
		}
		if (destroyCounter == 1)
		{
			deleteAllEnemyBullet();
		}
		// Small bursts come at steps 0, 5, 10 and 15, scattered within ±1.5 horizontally and ±0.5
		// vertically around the enemy, each with silver coins.
		if (destroyCounter < 20 && destroyCounter % 5 == 0)
		{
			GameObject effectInstance = Instantiate(fadeawayEnemyDust);
			effectInstance.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble() * 3f - 1.5f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
			effectInstance.GetComponent<FadeawayEnemy>().revengeMax = 3;
			effectInstance.GetComponent<FadeawayEnemy>().coinCountBase = 1;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
			effectInstance.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo();
		}
		// Two larger bursts come at steps 30 and 40, with more coins and a higher revengeMax.
		if (destroyCounter == 30 || destroyCounter == 40)
		{
			GameObject effectInstance = Instantiate(fadeawayEnemySky);
			effectInstance.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble() * 3f - 1.5f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
			effectInstance.GetComponent<FadeawayEnemy>().revengeMax = 5;
			effectInstance.GetComponent<FadeawayEnemy>().coinCountBase = 2;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
			effectInstance.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo();
		}
		// The final burst comes at step 55, centred on the enemy, with gold coins and the boss
		// destruction sound.
		if (destroyCounter == 55)
		{
			GameObject effectInstance = Instantiate(fadeawayEnemySky);
			effectInstance.transform.position = this.transform.position;
			effectInstance.GetComponent<FadeawayEnemySky>().setParam(3f, 1.2f);
			effectInstance.GetComponent<FadeawayEnemy>().revengeMax = 15;
			effectInstance.GetComponent<FadeawayEnemy>().revengeInterval = 2;
			effectInstance.GetComponent<FadeawayEnemy>().coinCountBase = 3;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
			effectInstance.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			GameManagerSe.soundBossDestroy();
		}
		if (destroyCounter == 58)
		{
			// Step 58 drops a bomb item at the enemy's position.
			GameObject dropInstance = Instantiate(itemBomb);
			dropInstance.transform.position = this.transform.position;
		}
		// From step 60 on, the object is destroyed, and the counter still advances on this call.
		if (destroyCounter >= 60)
		{
			Destroy(this.gameObject);
		}
		destroyCounter++;
	}

}
