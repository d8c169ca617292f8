/*
 * Drives a large boss enemy by overriding its base class's attack and defeat hooks. Each
 * AttackWave method keeps its own counter field, emits a bullet or minion pattern when that
 * counter reaches chosen values, then advances it, and ResetAllCounter returns most of those
 * counters to zero. The prefabs loaded in Start are what the Instantiate calls spawn.
 * DestroyMode02 clears the field, calls AttackWave5 for helpers and reseeds the shared rnd before
 * switching modeAttack to MODE01, while DestroyMode01 runs a scripted defeat sequence that ends at
 * counter 550 by destroying the object.
 */
using UnityEngine;
using System;

public class Enemy24LargeHomoBig : EnemyX4LargeHomoBig
{
	protected int wave1Counter;
	protected float wave1angleRight;
	protected float wave1angleLeft;
	protected int wave1Loop;
	protected int wave1Interval;
	/// <summary>
	/// Starts true so the first purple volley in AttackWave1 is skipped; ResetAllCounter sets it
	/// back to true, so the skip repeats after each reset.
	/// </summary>
	protected bool wave1flagInit = true;
	protected int wave2Counter;
	protected int wave3Counter;
	protected int wave4Counter;
	/// <summary>
	/// Counts completed 210-call cycles of AttackWave4; only the value 0 lets moveDirection pick
	/// the sign, and nothing in this class resets it.
	/// </summary>
	protected int wave4Loop;
	/// <summary>
	/// Sign, +1 or -1, that mirrors the AttackWave4 fan; it starts at 0 and keeps its prior value
	/// if moveDirection is neither left nor right.
	/// </summary>
	protected int wave4PlusMinus;
	protected float wave4angle;



	protected void Start()
	{
		// The prefab fields are filled before base.Start runs, so base.Start already sees these
		// prefabs.
		enemyHomoBullet = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24HomoBullet");
		enemyHomoBit = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24HomoBit");
		enemyHomoBlue = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24HomoBlue");
		enemyHomoRed = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24HomoRed");
		enemyHomoFujoshi = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24HomoFujoshi");
		base.Start();
	}


	//************************************************
	// こなたレーザー
	//************************************************
	protected override void AttackWave1()
    {

		// 発射角を（先）
		if (wave1Counter == 0)
		{
			// Eye angles are sampled only at counter 0, so all twelve volleys of one cycle share
			// the same aim even if the boss moves.
			wave1angleRight = SaitamaUtil.getAngle(transform.position + POS_RIGHT_EYE);
			wave1angleLeft = SaitamaUtil.getAngle(transform.position + POS_LEFT_EYE);
		}

		// レーザーを発射
		if (wave1Counter <= 55 && wave1Counter % 5 == 0)
		{
			// サウンド
			GameManagerSe.soundShortBomb();

			// Offsets run -132, -108, …, 132, which is 12 directions; with both eyes that makes 24
			// bullets per volley, and volleys fire at counters 0, 5, …, 55, giving 12 volleys per
			// cycle.
			for (float angle = -132; angle <= 132; angle += 24)
			{
				GameObject bullet;
				bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position + POS_RIGHT_EYE;
				bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
				bullet.GetComponent<EnemyBullet>().bulletAngle = wave1angleRight + angle;
				bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);

				bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position + POS_LEFT_EYE;
				bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
				bullet.GetComponent<EnemyBullet>().bulletAngle = wave1angleLeft + angle;
				bullet.GetComponent<EnemyBullet>().verocityScalar = 0.08f;
				bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
			}
		}

		// 自機狙いパープル
		if (wave1flagInit == true && wave1Counter % 30 == 15)
		{
			// 何もしない
			wave1flagInit = false;
		}
		else if (wave1Counter % 30 == 15)
		{
			// Three spreads at -45, 0 and +45 degrees, each of six bullets at offsets -5, -3, -1,
			// 1, 3, 5, give 18 bullets per volley; volleys fall on counters 15, 45, 75 and 105.
			for (float changeangle = -45; changeangle <= 45; changeangle += 45)
			{
				for (float angle = -5; angle <= 5; angle += 2)
				{
					var myangle = SaitamaUtil.getAngle(transform.position);
					GameObject bullet;
					bullet = SaitamaUtil.GetEnemyBullet();
					bullet.transform.position = transform.position + POS_MOUSE;
					bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
					bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
					bullet.GetComponent<EnemyBullet>().bulletAngle = myangle + changeangle + angle;
					bullet.GetComponent<EnemyBullet>().verocityScalar = 0.1f;
					bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
				}
			}
		}

		// カウンタ
		wave1Counter++;
		// The reset happens only once the counter reaches 121, so one cycle spans 121 calls (0
		// through 120).
		if (wave1Counter > 120)
		{
			wave1Counter = 0;
		}
	}


	//************************************************
	// こなたばら撒き
	//************************************************
	protected override void AttackWave2()
    {

		// 順手前後逆回転
		if (wave2Counter == 0)
		{
			var angleMine = SaitamaUtil.getAngle(transform.position);
			// Six homing bullets at 0, 60, …, 300 degrees from the sampled angle form an even ring
			// around the boss.
			for (float angleChange = 0; angleChange <= 300; angleChange += 60)
			{
				GameObject bullet = Instantiate(enemyHomoBullet);
				bullet.transform.position = transform.position;
				bullet.GetComponent<EnemyX4SmallHomoBullet>().moveAngle = angleMine + angleChange;
			}
		}

		// レーザーを発射
		if (wave2Counter == 10 || wave2Counter == 30 || wave2Counter == 50)
		{
			// サウンド
			GameManagerSe.soundShortBomb();

			// Nine bullets at offsets -8 to +8 in steps of 2 form a narrow spread; this repeats at
			// counters 10, 30 and 50 of each 120-call cycle.
			for (float angle = -8; angle <= 8; angle += 2)
			{
				var myangle = SaitamaUtil.getAngle(transform.position);
				GameObject bullet;
				bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position + POS_MOUSE;
				bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
				bullet.GetComponent<EnemyBullet>().bulletAngle = myangle + angle;
				bullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
				bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
			}
		}


		// カウンタ
		wave2Counter++;
		if (wave2Counter >= 120)
		{
			wave2Counter = 0;
		}
    }


	//************************************************
	// さいたまん
	//************************************************
	protected override void AttackWave3()
	{

		// さいたまん
		if (wave3Counter == 660)
		{
			// wave3Counter is never wrapped in this method, so this equality is met once per
			// ResetAllCounter.
			GenerateSaitamaBonus();
		}

		// 放物線バラマキ
		if ((wave3Counter % 40) < 5)
		{
			// The condition holds for five consecutive calls out of every 40, so each burst
			// releases 30 bullets; rnd.NextDouble gives horizontal speed in [-0.03, 0.03) and
			// upward speed in [0.02, 0.036).
			for (int i = 0; i < 6; i++)
			{
				GameObject bullet;
				bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position + POS_BOTTOM;
				bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.PARABOLA;
				bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
				bullet.GetComponent<EnemyBullet>().gravity = 0.032f;
				bullet.GetComponent<EnemyBullet>().speedParabolaX = (float)rnd.NextDouble() * 0.06f - 0.03f;
				bullet.GetComponent<EnemyBullet>().speedParabolaY = (float)rnd.NextDouble() * 0.016f + 0.02f;
				bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}


		// カウンタ
		wave3Counter++;
	}


	//************************************************
	// 超特大ロレレー
	//************************************************
	protected override void AttackWave4()
    {

		// 現在の角度取得
		if (wave4Counter == 0) {
			// Sampled once per 210-call cycle; every bullet in the sweep is offset from this fixed
			// base angle.
			wave4angle = SaitamaUtil.getAngle(transform.position);
		}

		//プラスかマイナス
		if ((wave4Counter == 0) && (wave4Loop == 0)) {
			// Runs only on the very first cycle; later cycles get their sign from the flip at the
			// cycle end rather than from moveDirection.
			switch (moveDirection)
			{
				case MOVE_DIRECTION.MOVE_LEFT:
					wave4PlusMinus = 1;
					break;
				case MOVE_DIRECTION.MOVE_RIGHT:
					wave4PlusMinus = -1;
					break;
			}
		}

		// 弾道発射
		if (wave4Counter < 60 && wave4Counter % 2 == 0)
        {
			GameObject bullet;
			bullet = SaitamaUtil.GetEnemyBullet();
			bullet.transform.position = transform.position + POS_BACK + Vector3.right * 0.2f;
			bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
			bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
			// Offset sweeps 5 degrees per call, from -60 at counter 0 to 230 at counter 58,
			// multiplied by the sign so the sweep can run either way.
			bullet.GetComponent<EnemyBullet>().bulletAngle = wave4angle + (wave4Counter * 5 - 60) * wave4PlusMinus;
			bullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
			// Later shots get smaller values: counter 0 gives 72 and counter 58 gives 14.
			bullet.GetComponent<EnemyBullet>().frameBulletStop = 72 - wave4Counter;
			bullet.GetComponent<EnemyBullet>().frameBulletAccel = 10;
			bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);

			bullet = SaitamaUtil.GetEnemyBullet();
			bullet.transform.position = transform.position + POS_BACK + Vector3.left * 0.2f;
			bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
			bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
			// The +120 offset instead of -60 keeps this shot exactly 180 degrees from its partner
			// for every counter value.
			bullet.GetComponent<EnemyBullet>().bulletAngle = wave4angle + (wave4Counter * 5 +120) * wave4PlusMinus;
			bullet.GetComponent<EnemyBullet>().verocityScalar = 0.04f;
			bullet.GetComponent<EnemyBullet>().frameBulletStop = 72 - wave4Counter;
			bullet.GetComponent<EnemyBullet>().frameBulletAccel = 10;
			bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
		}


		// ランダム放物線
		if (wave4Counter >= 60 && (wave4Counter % 20) <= 1)
		{
			// Fires on counters 60, 61, 80, 81, …, 200, 201: 16 calls of 5 bullets each, 80
			// bullets per cycle, drawn from UnityEngine.Random rather than rnd.
			for (int i = 0; i < 5; i++)
			{
				GameObject bullet;
				bullet = SaitamaUtil.GetEnemyBullet();
				bullet.transform.position = transform.position + POS_BOTTOM;
				bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.PARABOLA;
				bullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
				bullet.GetComponent<EnemyBullet>().gravity = 0.032f;
				bullet.GetComponent<EnemyBullet>().speedParabolaX = UnityEngine.Random.Range(-0.03f, 0.03f);
				bullet.GetComponent<EnemyBullet>().speedParabolaY = UnityEngine.Random.Range(0.02f, 0.032f);
				bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}



		//カウンタ
		wave4Counter++;
		// At 210 the cycle restarts and the sign flips, so consecutive cycles sweep in opposite
		// directions.
		if (wave4Counter >= 210)
        {
			wave4Counter = 0;
			wave4Loop++;
			wave4PlusMinus = wave4PlusMinus * -1;
		}
	}


	//************************************************
	// チビ
	//************************************************
	protected override void AttackWave5()
	{
		GameObject enemy;
		// Four helpers spawn at x = -2.5, -1, 1 and 2.5 along y = 4; increasing sortingOrder 71–74
		// draws each one above the previous, and staggered timeShootStart values stagger their
		// firing.
		enemy = Instantiate(enemyHomoBit);
		enemy.transform.position = new Vector3(-2.5f, 4.0f, 0.0f);
		enemy.GetComponent<EnemyX4SmallHomoBit>().moveDirection = EnemyX4SmallHomoBit.MOVE_DIRECTION.MOVE_DOWN;
		enemy.GetComponent<EnemyX4SmallHomoBit>().timeShootStart = 1.0f;
		enemy.GetComponent<SpriteRenderer>().sortingOrder = 71;

		enemy = Instantiate(enemyHomoBit);
		enemy.transform.position = new Vector3(-1f, 4.0f, 0.0f);
		enemy.GetComponent<EnemyX4SmallHomoBit>().moveDirection = EnemyX4SmallHomoBit.MOVE_DIRECTION.MOVE_LEFT;
		enemy.GetComponent<EnemyX4SmallHomoBit>().timeShootStart = 1.0f;
		enemy.GetComponent<SpriteRenderer>().sortingOrder = 72;

		enemy = Instantiate(enemyHomoBit);
		enemy.transform.position = new Vector3(1f, 4.0f, 0.0f);
		enemy.GetComponent<EnemyX4SmallHomoBit>().moveDirection = EnemyX4SmallHomoBit.MOVE_DIRECTION.MOVE_RIGHT;
		enemy.GetComponent<EnemyX4SmallHomoBit>().timeShootStart = 1.3f;
		enemy.GetComponent<SpriteRenderer>().sortingOrder = 73;

		enemy = Instantiate(enemyHomoBit);
		enemy.transform.position = new Vector3(2.5f, 4.0f, 0.0f);
		enemy.GetComponent<EnemyX4SmallHomoBit>().moveDirection = EnemyX4SmallHomoBit.MOVE_DIRECTION.MOVE_DOWN;
		enemy.GetComponent<EnemyX4SmallHomoBit>().timeShootStart = 1.8f;
		enemy.GetComponent<SpriteRenderer>().sortingOrder = 74;
	}


	//************************************************
	// 🍎
	//************************************************
	protected override void AttackWave6()
	{
		// カウンタ
		if (stgFrameCount % 60 != 0)
		{
			// stgFrameCount is not advanced here, so spawns happen only on calls where it is a
			// multiple of 60.
			return;
		}

		Vector3 pos;
		float angle;

		//位置
		int posIndex = rnd.Next(0, 4);
		// rnd.Next(0, 4) yields 0–3 and default takes 3; the random spread is [-10, 20) on the far
		// left, [-15, 15) in the middle and [-20, 10) on the far right.
		switch (posIndex)
		{
			case 0:
				pos = new Vector3(-2.5f, 4.0f, 0.0f);
				angle = SaitamaUtil.getAngle(pos) + (float)rnd.NextDouble() * 30 - 10;
				break;
			case 1:
				pos = new Vector3(-1f, 4.0f, 0.0f);
				angle = SaitamaUtil.getAngle(pos) + (float)rnd.NextDouble() * 30 - 15;
				break;
			case 2:
				pos = new Vector3(1f, 4.0f, 0.0f);
				angle = SaitamaUtil.getAngle(pos) + (float)rnd.NextDouble() * 30 - 15;
				break;
			default:
				pos = new Vector3(2.5f, 4.0f, 0.0f);
				angle = SaitamaUtil.getAngle(pos) + (float)rnd.NextDouble() * 30 - 20;
				break;
		}

		//レッドかブルー
		GameObject enemy;
		int colorIndex;
		// Above 800 life only red spawns; at or below it, Next(0, 3) yields 0, 1 or 2, so red is
		// chosen for two values of three and blue for one.
		if (enemyRemainLife <= 800)
		{
			colorIndex = rnd.Next(0, 3);
		}
		else
		{
			colorIndex = 0;
		}
		switch (colorIndex)
		{
			case 0:
			case 1:
				enemy = Instantiate(enemyHomoRed);
				enemy.transform.position = pos;
				enemy.GetComponent<EnemyX4SmallHomoRed>().moveAngle = angle;
				break;
			default:
				enemy = Instantiate(enemyHomoBlue);
				enemy.transform.position = pos;
				enemy.GetComponent<EnemyX4SmallHomoBlue>().moveAngle = angle;
				break;
		}
	}


	//************************************************
	// 攻撃カウンター全初期化
	//************************************************
	protected override void ResetAllCounter()
	{
		// Only the wave1–wave4 counters and the wave1 skip flag are restored; wave4Loop,
		// wave4PlusMinus and the sampled angles keep their values.
		wave1Counter = 0;
		wave1flagInit = true;
		wave2Counter = 0;
		wave3Counter = 0;
		wave4Counter = 0;
	}


	//************************************************
	// 撃破演出：長い
	//************************************************
	protected override void DestroyMode02()
	{
		// The sequence is driven only by counterDestroyMode02, so each step fires on the call
		// whose counter equals its value.
		const int MODE02_TIME = 300;

		// モード初期化
		if (counterDestroyMode02 == 0)
		{
			// バリア貼る
			isBarriered = true;
			// 耐久力をセット
			enemyRemainLife = ENEMY_LIFE_01;
		}

		// ザコを片付ける
		if (counterDestroyMode02 == 1)
		{
			// Clearing minions, clearing bullets and calling in helpers happen on counters 1, 2
			// and 3, one step per call.
			deleteAllEnemySmall();
		}

		// 敵弾を片付ける
		if (counterDestroyMode02 == 2)
		{
			deleteAllEnemyBullet();
		}

		// チビ呼び出す
		if (counterDestroyMode02 == 3)
		{
			AttackWave5();
		}

		// 瞬間爆発
		if (counterDestroyMode02 <= 60 && counterDestroyMode02 % 4 == 0)
		{
			// Fires at counters 0, 4, …, 60, which is 16 bursts, with scale growing from 1.0 to
			// 2.8 as the counter rises.
			var fade = Instantiate(fadeawayEnemySky);
			fade.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4 - 2) + Vector3.up * ((float)rnd.NextDouble() * 2);
			fade.GetComponent<FadeawayEnemySky>().setParam(1.0f + counterDestroyMode02 * 0.03f, 0.8f);
			fade.GetComponent<Animator>().speed = 2.0f;

			fade.GetComponent<FadeawayEnemy>().revengeMax = 5;
			fade.GetComponent<FadeawayEnemy>().revengeInterval = 3;
			fade.GetComponent<FadeawayEnemy>().coinCountBase = 2;
			fade.GetComponent<FadeawayEnemy>().coinCountBase = 2;
			fade.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			fade.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			fade.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

			GameManagerSe.soundPoyo();
		}


		// 撃破終了
		if (counterDestroyMode02 == MODE02_TIME)
		{
			// 第一形態開始
			modeAttack = MODE_ATTACK.MODE01;

			// 残り時間
			enemyRemainTimeFrame = ENEMY_TIME_01 * 60;

			// 乱数を初期化
			rnd = new System.Random(0);

			// 耐久力バリア外す
			isBarriered = false;
		}

		//カウンタ
		counterDestroyMode02++;
	}


	//************************************************
	// 撃破演出：普通
	//************************************************
	protected override void DestroyMode01()
	{

		// The object is destroyed when counterDestroyMode01 reaches this value; each effect below
		// keys off the same counter.
		const int MODE01_TIME = 550;

		if (counterDestroyMode01 == 0)
		{
			//セーブデータの保存先を変更
			SaveDataManager.saveData.currentStage = 242;
			// The checkpoint is saved only when typeBattleMode holds its type's default value.
			if (SaveDataManager.saveData.typeBattleMode == default)
			{
				SaitamaUtilSaveDataManage.UpdateSaveDataCheckPoint();
			}
		}

		if (counterDestroyMode01 == 1)
		{
			deleteAllEnemySmall();
		}

		if (counterDestroyMode01 == 2)
		{
			deleteAllEnemyBullet();
		}

		// 瞬間爆発
		if (counterDestroyMode01 <= 30 && counterDestroyMode01 % 5 == 0)
		{
			// Small bursts land at counters 0, 5, …, 30; counter 20 is caught here, so the larger
			// bursts below fire only at 40, 60, 80, 100 and 120.
			var fade = Instantiate(fadeawayEnemySky);
			fade.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4 - 2) + Vector3.up * ((float)rnd.NextDouble() * 2);
			fade.GetComponent<FadeawayEnemySky>().setParam(1.0f + counterDestroyMode01 * 0.03f, 0.8f);
			fade.GetComponent<Animator>().speed = 2.0f;

			fade.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			fade.GetComponent<FadeawayEnemy>().coinCountBase = 1;
			fade.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			fade.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			fade.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

			GameManagerSe.soundPoyo();
		}
		// 大爆発
		else if (counterDestroyMode01 <= 120 && counterDestroyMode01 % 20 == 0)
		{
			var fade = Instantiate(fadeawayEnemySky);
			fade.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 4 - 2) + Vector3.up * ((float)rnd.NextDouble() * 2);
			// Scale grows with the counter, e.g. 40 gives 1.8 and 120 gives 3.4.
			fade.GetComponent<FadeawayEnemySky>().setParam(1.0f + counterDestroyMode01 * 0.02f, 1.2f);
			fade.GetComponent<Animator>().speed = 1.2f;

			fade.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			fade.GetComponent<FadeawayEnemy>().coinCountBase = 4;
			fade.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			fade.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			fade.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

			GameManagerSe.soundPoyo();
		}
		// 💥
		else if (counterDestroyMode01 == 150)
		{
			var fade = Instantiate(fadeawayEnemySky);
			fade.transform.position = transform.position;
			fade.GetComponent<FadeawayEnemySky>().setParam(6.0f, 1.5f);
			fade.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			fade.GetComponent<FadeawayEnemy>().coinCountBase = 3;
			fade.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			fade.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			fade.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

			GameManagerSe.soundBossDestroy();
		}


		// 帰還
		if (counterDestroyMode01 >= 60)
		{
			// Moves down 0.02 per call from counter 60 until y drops below 1, after which the boss
			// stays put.
			if (transform.position.y >= 1)
			{
				transform.position = transform.position + Vector3.down * 0.02f;
			}
		}

		// BGM成仏
		if (counterDestroyMode01 == 60)
		{
			GameManagerAudio.StopBgmgradually();
		}


		// テキスト
		if (counterDestroyMode01 == 90)
		{
			// ボスの撃破通知を消す
			CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
		}

		// アップ
		if (counterDestroyMode01 >= 120 && counterDestroyMode01 <= 180)
		{
			// Fades the first child in from alpha 0 at counter 120 to 1 at 180; it stays opaque
			// until the fade-out at 450.
			var alfa = (counterDestroyMode01 - 120) / 60f;
			transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alfa);
		}

		// 説明を出す
		if (counterDestroyMode01 == 150)
		{
			CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;
		}

		// 腐女子登場
		if (counterDestroyMode01 == 180)
		{
			// 女の子
			Instantiate(enemyHomoFujoshi);
		}

		// セリフ
		if (counterDestroyMode01 == 210)
		{
			CanvasInformationNavigate.SetVoiceFile("Csv/Stage4_common");
		}

		// エリアGへ移動
		if (counterDestroyMode01 == 300)
		{
			BackGroundManagerStage4.moveMode = BackGroundManagerStage4.MOVE_MODE.AREA_G;
		}

		if (counterDestroyMode01 >= 450)
		{
			// Fade-out runs from alpha 1 at 450 to 0 at 510.
			var alfa = (510 - counterDestroyMode01) / 60f;
			transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alfa);
		}

		// なにぬねの消える
		if (counterDestroyMode01 >= 480)
		{
			// The boss's own sprite fades from 1 at 480 to 0 at 540, ten calls before the Destroy
			// at 550.
			var alfa = (540 - counterDestroyMode01) / 60f;
			GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alfa);
		}


		// 撃破終了
		if (counterDestroyMode01 == MODE01_TIME)
		{
			Destroy(this.gameObject);
		}

		//カウンタ
		counterDestroyMode01 = counterDestroyMode01 + 1;
	}
}
