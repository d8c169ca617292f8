/*
 * Drives a large boss enemy that drifts left every fixed update, moves in timed phases and
 * attacks. The attack waves come from subclasses. While it still has life and time, MoveEnemy and
 * the AttackWave methods run by stgFrameCount, and the remaining-time counter counts down. When
 * life runs out, DestroyMode01 takes over. It is called once per update and plays a timed defeat
 * sequence keyed on counterDestroyMode01, then destroys the object. When time runs out first,
 * MoveAway pushes the boss off screen instead. Both exits switch the shared canvas state back from
 * boss mode to stage mode, the reverse of what Start sets.
 */
using UnityEngine;

public abstract class EnemyX4LargeLineArakawa : EnemyLarge {

	protected abstract void AttackWave1();
	protected abstract void AttackWave2();
	protected abstract void AttackWave3();
	protected abstract GameObject GenerateFadeAway();
	protected abstract GameObject GenerateFadeAwayLarge();
	protected abstract void GenerateItemLife();

	protected GameObject itemLife;
	protected SpriteRenderer[] spriteList;
	protected GameObject skyHit;

	/// <summary>
	/// These frame thresholds are checked against stgFrameCount at the moment of defeat. Defeat at
	/// or before 2279 shows the QUICK02 banner, at or before 2699 shows QUICK01, and later shows
	/// none.
	/// </summary>
	protected const int FRAME_QUICK_DESTROY02 = 2279;
	protected const int FRAME_QUICK_DESTROY01 = 2699;

	/// <summary>
	/// Counts frames spent in the defeat sequence. DestroyMode01 keys every timed event off this
	/// value and increments it once per call.
	/// </summary>
	protected int counterDestroyMode01;

	protected void Start(){
		base.Start();

		ENEMY_LIFE_01 = 2000;
		ENEMY_LIFE_02 = 0;
		ENEMY_LIFE_03 = 0;
		ENEMY_TIME_01 = 45;
		ENEMY_TIME_02 = 0;
		ENEMY_TIME_03 = 0;

		enemyRemainLife = ENEMY_LIFE_01;
		// Seconds become frames at 60 per second, so 45 gives 2700 frames before the boss
		// withdraws.
		enemyRemainTimeFrame = ENEMY_TIME_01 * 60;

		modeAttack = MODE_ATTACK.MODE01;

		// Children 0 to 6 are the sprites faded out on defeat and child 7 is skyHit, so the prefab
		// needs at least eight children in this order.
		spriteList = new SpriteRenderer[7];
		for(int i=0; i < spriteList.Length; i++){
			spriteList[i] = transform.GetChild(i).GetComponent<SpriteRenderer>();
		}
		skyHit = transform.GetChild(7).gameObject;
		CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.DISAPPER;
		CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
		CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.BOSS;
		isBarriered = false;

        itemLife = (GameObject)Resources.Load("Prefabs/Item/ItemLife");
	}

	public override void StgFixedUpdate(){
		UpdateBossLifeInfo();

		switch(modeAttack){
		case MODE_ATTACK.MODE01:
			MoveScroll();
			// Defeat is checked before the timer. Both the defeat branch and the retreat branch
			// skip the attacks and stop the countdown.
			if(enemyRemainLife <= 0){
				DestroyMode01();
			}else if(enemyRemainTimeFrame <= 0){
				MoveAway();
			}else{
				MoveEnemy();
				// Above 1000 life the wave follows stgFrameCount, which leaves frames 270 to 299
				// with no attack. At 1000 or less it uses AttackWave3 for the rest of the fight.
				if(enemyRemainLife > 1000){
					if(stgFrameCount < 270){AttackWave1();}
					if(stgFrameCount >= 300 && stgFrameCount < 1800){AttackWave2();}
					if(stgFrameCount >= 1800){AttackWave3();}
				}else{
					AttackWave3();
				}
				enemyRemainTimeFrame -= 1;
			}
			break;
		}
	}

	protected void DisplayTarget(){
		DisplayTarget(new Vector3(0.28f, -0.1f, 0f), new Vector3(1.8f, 0.4f, 0f), Vector3.down * 1.3f);
	}

	/// <summary>
	/// Runs every MODE01 update, including during defeat and retreat, so the speeds in MoveEnemy
	/// add to this steady leftward drift.
	/// </summary>
	private void MoveScroll(){
		transform.position += Vector3.left * 0.01336f;
	}

	private void MoveEnemy(){
		if(stgFrameCount < 480){
			float posBack = -4.8f;
			// Eases to a stop as x nears -4.8. At x = -4.0 the rate is 0.4, giving 0.01 per frame.
			// Past -4.8 the rate turns negative and pushes the boss back right.
			float speedRate = Mathf.Min((transform.position.x - posBack) * 0.5f , 1f);
			transform.position += Vector3.left * (0.025f  * speedRate);
		}else if(stgFrameCount < 1800){
			float posFront = 5f;
			float speedRate = 1f;
			// Speed ramps from 0 at frame 480 to full at frame 540, then from frame 840 eases off
			// as x approaches 5.
			if(stgFrameCount < 540){speedRate = (stgFrameCount - 480) / 60f;}
			if(stgFrameCount > 840){speedRate = Mathf.Min((posFront - transform.position.x) * 0.5f, 1f);}
			transform.position += Vector3.right * (0.0068f * speedRate);
		}else if(stgFrameCount < 3360){
			float speedRate = 1f;
			if(stgFrameCount < 1860){speedRate = (stgFrameCount - 1800) / 60f;}
			transform.position += Vector3.left * (0.0034f * speedRate);
		}else{
            Debug.Log(stgFrameCount);
			float speedRate = 1f;
			// The extra 0.03 ramps in over frames 3360 to 3420, after which the boss moves left at
			// 0.0334 per frame plus the scroll.
			if(stgFrameCount < 3360 + 60){speedRate = (stgFrameCount - 3360) / 60f;}
			transform.position += Vector3.left * (0.0034f + 0.03f * speedRate) ;
		}
	}

	private void MoveAway(){
		transform.position += Vector3.left * 0.06f;
		// Once the boss is past x -8, this restores the stage UI that Start switched to boss mode,
		// then removes the boss.
		if(transform.position.x < -8f){
			CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;
			CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
			CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.STAGE;
			Destroy(gameObject);
		}
	}

	protected void DestroyMode01(){
		if(counterDestroyMode01 == 0){
			Destroy(skyHit.gameObject);
			GameManagerStageX4A.isDestroyedArakkawa = true;
			if(stgFrameCount <= FRAME_QUICK_DESTROY02){
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK02;
				EnemyQuick.instance.gameObject.SetActive(true);
			}else if(stgFrameCount <= FRAME_QUICK_DESTROY01){
				EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
				EnemyQuick.instance.gameObject.SetActive(true);
			}
		}
		if(counterDestroyMode01 == 1){
			deleteAllEnemySmall();
		}
		if(counterDestroyMode01 == 2){
			deleteAllEnemyBullet();
		}
		// Small fade effects fire at counts 0, 5, and so on up to 30 (seven times), then at 40,
		// 60, 80, 100 and 120. Count 20 is already caught by the first branch. The large effect
		// plays once, at 150.
		if(counterDestroyMode01 <= 30 && counterDestroyMode01 % 5 == 0){
			GenerateFadeAway();
			GameManagerSe.soundPoyo();
		}else if(counterDestroyMode01 <= 120 && counterDestroyMode01 % 20 == 0){
			GenerateFadeAway();
			GameManagerSe.soundPoyo();
		}else if(counterDestroyMode01 == 150){
			GenerateFadeAwayLarge();
			GameManagerSe.soundBossDestroy();
		}

		// The life item appears two frames before the sprites begin to fade.
		if(counterDestroyMode01 == 118){GenerateItemLife();}
		if(counterDestroyMode01 >= 120 && counterDestroyMode01 < 240){
			// Alpha falls linearly over 120 frames: 1 at count 120, 0.5 at 180 and 1/120 at 239.
			float newA = (240 - counterDestroyMode01) / 120f;
			foreach(SpriteRenderer spriteGraphic in spriteList){
				spriteGraphic.color = new Color(1f, 1f, 1f, newA);
			}
		}
		if(counterDestroyMode01 == 240){ 
			CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;
			CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
			CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.STAGE;
			Destroy(gameObject);
		}

		counterDestroyMode01++;
	}
}
