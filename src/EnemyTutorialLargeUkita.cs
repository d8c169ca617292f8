/*
 * Runs a tutorial boss with one attack mode. During frames 300–600 it descends toward y = 4,
 * during frames 600–720 it shows a target marker, and at frame 720 it drops its barrier and enters
 * MODE01. In MODE01, AttackWave5 moves it randomly every frame and requests the next attack from
 * its remaining life and a 1200-frame schedule. After a 60-frame gap on each change it runs a ring
 * burst or one of two aimed cannon spreads. UpdateRank sets intervals and speeds from remaining
 * life, and ResetAllCounter restarts the counters and reseeds the cannon random source. Player
 * bullets take one life per hit, and every COUNT_GENERATE_COIN hits drop a coin.
 */
using System;
using UnityEngine;

public class EnemyTutorialLargeUkita : EnemyLarge
{
	/// <summary>
	/// Child at index 1 of this transform, deactivated in Start.
	/// </summary>
	protected GameObject enemyUkitaWing;

	protected GameObject enemyUkitaLaserAngle;

	/// <summary>
	/// Height that SkipEscapeAnim places the boss at, and the level MoveEscape climbs past.
	/// </summary>
	protected const float POS_Y_ESCAPE = 8f;

	// ボスのはじめの移動位置の調整値
	protected const float POS_Y_CENTER = 4f;

	// 攻撃１を行うY位置
	protected const float POS_Y_ATTACK1 = 4f;

	// 攻撃２を行うY位置
	protected const float POS_Y_ATTACK2 = 3f;

	protected GameObject[] enemyUkitaBits = new GameObject[6];

	protected int counterMode03;

	protected int counterMode02;

	protected int counterMode01;

	protected int counterDestroyMode03;

	protected int counterDestroyMode02;

	protected int counterDestroyMode01;

	/// <summary>
	/// STOP freezes MoveModeAound while a cannon attack is aiming and firing.
	/// </summary>
	protected EnemyTutorialLargeUkita.STATE_MOVE stateMove;

	/// <summary>
	/// The attack actually executed; stateAttackNext is what the schedule requests, and the current
	/// attack switches only after a 60-frame gap.
	/// </summary>
	protected EnemyTutorialLargeUkita.STATE_ATTACK stateAttackCurrent;

	protected EnemyTutorialLargeUkita.STATE_ATTACK stateAttackNext;

	protected GameObject enemyLockPlayer;

	protected int wave1Counter;

	protected int wave1Loop;

	protected int wave3Counter;

	protected int wave3Loop;

	protected int wave4Counter;

	protected int wave4Loop;

	/// <summary>
	/// Frames spent scheduling in MODE01, read modulo 1200.
	/// </summary>
	protected int wave5Counter = 0;

	protected const float SPEED_MOVE = 0.05f;

	/// <summary>
	/// Random target the boss steps toward; new X values fall in [-2.9, 2.9) and new Y values in
	/// [2.5, 4.5).
	/// </summary>
	protected float posXWave1destination;

	protected float posYWave1destination = 4f;

	/// <summary>
	/// Counts frames while the current and requested attacks differ; nothing fires during this gap.
	/// </summary>
	protected int waveAttackChangeCounter;

	protected Vector3 waveCannonPosPlayer;

	protected Vector3 waveCannonPosEnemy;

	/// <summary>
	/// Center direction of the cannon spread, fixed at cannon frame 30.
	/// </summary>
	protected float waveCannonAngle;

	protected int waveFuwariCounter;

	/// <summary>
	/// Fuwari firing window and shot spacing, both set by UpdateRank.
	/// </summary>
	protected int waveFuwariInterval;

	protected int waveFuwariMod;

	protected int waveCannonCounter;

	/// <summary>
	/// Cycle lengths for the two cannon attacks, set by UpdateRank.
	/// </summary>
	protected int waveCannonNormalInterval;

	protected int waveCannonFinalInterval;

	/// <summary>
	/// Seeded with 0 and reseeded in ResetAllCounter, so the spread sequence starts over the same
	/// way after each reset.
	/// </summary>
	protected System.Random waveCannonRnd = new System.Random(0);

	/// <summary>
	/// Cannon bullet speed is NextDouble * this + waveCannonVerocityStatic; with 0.02 and 0.02 the
	/// speed is in [0.02, 0.04).
	/// </summary>
	protected float waveCannonVerocityRnd;

	protected float waveCannonVerocityStatic;

	// Start is called before the first frame update
	protected void Start()
	{
		base.Start();
		// Prefab instantiated as the lock marker at the start of each cannon cycle.
		enemyLockPlayer = (GameObject)Resources.Load("Prefabs/Enemy6/Enemy26LockPlayer");
		GetComponent<BoxCollider2D>().size = new Vector2(2.5f, 1f);
		// Only the first life phase is used: 3000 life and ENEMY_TIME_01 * 60 = 30000 frames.
		ENEMY_LIFE_03 = 0;
		ENEMY_LIFE_02 = 0;
		ENEMY_LIFE_01 = 3000;
		ENEMY_TIME_03 = 0;
		ENEMY_TIME_02 = 0;
		ENEMY_TIME_01 = 500;
		enemyRemainLife = ENEMY_LIFE_01;
		enemyRemainTimeFrame = ENEMY_TIME_01 * 60;
		modeAttack = EnemyLarge.MODE_ATTACK.NULL;
		//parts setup
		enemyUkitaWing = transform.GetChild(1).gameObject;
		enemyUkitaWing.SetActive(false);
		enemyUkitaLaserAngle = transform.GetChild(2).gameObject; ;
	}

	public void SkipEscapeAnim()
	{
		transform.position = Vector3.up * POS_Y_ESCAPE;
		// Jumps straight to frame 300, the first frame of the descent window.
		this.stgFrameCount = 300;
	}

	// フレーム毎の更新処理（攻撃の管理、入力処理、補助制御処理）
	public override void StgFixedUpdate()
	{
		// The windows share frame 600, when movement and the marker both run, and frame 720, when
		// the marker runs and the mode switches.
		if (stgFrameCount >= 300 && stgFrameCount <= 600)
		{
			MoveCenter();
		}
		if (stgFrameCount >= 600 && stgFrameCount <= 720)
		{
			DisplayTarget();
		}
		if (stgFrameCount == 720)
		{
			isBarriered = false;
			modeAttack = MODE_ATTACK.MODE01;
		}
		switch (modeAttack)
		{
			case MODE_ATTACK.MODE01:
				{
					// Rank must be set before AttackFuwari first runs, because waveFuwariMod is
					// used as a divisor and would still be 0.
					if (counterMode01 == 0)
					{
						UpdateRank();
					}
					// 攻撃呼び出し（モード０１）
					AttackWave5();
					enemyRemainTimeFrame--;
					counterMode01++;
				}
				break;
		}
	}

	// ターゲットサークルの表示
	protected void DisplayTarget()
	{
		DisplayTarget(Vector3.zero, new Vector3(2.5f, 1.0f, 1.0f), Vector3.down * 1.3f);
	}

	private void MoveCenter()
	{
		// Moves down 0.035 a frame while above y = 4; starting from y = 8 that takes about 115
		// frames.
		if (transform.position.y > POS_Y_CENTER)
		{
			transform.position += Vector3.down * 0.035f;
		}
	}

	private void MoveEscape()
	{
		if (transform.position.y <= POS_Y_ESCAPE)
		{
			transform.position += Vector3.up * 0.035f;
		}
	}

	protected void AttackWave5()
	{
		// 移動
		MoveModeAound();
		// Above 1000 life, fuwari is requested at schedule frame 0 and the normal cannon at 500;
		// otherwise fuwari at 0 and the final cannon at 300. Each request holds until the next
		// one.
		if (enemyRemainLife > 1000)
		{
			if (wave5Counter % 1200 == 0)
			{
				stateAttackNext = STATE_ATTACK.FUWARI;
			}
			if (wave5Counter % 1200 == 500)
			{
				stateAttackNext = STATE_ATTACK.CANNON_NORMAL;
			}
		}
		else
		{
			if (wave5Counter % 1200 == 0)
			{
				stateAttackNext = STATE_ATTACK.FUWARI;
			}
			if (wave5Counter % 1200 == 300)
			{
				stateAttackNext = STATE_ATTACK.CANNON_FINAL;
			}
		}
		wave5Counter++;
		// For example, at schedule frame 500 the next attack becomes CANNON_NORMAL; frames 500 to
		// 560 only count the gap, and on the 61st frame the current attack switches and all
		// counters reset.
		if (stateAttackNext != stateAttackCurrent)
		{
			waveAttackChangeCounter++;
			if (waveAttackChangeCounter > 60)
			{
				waveAttackChangeCounter = 0;
				this.stateAttackCurrent = this.stateAttackNext;
				ResetAllCounter();
			}
		}
		else
		{
			switch (this.stateAttackCurrent)
			{
			case STATE_ATTACK.FUWARI:
				AttackFuwari();
				break;
			case STATE_ATTACK.CANNON_NORMAL:
				AttackCannonNormal();
				break;
			case STATE_ATTACK.CANNON_FINAL:
				AttackCannonFinal();
				break;
			}
		}
	}

	protected void AttackFuwari()
	{
		// In each cycle, shots fire on multiples of waveFuwariMod below waveFuwariInterval,
		// followed by 20 quiet frames; with interval 30 and mod 5 that is 6 rings in a 50-frame
		// cycle.
		if (waveFuwariCounter == 0)
		{
			this.stateMove = STATE_MOVE.MOVE;
		}
		if (waveFuwariCounter < waveFuwariInterval)
		{
			if (waveFuwariCounter % waveFuwariMod == 0)
			{
				AttackFuwariShoot();
			}
		}
		waveFuwariCounter++;
		if (waveFuwariCounter >= waveFuwariInterval + 20)
		{
			waveFuwariCounter = 0;
			// Rank is re-read each cycle, so shot density follows the current life.
			UpdateRank();
		}
	}

	protected void AttackFuwariShoot()
	{
		GameManagerSe.soundShortBomb();
		// 赤玉と赤ダイヤ
		var dice = rnd.Next(0, 2);
		if (dice == 0)
		{
			for (var i = 0; i < 360; i += 20)
			{
				var bullet = SaitamaUtil.GetEnemyBullet();
				{
					bullet.transform.position = base.transform.position;
					bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
					bullet.GetComponent<EnemyBullet>().hitDepth = 0.10f;
					bullet.GetComponent<EnemyBullet>().bulletAngle = i;
					bullet.GetComponent<EnemyBullet>().verocityScalar = SPEED_MOVE;
					bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
				}
			}
		}
		else
		{
			for (var i = 0; i < 360; i += 20)
			{
				var bullet = SaitamaUtil.GetEnemyBullet();
				{
					bullet.transform.position = base.transform.position;
					bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.FUWARI;
					bullet.GetComponent<EnemyBullet>().hitDepth = 0.10f;
					bullet.GetComponent<EnemyBullet>().bulletAngle = i;
					bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
					bullet.GetComponent<EnemyBullet>().verocityScalarNew = 0.1f;
					bullet.GetComponent<EnemyBullet>().frameBulletStop = 20;
					bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
				}
			}
		}
	}

	protected void AttackCannonNormal()
	{
		// 止まって弾をばら撒く
		if (waveCannonCounter <= 30)
		{
			AttackSafeAreaPrevent();
		}
		if (waveCannonCounter == 0)
		{
			// Parenting keeps the marker on the player; without a player it sits at a fixed point.
			var lockMarker = Instantiate(enemyLockPlayer);
			if (PlayerManager.instance != null)
			{
				lockMarker.transform.parent = PlayerManager.instance.transform;
				lockMarker.transform.localPosition = Vector3.zero;
			}
			else
			{
				lockMarker.transform.position = new Vector3(2.8f, -3.5f, 0f);
			}
		}
		if (waveCannonCounter == 5)
		{
			this.stateMove = STATE_MOVE.STOP;
		}
		if (waveCannonCounter == 30)
		{
			// At frame 30 the EnemyX6SmallLockPlayer instance is unparented so it stays put, and
			// the boss aims at it; without one it aims at the same fixed point used above.
			if (EnemyX6SmallLockPlayer.instance != null)
			{
				EnemyX6SmallLockPlayer.instance.transform.parent = null;
				waveCannonAngle
					= SaitamaUtil.getAngle(
						base.transform.position,
						EnemyX6SmallLockPlayer.instance.transform.position);
			}
			else
			{
				waveCannonAngle
					= SaitamaUtil.getAngle(
						base.transform.position,
						new Vector3(
							2.8f,
							-3.5f,
							0f));
			}
		}
		if (waveCannonCounter == 39)
		{
			GameManagerSe.SoundCannon3();
		}
		// Frames 40 to 49 fire ten mirrored pairs per frame, 200 bullets in all. The offset is the
		// product of two uniform randoms times 120, so it lies in [0, 120) and clusters near the
		// aim; for example, 0.5 × 0.5 × 120 = 30°.
		if (waveCannonCounter >= 40 && waveCannonCounter < 50)
		{
			for (var i = 0; i < 10; i++)
			{
				var tmpRotate = ((float)waveCannonRnd.NextDouble() * (float)waveCannonRnd.NextDouble()) * 120;
				var tmpVerocity =
					(float)waveCannonRnd.NextDouble() *
					waveCannonVerocityRnd +
					waveCannonVerocityStatic;

				// ザコ弾 ランダム
				var bullet = SaitamaUtil.GetEnemyBullet();
				{
					bullet.transform.position = base.transform.position;
					bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
					bullet.GetComponent<EnemyBullet>().hitDepth = 0.10f;
					bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle + tmpRotate;
					bullet.GetComponent<EnemyBullet>().verocityScalar = tmpVerocity;
					bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
				}
				bullet = SaitamaUtil.GetEnemyBullet();
				{
					bullet.transform.position = base.transform.position;
					bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
					bullet.GetComponent<EnemyBullet>().hitDepth = 0.10f;
					bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle - tmpRotate;
					bullet.GetComponent<EnemyBullet>().verocityScalar = tmpVerocity;
					bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
				}
			}
		}
		if (waveCannonCounter == 50)
		{
			this.stateMove = STATE_MOVE.MOVE;
		}
		waveCannonCounter++;
		// This wrap does not call ResetAllCounter, so waveCannonRnd keeps advancing across cycles.
		if (waveCannonCounter >= waveCannonNormalInterval)
		{
			waveCannonCounter = 0;
		}
	}

	protected void AttackCannonFinal()
	{
		// 止まって分裂弾をばら撒く
		if (waveCannonCounter <= 30)
		{
			AttackSafeAreaPrevent();
		}
		if (waveCannonCounter == 0)
		{
			var lockMarker = Instantiate(enemyLockPlayer);
			if (PlayerManager.instance != null)
			{
				lockMarker.transform.parent = PlayerManager.instance.transform;
				lockMarker.transform.localPosition = Vector3.zero;
			}
			else
			{
				lockMarker.transform.position = new Vector3(2.8f, -3.5f, 0f);
			}
		}
		if (waveCannonCounter == 5)
		{
			this.stateMove = STATE_MOVE.STOP;
		}
		if (waveCannonCounter == 30)
		{
			if (EnemyX6SmallLockPlayer.instance != null)
			{
				EnemyX6SmallLockPlayer.instance.transform.parent = null;
				waveCannonAngle
					= SaitamaUtil.getAngle(
						base.transform.position,
						EnemyX6SmallLockPlayer.instance.transform.position);
			}
			else
			{
				waveCannonAngle
					= SaitamaUtil.getAngle(
						base.transform.position,
						new Vector3(
							2.8f,
							-3.5f,
							0f));
			}
		}
		if (waveCannonCounter == 39)
		{
			GameManagerSe.SoundCannon3();
		}
		if (waveCannonCounter >= 40 && waveCannonCounter < 50)
		{
			// Each frame fires five mirrored pairs of REPLICATE05 bullets, which carry half speed
			// and a new picture for frame 20, plus five plain pairs below.
			for (var i = 0; i < 5; i++)
			{
				var tmpRotate = ((float)waveCannonRnd.NextDouble() * (float)waveCannonRnd.NextDouble()) * 120;
				var tmpVerocity =
					(float)waveCannonRnd.NextDouble() *
					waveCannonVerocityRnd +
					waveCannonVerocityStatic;

				// ザコ弾 分裂
				var bullet = SaitamaUtil.GetEnemyBullet();
				{
					bullet.transform.position = base.transform.position;
					bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE05;
					bullet.GetComponent<EnemyBullet>().hitDepth = 0.10f;
					bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle + tmpRotate;
					bullet.GetComponent<EnemyBullet>().verocityScalar = tmpVerocity;
					bullet.GetComponent<EnemyBullet>().verocityScalarNew = tmpVerocity / 2;
					bullet.GetComponent<EnemyBullet>().frameReplicate = 20;
					bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
					bullet.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE;
				}
				// ザコ弾 分裂
				bullet = SaitamaUtil.GetEnemyBullet();
				{
					bullet.transform.position = base.transform.position;
					bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE05;
					bullet.GetComponent<EnemyBullet>().hitDepth = 0.10f;
					bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle - tmpRotate;
					bullet.GetComponent<EnemyBullet>().verocityScalar = tmpVerocity;
					bullet.GetComponent<EnemyBullet>().verocityScalarNew = tmpVerocity / 2;
					bullet.GetComponent<EnemyBullet>().frameReplicate = 20;
					bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
					bullet.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE;
				}
			}
			for (var i = 0; i < 5; i++)
			{
				var tmpRotate = ((float)waveCannonRnd.NextDouble() * (float)waveCannonRnd.NextDouble()) * 120;
				var tmpVerocity =
					(float)waveCannonRnd.NextDouble() *
					waveCannonVerocityRnd +
					waveCannonVerocityStatic;

				// ザコ弾 ランダム
				var bullet = SaitamaUtil.GetEnemyBullet();
				{
					bullet.transform.position = base.transform.position;
					bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
					bullet.GetComponent<EnemyBullet>().hitDepth = 0.10f;
					bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle + tmpRotate;
					bullet.GetComponent<EnemyBullet>().verocityScalar = tmpVerocity;
					bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
				}
				bullet = SaitamaUtil.GetEnemyBullet();
				{
					bullet.transform.position = base.transform.position;
					bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
					bullet.GetComponent<EnemyBullet>().hitDepth = 0.10f;
					bullet.GetComponent<EnemyBullet>().bulletAngle = waveCannonAngle - tmpRotate;
					bullet.GetComponent<EnemyBullet>().verocityScalar = tmpVerocity;
					bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
				}
			}
		}
		if (waveCannonCounter == 50)
		{
			this.stateMove = STATE_MOVE.MOVE;
		}
		waveCannonCounter++;
		if (waveCannonCounter >= waveCannonFinalInterval)
		{
			// Here every counter resets and the random source is reseeded, so each final-cannon
			// cycle repeats the same spread.
			waveCannonCounter = 0;
			ResetAllCounter();
		}
	}

	// 移動動作 乱数
	private void MoveModeAound()
	{
		if (this.stateMove == STATE_MOVE.STOP)
		{
			return;
		}
		var diffX = this.transform.position.x - posXWave1destination;
		var diffY = this.transform.position.y - posYWave1destination;
		// Each axis steps SPEED_MOVE toward its target. When within one step, that axis picks a
		// new target and does not move that frame.
		if (Math.Abs(diffX) <= SPEED_MOVE)
		{
			posXWave1destination = (float)rnd.NextDouble() * 5.8f - 2.9f;
		}
		else if (diffX > 0)
		{
			this.transform.position += Vector3.left * SPEED_MOVE;
		}
		else
		{
			this.transform.position += Vector3.right * SPEED_MOVE;
		}
		if (Math.Abs(diffY) <= SPEED_MOVE)
		{
			posYWave1destination = (float)rnd.NextDouble() * (2.0f) + 2.5f;
		}
		else if (diffY > 0)
		{
			this.transform.position += Vector3.down * SPEED_MOVE;
		}
		else
		{
			this.transform.position += Vector3.up * SPEED_MOVE;
		}
	}

	protected void AttackSafeAreaPrevent()
	{
		// angle1 sweeps 0 to 178 in steps of 2 over 90 frames, and angle2 runs half a cycle ahead.
		// Each angle gives a pair, a+20 and 160-a, mirrored about 90°. At frame 100 this yields
		// 40/140 and 130/50.
		float angle1 = ((stgFrameCount) % 90) * 2;
		float angle2 = ((stgFrameCount + 45) % 90) * 2;

		AttackSafeAreaPreventUnit(angle1 + 20);
		AttackSafeAreaPreventUnit(160f - angle1);
		AttackSafeAreaPreventUnit(angle2 + 20);
		AttackSafeAreaPreventUnit(160f - angle2);
	}

	protected void AttackSafeAreaPreventUnit(float angle)
	{
		var bullet = SaitamaUtil.GetEnemyBullet();
		{
			bullet.transform.position = base.transform.position;
			bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;
			bullet.GetComponent<EnemyBullet>().bulletAngle = angle;
			bullet.GetComponent<EnemyBullet>().verocityScalar = 0.20f;
			bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
		}
	}

	// Rankに応じて数値更新
	protected void UpdateRank()
	{
		// Thresholds are checked from the top down; for example, 1800 life gives a 40-frame fuwari
		// window with a shot every 4 frames (10 rings) and a 150-frame normal cannon cycle. Below
		// 1000 the normal interval keeps its last value.
		if (enemyRemainLife >= 2000)
		{
			waveFuwariInterval = 30;
			waveFuwariMod = 5;
			waveCannonNormalInterval = 180;
			waveCannonVerocityRnd = 0.02f;
			waveCannonVerocityStatic = 0.02f;
		}
		else if (enemyRemainLife >= 1500)
		{
			waveFuwariInterval = 40;
			waveFuwariMod = 4;
			waveCannonNormalInterval = 150;
			waveCannonVerocityRnd = 0.025f;
			waveCannonVerocityStatic = 0.02f;
		}
		else if (enemyRemainLife >= 1000)
		{
			waveFuwariInterval = 50;
			waveFuwariMod = 4;
			waveCannonNormalInterval = 120;
			waveCannonVerocityRnd = 0.025f;
			waveCannonVerocityStatic = 0.025f;
			waveCannonFinalInterval = 210;
		}
		else if (enemyRemainLife >= 500)
		{
			waveFuwariInterval = 50;
			waveFuwariMod = 3;
			waveCannonVerocityRnd = 0.03f;
			waveCannonVerocityStatic = 0.025f;
			waveCannonFinalInterval = 210;
		}
		else if (enemyRemainLife >= 300)
		{
			waveFuwariInterval = 60;
			waveFuwariMod = 3;
			waveCannonVerocityRnd = 0.03f;
			waveCannonVerocityStatic = 0.03f;
			waveCannonFinalInterval = 200;
		}
		else if (enemyRemainLife >= 0)
		{
			waveFuwariInterval = 70;
			waveFuwariMod = 3;
			waveCannonVerocityRnd = 0.03f;
			waveCannonVerocityStatic = 0.03f;
			waveCannonFinalInterval = 180;
		}
	}

	protected void ResetAllCounter()
	{
		wave1Counter = 0;
		wave1Loop = 0;
		wave3Counter = 0;
		wave3Loop = 0;
		wave4Counter = 0;
		wave4Loop = 0;
		// Reseeding with 0 restarts the cannon spread sequence.
		waveCannonRnd = new System.Random(0);
		waveFuwariCounter = 0;
		waveCannonCounter = 0;
	}

	// プレイヤー弾に当たった時にライフを減らす
	protected void OnTriggerEnter2D(Collider2D collision)
	{
		// 他キャラの弾との当たり判定ならreturn
		if (collision.tag != "BulletPlayer")
		{
			return;
		}
		// 自キャラ弾の消去
		collision.gameObject.GetComponent<PlayerBullet>().DestoryBullet();
		// プレイヤー弾ダメージ
		if (!PlayerManager.isBarriered && !this.isBarriered && enemyRemainLife > 0)
		{
			enemyRemainLife--;
		}
		// Every hit counts toward a coin. When damage could apply, the coin is gold; otherwise it
		// is silver with a no-damage effect.
		countDamage++;
		if (countDamage >= COUNT_GENERATE_COIN)
		{
			if (!PlayerManager.isBarriered && !this.isBarriered && enemyRemainLife > 0)
			{
				countDamage -= COUNT_GENERATE_COIN;
				GenerateCoinGold(collision.transform.position);
				SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
			}
			else
			{
				countDamage -= COUNT_GENERATE_COIN;
				GenerateCoinSilver(collision.transform.position);
				var tmpEffect = SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
				tmpEffect.GetComponent<PlayerBulletFedeAway>().typeAnimation = PlayerBulletFedeAway.TYPE_ANIMATION.NO_DAMAGE;
				return;
			}
		}
	}

	protected enum STATE_ATTACK
	{
		FUWARI,
		CANNON_NORMAL,
		CANNON_FINAL
	}

	protected enum STATE_MOVE
	{
		MOVE,
		STOP
	}
}
