/*
 * Base for a large enemy that runs a scripted entrance and then one timed attack phase.
 * StgFixedUpdate reads stgFrameCount as a timeline. It swings the enemy in, hides the navigation
 * text at 180, shows the boss info at 240, and displays a target marker. At 3 × ONE_FRAME_60 it
 * lifts the barrier and enters MODE01. In MODE01 each call runs the subclass's EnemyAttack and
 * spends one frame of enemyRemainTimeFrame. A kill hands off to DestroyMode01, and an expired
 * timer hands off to MoveAway.
 */
using UnityEngine;
using static ConstantInGame;

abstract public class EnemyX3LargeKencho : EnemyLarge
{
	protected const float INIT_POS_CENTER_X = 0.2f;
	protected const float INIT_POS_CENTER_Y = 2f;
	protected const float INIT_LENGTH_X = 5f;
	protected const float INIT_LENGTH_Y = 1.7f;

	/// <summary>
	/// Step index for DestroyMode01, advanced once per call after the kill.
	/// </summary>
	protected int counterDestroyMode01 = 0;

	//子クラスで Start() 関数が実装されているときも基底クラスの Start() 関数を必ず呼ぶには
	//Overrideせず、かつこれらを書くことで解決
	//What is virtual , override: http://www.atmarkit.co.jp/ait/articles/0009/21/news006.html
	//new によって簡単だが、コンパイラが警告を出す。油断していると知らぬ内に非同期が起こることがあるかもしれないので上記の定型文一択
	protected new void Start()
	{
		base.Start();
		ENEMY_LIFE_01 = 1000;
		ENEMY_LIFE_02 = 0;
		ENEMY_LIFE_03 = 0;

		ENEMY_TIME_01 = 100;
		ENEMY_TIME_02 = 0;
		ENEMY_TIME_03 = 0;

		// Only the first life and time slots are used, and the time is 100 × ONE_FRAME_60 frames.
		// modeAttack stays NULL, so the switch in StgFixedUpdate does nothing until combat starts.
		enemyRemainLife = ENEMY_LIFE_01;
		enemyRemainTimeFrame = ENEMY_TIME_01 * ONE_FRAME_60;
		this.modeAttack = MODE_ATTACK.NULL;
	}

	abstract protected void EnemyAttack();

	override public void StgFixedUpdate()
	{
		UpdateBossLifeInfo();

		if (stgFrameCount == 180)
		{
			CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.DISAPPER;
		}

		if (stgFrameCount == 240)
		{
			CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
		}

		if (stgFrameCount < 180)
		{
			MoveEncount();
		}

		if (stgFrameCount > 1 * ONE_FRAME_60 && stgFrameCount <= 3 * ONE_FRAME_60)
		{
			DisplayTarget();
		}

		if (stgFrameCount == 3 * ONE_FRAME_60)
		{
			isBarriered = false;
		}

		//戦闘開始
		if (stgFrameCount == 3 * ONE_FRAME_60)
		{
			isBarriered = false;
			this.modeAttack = MODE_ATTACK.MODE01;
		}

		switch (this.modeAttack)
		{
			case MODE_ATTACK.MODE01:
				{
					// Life is tested before the timer, so a kill on the same call that time runs
					// out still counts as a destruction.
					if (enemyRemainLife <= 0)
					{
						//破壊時
						DestroyMode01();
						break;
					}
					if (enemyRemainTimeFrame <= 0)
					{
						MoveAway();
						break;
					}
					//通常時
					EnemyAttack();
					enemyRemainTimeFrame--;
					break;
				}	
		}
	}
	protected void DisplayTarget()
	{
		// The second point works out to (0.7, 0.35, 0), because INIT_LENGTH_X cancels: 1 × 5 / 2 ×
		// 1.4 / 5 = 0.7.
		DisplayTarget(new Vector3(+0 / 2f, 0.35f, 0f), new Vector3(+1 * INIT_LENGTH_X / 2f * 1.4f / INIT_LENGTH_X, 0.35f, 0f), Vector3.down * 1.3f);
	}
	protected void MoveEncount()
	{
		// posRatio climbs from 0 to 1 over ONE_FRAME_60 frames and is then held, tracing a quarter
		// ellipse. At 0 the enemy is at (5.2, 2), and at 1 it rests at (0.2, 3.7).
		float posRatio = Mathf.Min((float)stgFrameCount / ONE_FRAME_60, 1.0f);
		this.transform.position = new Vector3(INIT_POS_CENTER_X + Mathf.Cos(posRatio * Mathf.PI / 2f) * INIT_LENGTH_X, INIT_POS_CENTER_Y + Mathf.Sin(posRatio * Mathf.PI / 2f) * INIT_LENGTH_Y, 0f);
	}
	protected void MoveAway()
	{
		// The enemy rises 0.1 per call, so from the entry position at y 3.7 it takes about 53
		// calls to reach 9. At that point the result screen appears and the object is removed.
		this.transform.position += Vector3.up * 0.1f;
		if (this.transform.position.y >= 9f)
		{
			CanvasResult.CanvasAppear();
			SaitamaUtil.SetPlayerFlagCleared();
			Destroy(this.gameObject);
		}
	}
	protected void DestroyMode01()
	{
		if (counterDestroyMode01 == 0)
		{
			// Steps 0–2 set the cleared flag, then delete small enemies, then delete enemy
			// bullets, one action per call.
			SaitamaUtil.SetPlayerFlagCleared();
		}
		if (counterDestroyMode01 == 1)
		{
			deleteAllEnemySmall();
		}
		if (counterDestroyMode01 == 2)
		{
			deleteAllEnemyBullet();
		}
		//爆発(小)
		if (counterDestroyMode01 <= 30 && counterDestroyMode01 % 5 == 0)
		{
			// Seven small bursts come at steps 0, 5, …, 30, within ±1 horizontally and ±0.5
			// vertically, with the animation at double speed.
			GameObject effectInstance = Instantiate(fadeawayEnemySky);
			effectInstance.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble() * 2f - 1f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
			effectInstance.GetComponent<Animator>().speed = 2f;
			effectInstance.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			effectInstance.GetComponent<FadeawayEnemy>().coinCountBase = 4;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			effectInstance.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			GameManagerSe.soundPoyo();
		}
		//爆発（大）
		else if (counterDestroyMode01 <= 120 && counterDestroyMode01 % 20 == 0)
		{
			// Large bursts land only at 40, 60, 80, 100 and 120, because steps 0 and 20 are
			// already taken by the small-burst branch above.
			GameObject effectInstance = Instantiate(fadeawayEnemySky);
			effectInstance.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble() * 2f - 1f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
			effectInstance.GetComponent<Animator>().speed = 1.2f;
			effectInstance.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			effectInstance.GetComponent<FadeawayEnemy>().coinCountBase = 4;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			effectInstance.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			GameManagerSe.soundPoyo();
		}
		//爆発（最大）
		else if (counterDestroyMode01 == 150)
		{
			GameObject effectInstance = Instantiate(fadeawayEnemySky);
			effectInstance.transform.position = this.transform.position;
			effectInstance.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
			effectInstance.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			effectInstance.GetComponent<FadeawayEnemy>().coinCountBase = 4;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			effectInstance.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			effectInstance.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			GameManagerSe.soundBossDestroy();
		}
		// At step 240 the result screen appears and the enemy is removed; the biggest burst came
		// earlier, at step 150.
		if (counterDestroyMode01 == 240)
		{
			CanvasResult.CanvasAppear();
			Destroy(this.gameObject);
		}
		counterDestroyMode01++;
	}
	protected void GenerateSaitamaBonus()
	{
		// The bonus is parented to this enemy so it follows it, and it is placed one unit below.
		GameObject saitamaBonusInstance = Instantiate(enemySaitamaBonus);
		saitamaBonusInstance.transform.parent = this.transform;
		saitamaBonusInstance.transform.position = this.transform.position + Vector3.down * 1f;
	}
}
