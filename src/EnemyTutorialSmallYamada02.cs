/*
 * A tutorial enemy that fires two timed bullet patterns from its two arms and its body, then plays
 * a staged death effect. Each pattern method moves its own counter forward by one on every call,
 * so all timing is measured in calls, and each pattern loops on a fixed cycle. Wave 1 records the
 * arm aim angles, and wave 2 reuses whatever values wave 1 last left in them. Start sets the life
 * total of 1000 and the wave-2 threshold of 500 before handing over to the base class.
 */
using UnityEngine;

public class EnemyTutorialSmallYamada02 : EnemyX5SmallYamada
{
	/// <summary>
	/// Starting life copied into enemyRemainLife by Start.
	/// </summary>
	protected const int ENEMY_LIFE = 1000;

	/// <summary>
	/// Written to lifeThresholdWave02 by Start; half of ENEMY_LIFE.
	/// </summary>
	protected const int ENEMY_LIFE_LAST = 500;

	/// <summary>
	/// Wave-1 counter. It runs from 0 to 119 and then wraps, and only counts 0 to 60 can fire
	/// anything.
	/// </summary>
	protected int bulletCounter01;

	/// <summary>
	/// Wave-2 counter. It runs from 0 to 359 and then wraps.
	/// </summary>
	protected int bulletCounter02;

	/// <summary>
	/// Arm aim angles taken at the start of each wave-1 cycle. Wave 2 reads them without updating
	/// them, so they stay 0 if wave 1 never ran.
	/// </summary>
	protected float angleAimRight;

	protected float angleAimLeft;

	/// <summary>
	/// Aim taken from the enemy's own position and refreshed at counts 0 and 180 of wave 2.
	/// </summary>
	protected float angleAimCenter;

	protected float aimAngleRight = 270f;

	protected float aimAngleLeft = 270f;

	protected void Start()
	{
		// Both values are assigned before base.Start, so anything base.Start reads from them
		// already holds this enemy's numbers.
		enemyRemainLife = ENEMY_LIFE;
		lifeThresholdWave02 = ENEMY_LIFE_LAST;
		base.Start();
	}

	protected override void ShootBulletWave01()
	{
		// Aim is fixed once per cycle, so an arm moving during the cycle does not turn the
		// volleys.
		if (bulletCounter01 == 0)
		{
			angleAimRight = SaitamaUtil.getAngle(enemyArmRight.transform.position);
			angleAimLeft = SaitamaUtil.getAngle(enemyArmLeft.transform.position);
		}
		// The right arm fires pairs on counts 1, 6, ..., 56 (12 pairs), and the left arm one count
		// later. Each pair splits by 0.1 per count, so at count 56 the shots go to the aim angle
		// ±5.6.
		if (bulletCounter01 <= 60 && bulletCounter01 % 5 == 1)
		{
			ShootBulletWave1BlueBullet(enemyArmRight.transform.position, angleAimRight + bulletCounter01 * 0.1f);
			ShootBulletWave1BlueBullet(enemyArmRight.transform.position, angleAimRight - bulletCounter01 * 0.1f);
		}
		if (bulletCounter01 <= 60 && bulletCounter01 % 5 == 2)
		{
			ShootBulletWave1BlueBullet(enemyArmLeft.transform.position, angleAimLeft + bulletCounter01 * 0.1f);
			ShootBulletWave1BlueBullet(enemyArmLeft.transform.position, angleAimLeft - bulletCounter01 * 0.1f);
		}
		// Three rings of four red shots begin at counts 10, 20 and 30 and repeat every 10 counts
		// up to 50. Each widens at its own rate of 1.6, 1.2 or 0.8 per count, so at count 40 the
		// offsets are 48, 24 and 8. When an offset is 0, the + and - shots share one direction.
		if (bulletCounter01 >= 10 && bulletCounter01 < 60 && bulletCounter01 % 10 == 0)
		{
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight + (bulletCounter01 - 10) * 1.6f);
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft + (bulletCounter01 - 10) * 1.6f);
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight - (bulletCounter01 - 10) * 1.6f);
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft - (bulletCounter01 - 10) * 1.6f);
		}
		if (bulletCounter01 >= 20 && bulletCounter01 < 60 && bulletCounter01 % 10 == 0)
		{
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight + (bulletCounter01 - 20) * 1.2f);
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft + (bulletCounter01 - 20) * 1.2f);
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight - (bulletCounter01 - 20) * 1.2f);
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft - (bulletCounter01 - 20) * 1.2f);
		}
		if (bulletCounter01 >= 30 && bulletCounter01 < 60 && bulletCounter01 % 10 == 0)
		{
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight + (bulletCounter01 - 30) * 0.8f);
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft + (bulletCounter01 - 30) * 0.8f);
			ShootBulletWave1RedBullet(enemyArmRight.transform.position, angleAimRight - (bulletCounter01 - 30) * 0.8f);
			ShootBulletWave1RedBullet(enemyArmLeft.transform.position, angleAimLeft - (bulletCounter01 - 30) * 0.8f);
		}
		// Counts 61 to 119 fire nothing, which leaves a pause before the cycle repeats.
		bulletCounter01++;
		if (bulletCounter01 >= 120)
		{
			bulletCounter01 = 0;
		}
	}

	/// <summary>
	/// An accelerating blue laser placed at pos. Each arm volley calls it twice with mirrored
	/// angles.
	/// </summary>
	protected void ShootBulletWave1BlueBullet(Vector3 pos, float angle)
	{
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = pos;
		enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
		enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
		enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
		enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
		enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
		enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 30;
		enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
	}

	/// <summary>
	/// A constant-speed red shot, slower than the blue laser (0.05 against 0.08), used for the
	/// widening rings.
	/// </summary>
	protected void ShootBulletWave1RedBullet(Vector3 pos, float angle)
	{
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = pos;
		enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
		enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
		enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
		enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
	}

	/// <summary>
	/// One cycle is 360 counts. The arm spinners fire on every 9th count throughout, and six body
	/// bursts of three spokes each are spread across the cycle.
	/// </summary>
	protected override void ShootBulletWave02()
	{
		// On every 9th count each arm fires four shots 90 apart. The right cross turns by -2 per
		// count and the left by +2, so at count 9 the right arm fires at angleAimRight - 18 plus
		// 0, 90, 180 and 270.
		for (int i = 0; i < 360; i += 90)
		{
			if (bulletCounter02 % 9 == 0)
			{
				ShootBulletWave2BlueBullet(enemyArmRight.transform.position, angleAimRight - bulletCounter02 * 2f + i, 0.06f);
				ShootBulletWave2BlueBullet(enemyArmLeft.transform.position, angleAimLeft + bulletCounter02 * 2f + i, 0.06f);
			}
		}
		// The body aim is taken at count 0, so the first three bursts all sweep around the same
		// reference.
		if (bulletCounter02 == 0)
		{
			angleAimCenter = SaitamaUtil.getAngle(base.transform.position);
		}
		// Each burst fires on counts 1, 6, ..., 31 of its window (7 volleys), with three spokes
		// 120 apart. Subtracting the middle count (16, 76 or 136) centres the sweep, which runs
		// from -4.5 to +4.5. The three bursts of this half are offset by -30, 0 and +30.
		if (bulletCounter02 >= 1 && bulletCounter02 <= 31 && bulletCounter02 % 5 == 1)
		{
			for (int spokeAngle = 0; spokeAngle < 360; spokeAngle += 120)
			{
				ShootBulletWave2BlueRed(angleAimCenter + (bulletCounter02 - 16) * 0.3f + spokeAngle - 30f);
			}
		}
		if (bulletCounter02 >= 61 && bulletCounter02 <= 91 && bulletCounter02 % 5 == 1)
		{
			for (int spokeAngle = 0; spokeAngle < 360; spokeAngle += 120)
			{
				ShootBulletWave2BlueRed(angleAimCenter + (bulletCounter02 - 76) * 0.3f + spokeAngle);
			}
		}
		if (bulletCounter02 >= 121 && bulletCounter02 <= 151 && bulletCounter02 % 5 == 1)
		{
			for (int spokeAngle = 0; spokeAngle < 360; spokeAngle += 120)
			{
				ShootBulletWave2BlueRed(angleAimCenter + (bulletCounter02 - 136) * 0.3f + spokeAngle + 30f);
			}
		}
		// The aim is refreshed halfway through the cycle. The next three bursts sweep the other
		// way, because of the minus sign, with offsets +30, 0 and -30, mirroring the first half.
		if (bulletCounter02 == 180)
		{
			angleAimCenter = SaitamaUtil.getAngle(base.transform.position);
		}
		if (bulletCounter02 >= 181 && bulletCounter02 <= 211 && bulletCounter02 % 5 == 1)
		{
			for (int spokeAngle = 0; spokeAngle < 360; spokeAngle += 120)
			{
				ShootBulletWave2BlueRed(angleAimCenter - (bulletCounter02 - 196) * 0.3f + spokeAngle + 30f);
			}
		}
		if (bulletCounter02 >= 241 && bulletCounter02 <= 271 && bulletCounter02 % 5 == 1)
		{
			for (int spokeAngle = 0; spokeAngle < 360; spokeAngle += 120)
			{
				ShootBulletWave2BlueRed(angleAimCenter - (bulletCounter02 - 256) * 0.3f + spokeAngle);
			}
		}
		if (bulletCounter02 >= 301 && bulletCounter02 <= 331 && bulletCounter02 % 5 == 1)
		{
			for (int spokeAngle = 0; spokeAngle < 360; spokeAngle += 120)
			{
				ShootBulletWave2BlueRed(angleAimCenter - (bulletCounter02 - 316) * 0.3f + spokeAngle - 30f);
			}
		}
		bulletCounter02++;
		if (bulletCounter02 >= 360)
		{
			bulletCounter02 = 0;
		}
	}

	/// <summary>
	/// A large blue shot whose speed comes from the caller; wave 2 passes 0.06.
	/// </summary>
	protected void ShootBulletWave2BlueBullet(Vector3 pos, float angle, float verocity)
	{
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = pos;
		enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
		enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
		enemyBullet.GetComponent<EnemyBullet>().verocityScalar = verocity;
		enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
	}

	/// <summary>
	/// Spawns at the enemy's own position instead of at an arm, with speed 0.04.
	/// </summary>
	protected void ShootBulletWave2BlueRed(float angle)
	{
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = base.transform.position;
		enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
		enemyBullet.GetComponent<EnemyBullet>().bulletAngle = angle;
		enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
		enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
	}

	/// <summary>
	/// A staged effect keyed on destroyCounterSmall. Nothing here removes the object, so the effect
	/// lasts only as long as the caller keeps calling.
	/// </summary>
	protected override void DestroyMySelfSmall()
	{
		if (destroyCounterSmall == 0)
		{
			// Enemy bullets are cleared once, on the first call only.
			deleteAllEnemyBullet();
		}
		// Seven sky puffs appear at counts 0, 5, ..., 30, scattered up to 1 left or right and up
		// to 0.5 downward. The scale argument grows with destroyCounter, not with
		// destroyCounterSmall.
		if (destroyCounterSmall <= 30 && destroyCounterSmall % 5 == 0)
		{
			GameObject fadeaway = Object.Instantiate(fadeawayEnemySky);
			fadeaway.transform.position = base.transform.position + Vector3.right * ((float)rnd.NextDouble() * 2f - 1f) + Vector3.down * ((float)rnd.NextDouble() * 0.5f);
			fadeaway.GetComponent<FadeawayEnemySky>().setParam(1f + destroyCounter * 0.03f, 0.8f);
			fadeaway.GetComponent<Animator>().speed = 2f;
			fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 2;
			fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
			fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
			fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			GameManagerSe.soundPoyo();
		}
		if (destroyCounter <= 60)
		{
			// The colour slides from red 0.67 to blue 0.67 over 60 counts of destroyCounterSmall,
			// so at count 30 both channels are 0.335. The if above checks destroyCounter.
			float red = (60 - destroyCounterSmall) / 60f * 0.67f;
			float blue = destroyCounterSmall / 60f * 0.67f;
			base.GetComponent<SpriteRenderer>().color = new Color(red, 0f, blue, 1f);
		}
		destroyCounterSmall++;
	}

	/// <summary>
	/// The final death sequence, timed by destroyCounter: small dust puffs, then larger sky puffs,
	/// then one large gold burst, then removal at count 60.
	/// </summary>
	protected override void DestroyMySelf()
	{
		// Four dust puffs at counts 0, 5, 10 and 15, each within ±1.5 horizontally and ±0.5
		// vertically, with a silver coin base of 1.
		if (destroyCounter < 20 && destroyCounter % 5 == 0)
		{
			GameObject fadeaway = Object.Instantiate(fadeawayEnemyDust);
			fadeaway.transform.position = base.transform.position + Vector3.right * Random.Range(-1.5f, 1.5f) + Vector3.up * Random.Range(-0.5f, 0.5f);
			fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
			fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
			fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
			fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo();
		}
		// Two sky puffs at counts 30 and 40, each with a silver coin base of 2.
		if (destroyCounter == 30 || destroyCounter == 40)
		{
			GameObject fadeaway = Object.Instantiate(fadeawayEnemySky);
			fadeaway.transform.position = base.transform.position + Vector3.right * Random.Range(-1.5f, 1.5f) + Vector3.up * Random.Range(-0.5f, 0.5f);
			fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 2;
			fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
			fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
			fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo();
		}
		// A large burst at the centre gives a gold coin base of 3 and plays the boss destruction
		// sound five counts before removal.
		if (destroyCounter == 55)
		{
			GameObject fadeaway = Object.Instantiate(fadeawayEnemySky);
			fadeaway.transform.position = base.transform.position;
			fadeaway.GetComponent<FadeawayEnemySky>().setParam(3f, 1.2f);
			fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 3;
			fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
			fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
			fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			GameManagerSe.soundBossDestroy();
		}
		if (destroyCounter == 60)
		{
			// The thresholds are checked in the order 03, 02, 01, and the first one that
			// stgFrameCount does not exceed chooses the banner. If stgFrameCount is past all
			// three, no banner is shown.
			if (stgFrameCount <= FRAME_QUICK_DESTROY03)
			{
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK03;
				EnemyQuick.instance.gameObject.SetActive(true);
			}
			else if (stgFrameCount <= FRAME_QUICK_DESTROY02)
			{
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK02;
				EnemyQuick.instance.gameObject.SetActive(true);
			}
			else if (stgFrameCount <= FRAME_QUICK_DESTROY01)
			{
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
				EnemyQuick.instance.gameObject.SetActive(true);
			}
			// The flag is set whether or not a banner was shown.
			GameManagerTutorial11.isQuickYamada = true;
			// Unity carries out Destroy at the end of the frame, so the increment below still
			// runs.
			Object.Destroy(base.gameObject);
		}
		destroyCounter++;
	}
}
