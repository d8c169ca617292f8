/*
 * Runs a tutorial enemy from the frame count in stgFrameCount. Up to frame 300 it drifts right
 * until x reaches 0. From frame 11 it fires two random blue bullets every frame. From frame 301 it
 * adds bursts of red lasers from a point below its center. When remaining life reaches zero it
 * sets isDestroyed, and each later frame advances a 240-frame death sequence in DestoryMySelf.
 * That sequence, counted by destroyCounter, flags the stage as cleared, clears bullets, spawns
 * effects, fades the sprite and then destroys the object.
 */
using System;
using UnityEngine;


public class EnemyTutorialLargeLineMusashino02 : EnemySmall
{
	/// <summary>
	/// Once set, each update does nothing but advance the death sequence.
	/// </summary>
	protected bool isDestroyed;

	/// <summary>
	/// Frames elapsed in the death sequence; specific values trigger each step.
	/// </summary>
	protected int destroyCounter;

	/// <summary>
	/// Offsets from the enemy's position: the center is the laser origin, and the right and left
	/// points are where the random blue bullets start.
	/// </summary>
	protected static readonly Vector3 POS_CENTER = new Vector3(0f, -0.6f, 0f);

	protected static readonly Vector3 POS_RIGHT = new Vector3(1.8f, 0.5f, 0f);

	protected static readonly Vector3 POS_LEFT = new Vector3(-1.5f, 0.5f, 0f);

	/// <summary>
	/// Frame counter for AttackWave4, read in 30-frame periods.
	/// </summary>
	protected int wave4Counter;

	/// <summary>
	/// Base aim for one laser burst, captured at the start of each period so every volley in that
	/// burst uses the same direction.
	/// </summary>
	protected float wave4angle1;

	/// <summary>
	/// 0 selects a two-laser spread and 1 a three-laser spread for the current period.
	/// </summary>
	protected int wave4random;

	protected int moveAroundCounter;

	protected int ENEMY_LIFE = 2000;

	// Start is called before the first frame update
	protected void Start()
	{
		enemyRemainLife = ENEMY_LIFE;
		base.Start();
	}

	// StgFixedUpdate
	public override void StgFixedUpdate()
	{
		// This is checked before life, so the sequence keeps running once life is zero; the frame
		// on which life first hits zero only sets the flag, and the sequence starts on the next
		// frame.
		if (isDestroyed)
		{
			DestoryMySelf();
			return;
		}
		if (enemyRemainLife <= 0)
		{
			isDestroyed = true;
			return;
		}
		// Frames 11 to 300 overlap, so movement and the blue bullets both run then.
		if (stgFrameCount <= 300)
		{
			moveToCenter();
		}
		if (stgFrameCount > 10)
		{
			AttackWave3();
		}
		if (stgFrameCount > 300)
		{
			AttackWave4();
		}
	}

	private void moveToCenter()
	{
		var x = base.transform.position.x;
		// Moves right only, at 0.02 a frame, so an enemy starting at x >= 0 never moves; from x =
		// -2 it takes 100 frames to reach 0.
		if (x < 0)
		{
			base.transform.position += Vector3.right * 0.02f;
		}
	}

	// ザコ弾 青
	protected void AttackWave3()
	{
		//ザコ弾 ランダム
		var bullet = SaitamaUtil.GetEnemyBullet();
		{
			bullet.transform.position = base.transform.position + POS_RIGHT;
			bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
			// The upper bound of Next is exclusive, so angles fall in -92..160 here and 20..272
			// for the left bullet.
			bullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(-92, 161);
			bullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
			bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
		}
		bullet = SaitamaUtil.GetEnemyBullet();
		{
			bullet.transform.position = base.transform.position + POS_LEFT;
			bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
			bullet.GetComponent<EnemyBullet>().bulletAngle = rnd.Next(20, 273);
			bullet.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
			bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
		}
	}

	protected void AttackWave4()
	{
		// Within each 30-frame period: frame 0 aims and picks the spread, frame 5 plays the sound,
		// and frames 6, 8, 10 and 12 fire, giving four volleys of 2 or 3 lasers.
		if (wave4Counter % 30 == 0)
		{
			wave4angle1 = SaitamaUtil.getAngle(base.transform.position + POS_CENTER);
			wave4random = rnd.Next(0, 2);
		}
		if (wave4Counter % 30 == 5)
		{
			GameManagerSe.soundShortBomb();
		}
		if (wave4Counter % 2 == 0)
		{
			if (wave4Counter % 30 <= 12 && wave4Counter % 30 >= 6)
			{
				if (wave4random == 0)
				{
					foreach (var tmpRotate in new[] { -10, 10 })
					{
						var bullet = SaitamaUtil.GetEnemyBullet();
						{
							bullet.transform.position = base.transform.position + POS_CENTER;
							bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
							bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
							bullet.GetComponent<EnemyBullet>().bulletAngle = wave4angle1 + tmpRotate;
							bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
							bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
						}
					}
				}
				else
				{
					foreach (var tmpRotate in new[] { -15, 0, 15 })
					{
						var bullet = SaitamaUtil.GetEnemyBullet();
						{
							bullet.transform.position = base.transform.position + POS_CENTER;
							bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
							bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
							bullet.GetComponent<EnemyBullet>().bulletAngle = wave4angle1 + tmpRotate;
							bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
							bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
						}
					}
				}
			}
		}
		wave4Counter++;
	}

	/// <summary>
	/// The if chain below is ordered so each destroyCounter value triggers at most one effect
	/// branch.
	/// </summary>
	protected void DestoryMySelf()
	{
		destroyCounter++;
		// First frame marks the stage cleared; the second clears every enemy bullet.
		if (destroyCounter == 1)
		{
			SaitamaUtil.SetPlayerFlagCleared();
		}
		if (destroyCounter == 2)
		{
			deleteAllEnemyBullet();
		}

		// Frames 5, 10 … 30 spawn small, fast effects with scale 1.0 + counter*0.03 (1.9 at frame
		// 30); frame 20 is caught here, so the next branch fires only at 40, 60, 80, 100 and 120
		// (scale 3.4 at 120).
		if (destroyCounter <= 30 && destroyCounter % 5 == 0)
		{
			var fadeaway = Instantiate(fadeawayEnemySky);
			fadeaway.transform.position
				= base.transform.position
				+ Vector3.right * UnityEngine.Random.Range(-2.0f, 2.0f)
				+ Vector3.up * UnityEngine.Random.Range(-1.0f, 1.0f);
			fadeaway.GetComponent<FadeawayEnemySky>().setParam(1.0f + destroyCounter * 0.03f, 0.8f);
			fadeaway.GetComponent<Animator>().speed = 2f;
			fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			GameManagerSe.soundPoyo();
		}
		else if (destroyCounter <= 120 && destroyCounter % 20 == 0)
		{
			var fadeaway = Instantiate(fadeawayEnemySky);
			fadeaway.transform.position
				= base.transform.position
				+ Vector3.right * UnityEngine.Random.Range(-2.0f, 2.0f)
				+ Vector3.up * UnityEngine.Random.Range(-1.0f, 1.0f);
			fadeaway.GetComponent<FadeawayEnemySky>().setParam(1.0f + destroyCounter * 0.02f, 1.2f);
			fadeaway.GetComponent<Animator>().speed = 1.2f;
			fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			GameManagerSe.soundPoyo();
		}
		else if (destroyCounter == 150)
		{
			var fadeaway = Instantiate(fadeawayEnemySky);
			fadeaway.transform.position
				= base.transform.position;
			fadeaway.GetComponent<FadeawayEnemySky>().setParam(6.0f, 1.5f);
			fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			GameManagerSe.soundBossDestroy();
		}
		// Alpha drops 0.008 per frame from 1.0 at frame 120 to 0.04 at frame 240, when the object
		// is destroyed.
		if (destroyCounter >= 120)
		{
			base.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1.0f - (destroyCounter - 120) * 0.008f);
		}
		if (destroyCounter == 240)
		{
			Destroy(gameObject);
		}
	}
}
