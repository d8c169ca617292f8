/*
 * Runs a scripted boss fight. Each EnemyAttack call first advances the current movement state,
 * then uses stgFrameCount as a timeline to pick which attack wave runs. Movement is a small state
 * machine in moveState, with frameCountStay and frameCountMove as shared step counters. Waves 4
 * and 5 push the boss into DOWN1 or DOWN2, which lead through UP back to STAY, and wave 6 parks it
 * in WINDER. Each wave keeps its own counter, which ResetAllCounter clears together with moveState
 * at the three phase starts, where UpdateRank also sets the difficulty values the waves read.
 */
using UnityEngine;

/// <summary>
/// 敵23のボス、ケンチョウ
/// </summary>
public class Enemy23LargeKencho : EnemyX3LargeKencho {

	/// <summary>
	/// MoveStay's test is strictly greater than this, so the 16th call in STAY picks the next move.
	/// </summary>
	protected const int FRAME_COUNT_STAY = 15;	// エネミーがその場に居座るとき時間

	/// <summary>
	/// Counts calls spent in STAY; MoveStay sets it back to 0 each time it picks a new move.
	/// </summary>
	protected int frameCountStay;
	/// <summary>
	/// Step counter shared by the round, down, sideways and up moves; each reads it for its easing
	/// and resets it at its own transitions.
	/// </summary>
	protected int frameCountMove;

	/// <summary>
	/// DOWN1 leads to UP. DOWN2 leads to DOWN2_LEFT or DOWN2_RIGHT and then UP. UP, STRAIGH and
	/// both round moves end in STAY. WINDER has no movement, so the boss holds position while in
	/// it.
	/// </summary>
	protected enum MOVE_STATE {
		STAY,
		STRAIGH,	// ある一点から次の点まで直線
		ROUND_RIGHT,
		ROUND_LEFT,
		DOWN1,
		DOWN2,
		DOWN2_RIGHT,
		DOWN2_LEFT,
		UP,
		WINDER,				// 必殺技チャージ中 
	};

	protected const float SPEED_MOVE_STRAIGHT = 0.03f;	// 直線移動する場合のスピード

	protected MOVE_STATE moveState;	// 移動の様態

	protected Vector3 posNext;				// 直線移動するための次の目的地 
	protected Vector3 posRoundCenter;	// 回転移動の回転中心

	// wave ---------
	protected int wave2Counter;
	/// <summary>
	/// The wave counters advance only while their wave runs and return to 0 in ResetAllCounter.
	/// </summary>
	protected int wave3Counter;
	protected int wave4Counter;
	protected int wave5Counter;
	protected int wave6Counter;
	/// <summary>
	/// Current aim of the left and right fans of AttackWave6 in degrees, and the per-call sweep
	/// added to both.
	/// </summary>
	protected	float wave6AngleLeft;
	protected float wave6AngleRight;
	protected	float wave6AngleChange;

	// 難易度による変動数値
	protected int wave1Interval;
	/// <summary>
	/// Set by UpdateRank at each phase start together with wave1Interval; the wave 2 speed rises
	/// 0.11, 0.115, 0.12 across the three phases.
	/// </summary>
	protected float wave2Verocity;
	protected float wave3Verocity1;
	protected float wave3Verocity2;

	// プレファブ	----------------
	protected GameObject enemyX3SaitamaChargeWinder;	// 必殺技チャージエフェクト
	protected GameObject enemy23Konnyaku;	// こんにゃく
	protected GameObject enemy23ShimonitaRed;	// 赤ごぼう
	protected GameObject enemy23ShimonitaRedRight;	// 赤ごぼう（右）
	protected GameObject enemy23ShimonitaRedLeft;	// 赤ごぼう（左）
	protected GameObject enemyBulletShimonitaBomb01;	// 赤ごぼう（爆発）

	/// <summary>
	/// Muzzle offsets for AttackWave6: one unit to each side of the boss and 0.2 up. Both the
	/// charge effects and the fan bullets start here.
	/// </summary>
	protected Vector3 POS_WINDER_LEFT = Vector3.left * 1.0f + Vector3.up * 0.2f;
	protected Vector3 POS_WINDER_RIGHT = Vector3.right * 1.0f + Vector3.up * 0.2f;

	// プレファブロード
	protected void Start(){

		// The two side objects are not loaded here; waves 4 and 5 create them from
		// enemy23ShimonitaRed.
		enemyX3SaitamaChargeWinder = Resources.Load("Prefabs/Enemy3/EnemyX3SaitamaChargeWinder") as GameObject;
		enemy23Konnyaku = Resources.Load("Prefabs/Enemy3/Enemy23Konnyaku") as GameObject;
		enemy23ShimonitaRed = Resources.Load("Prefabs/Enemy3/Enemy23ShimonitaRed") as GameObject;
		enemyBulletShimonitaBomb01 = Resources.Load("Prefabs/EnemyBullet/EnemyBulletShimonitaBomb01") as GameObject;

		base.Start();
	}

	/// <summary>
	/// Movement runs before the attack schedule, so a state that a wave sets below first takes
	/// effect on the next call.
	/// </summary>
	protected override void EnemyAttack() {

		// ---
		if( moveState == MOVE_STATE.STAY ){
			MoveStay();
		}
		if( moveState == MOVE_STATE.STRAIGH ){
			MoveStraight();
		}
		if( moveState == MOVE_STATE.ROUND_LEFT ){
			MoveRound();
		}
		if( moveState == MOVE_STATE.ROUND_RIGHT ){
			MoveRound();
		}
		if( moveState == MOVE_STATE.DOWN1 ){
			MoveDown();
		}
		if( moveState == MOVE_STATE.DOWN2 ){
			MoveDown();
		}
		if( moveState == MOVE_STATE.DOWN2_LEFT ){
			MoveDownHorizon();
		}
		if( moveState == MOVE_STATE.DOWN2_RIGHT ){
			MoveDownHorizon();
		}
		if( moveState == MOVE_STATE.UP ){
			MoveUp();
		}
		if( moveState == MOVE_STATE.WINDER ){
			MoveWinder();
		}

		// 攻撃
		// フェーズ1：カミナリ、赤ごぼう
		if( stgFrameCount == 240 ){ResetAllCounter();}	// フェーズ変わり目でカウンターリセット
		if( stgFrameCount == 240 ){UpdateRank();}	// フェーズのたびにランクアップ
		// Between the windows there are gaps at 1620–1799, 3000–3059 and 5740–5799, where only
		// movement runs.
		if( stgFrameCount >= 240 && stgFrameCount < 900 ){AttackWave1();}
		// Forcing STAY on every call undoes whatever MoveStay picked earlier in the same call, so
		// the boss holds position for these 120 frames.
		if( stgFrameCount >= 900 && stgFrameCount < 1020 ){moveState = MOVE_STATE.STAY;}
		if( stgFrameCount >= 1020 && stgFrameCount < 1470 ){AttackWave2();}
		// Same hold as at 900, for 60 frames before the first side-object wave.
		if( stgFrameCount >= 1470 && stgFrameCount < 1530 ){moveState = MOVE_STATE.STAY;}
		// 90 calls, so wave4Counter reaches 89 and both its bonus at 40 and its konnyaku from 10
		// happen.
		if( stgFrameCount >= 1530 && stgFrameCount < 1620 ){AttackWave4();}	// 赤ごぼう1

		if( stgFrameCount >= 1800 && stgFrameCount < 2400 ){AttackWave3();}	// 光る星
		// 180 calls, with wave6Counter running 0–179: the sweep chosen at 120 runs, but the picks
		// at 210 and 270 are never reached.
		if( stgFrameCount >= 2400 && stgFrameCount < 2580 ){AttackWave6();}

		// フェーズ2：赤ごぼう＋うねうね玉
		if( stgFrameCount == 2580 ){ResetAllCounter();}	// フェーズ変わり目でカウンターリセット
		if( stgFrameCount == 2580 ){UpdateRank();}	// フェーズのたびにランクアップ
		if( stgFrameCount >= 2580 && stgFrameCount < 3000 ){AttackWave12();}	// カミナリ+うず玉

		// 300 calls, with wave5Counter running 0–299, so the bonus at 150 and the konnyaku from
		// 240 both occur.
		if( stgFrameCount >= 3060 && stgFrameCount < 3360 ){AttackWave5();}	// 赤ごぼう2

		if( stgFrameCount >= 3360 && stgFrameCount < 3720 ){AttackWave13();}	// カミナリ＋光る星

		// 270 calls, with the counter running 0–269: the fans sweep during 120–179 and again from
		// 210, using the direction picked at 210.
		if( stgFrameCount >= 3720 && stgFrameCount < 3990 ){AttackWave6();}	// 必殺技

		// フェーズ3:赤ごぼう＋カミナリ＋光る星
		if( stgFrameCount == 3990 ){ResetAllCounter();}	// フェーズ変わり目でカウンターリセット
		if( stgFrameCount == 3990 ){UpdateRank();}	// フェーズのたびにランクアップ
		if( stgFrameCount >= 3990 && stgFrameCount < 4800 ){AttackWave12();}	// カミナリ+うず玉
		// 350 calls, with the counter running 0–349, so the third direction pick at 270 is reached
		// only in this window.
		if( stgFrameCount >= 4800 && stgFrameCount < 5150 ){AttackWave6();}

		// Runs on this exact frame only, ending the WINDER hold left by wave 6 so that MoveStay
		// starts picking moves again.
		if( stgFrameCount == 5150 ){moveState = MOVE_STATE.STAY;}
		if( stgFrameCount >= 5150 && stgFrameCount < 5740 ){AttackWave13();}	// カミナリ＋光る星

		// wave5Counter was reset at 3990, so this second run starts from 0 and spawns a new pair
		// of side objects.
		if( stgFrameCount >= 5800 && stgFrameCount < 6100 ){AttackWave5();}	// 赤ごぼう2
	}

	// こっから移動パターン -------------------------------------------------
	protected void MoveStay(){
		frameCountStay++;
		if( frameCountStay > FRAME_COUNT_STAY ){
			frameCountStay = 0;
			// Two of the four outcomes choose a straight move with a fresh destination, and the
			// other two a round move each. The round moves need frameCountMove at 0 to set their
			// circle center.
			switch( rnd.Next(0,4) ){
				case 0:
				case 1:
					moveState = MOVE_STATE.STRAIGH;
					DecideNewDestination();
					break;
				case 2:
					moveState = MOVE_STATE.ROUND_RIGHT;
					frameCountMove = 0;
					break;
				case 3:
					moveState = MOVE_STATE.ROUND_LEFT;
					frameCountMove = 0;
					break;
			}
		}
	}

	protected void MoveStraight(){
		// Closer than one step counts as arrival.
		if( Vector3.Distance(transform.position,posNext) < SPEED_MOVE_STRAIGHT ){
			moveState = MOVE_STATE.STAY;
			return ;
		}
		// Each axis moves by a fixed 0.03 step, or snaps to the target once within one step. A
		// diagonal trip therefore moves on both axes at once and turns straight when one axis is
		// done. Snapping also sets z to 0.
		if( (posNext.x - transform.position.x) > SPEED_MOVE_STRAIGHT ){
			transform.position += Vector3.right * SPEED_MOVE_STRAIGHT;
		}
		else if( (posNext.x - transform.position.x) < -SPEED_MOVE_STRAIGHT ){
			transform.position += Vector3.left * SPEED_MOVE_STRAIGHT;
		}
		else{
			transform.position = new Vector3(posNext.x,transform.position.y,0);
		}
		if( (posNext.y - transform.position.y) > SPEED_MOVE_STRAIGHT ){
			transform.position += Vector3.up * SPEED_MOVE_STRAIGHT;
		}
		else if( (posNext.y - transform.position.y) < -SPEED_MOVE_STRAIGHT ){
			transform.position += Vector3.down * SPEED_MOVE_STRAIGHT;
		}
		else{
			transform.position = new Vector3(transform.position.x,posNext.y,0);
		}
	}

	protected void MoveRound(){

		// 初期設定
		if( frameCountMove == 0 ){
			// The center sits 0.5 above the start. Angle -90 at count 0 puts the boss at center
			// plus (0, -0.5), exactly where it started, so the loop begins without a jump.
			posRoundCenter = transform.position + Vector3.up * 0.5f;
		}
		// 角度の算出
		int angle = 0;
		if( moveState == MOVE_STATE.ROUND_LEFT ){
			// 6 degrees per call over 60 calls makes 360, so the circle closes at its start point.
			// LEFT decreases the angle and RIGHT increases it.
			angle = -90 - frameCountMove * 6;
		}
		if( moveState == MOVE_STATE.ROUND_RIGHT ){
			angle = -90 + frameCountMove * 6;
		}

		transform.position = posRoundCenter + new Vector3(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin(angle * Mathf.Deg2Rad),0) * 0.5f;

		frameCountMove++;
		if( frameCountMove >= 60 ){
			moveState = MOVE_STATE.STAY;
		}
	}

	/// <summary>
	/// Does nothing, so in WINDER the boss stays put until another state is set.
	/// </summary>
	protected void MoveWinder(){
	}

	protected void MoveDown(){
		// Three bands by height: above -1 a ramped fall, down to -1.5 an eased fall, and below
		// that the move ends.
		if( transform.position.y >= -1.0f ){
			// 前半はバウンドしながら落ちる

			float verocityY = SPEED_MOVE_STRAIGHT;
			if( frameCountMove <= 10 ){
				// For counts up to 10 the speed ramps linearly; for example count 5 gives 0.015,
				// doubled to 0.03 per call. After that it is 0.06 per call.
				verocityY = SPEED_MOVE_STRAIGHT * frameCountMove / 10f;
			}
			transform.position += Vector3.down * verocityY * 2;
		}
		else if( transform.position.y >= -1.5f ){
			// 後半はゆっくり落ちる
			float verocityY = (transform.position.y + 1.55f) * SPEED_MOVE_STRAIGHT;
			// Speed shrinks as y nears -1.55: at y = -1.0 it is 0.55 × 0.03 × 2 ≈ 0.033, and at
			// -1.5 it is 0.003. It stays positive there, so the boss still crosses -1.5.
			transform.position += Vector3.down * verocityY * 2;
		}
		else{
			// 動き終わり
			if( moveState == MOVE_STATE.DOWN1 ){
				moveState = MOVE_STATE.UP;
			}
			if( moveState == MOVE_STATE.DOWN2 ){
				// Heads toward the middle: x below 0 goes right, otherwise left. Once the first
				// check changes the state, the second no longer matches, so exactly one applies.
				if( transform.position.x < 0 ){
					moveState = MOVE_STATE.DOWN2_RIGHT;
				}
			}
			if( moveState == MOVE_STATE.DOWN2 ){
				if( transform.position.x >= 0 ){
					moveState = MOVE_STATE.DOWN2_LEFT;
				}
			}
			// Reset here and incremented below, so the next move starts with the count at 1.
			frameCountMove = 0;
		}
		frameCountMove++;
	}

	protected void MoveDownHorizon(){
		float ratio = 1.0f;		// 減速率
		// Ratio ramps from 0 to 1 over counts 0–19, stays at 1 up to 60, then falls to 0 at 80.
		// Summed, this is about 60 full steps, roughly 1.8 units of travel.
		if( frameCountMove < 20 ){
			ratio = frameCountMove / 20f;
		}
		if( frameCountMove > 60 ){
			ratio = (80 - frameCountMove) / 20f;
		}

		if( moveState == MOVE_STATE.DOWN2_RIGHT ){
			transform.position += Vector3.right * SPEED_MOVE_STRAIGHT * ratio;
		}
		if( moveState == MOVE_STATE.DOWN2_LEFT ){
			transform.position += Vector3.left * SPEED_MOVE_STRAIGHT * ratio;
		}
		// At count 80 the ratio is 0, so the switch to UP happens at rest.
		if( frameCountMove == 80 ){
			moveState = MOVE_STATE.UP;
			frameCountMove = 0;
		}
		frameCountMove++;
	}

	protected void MoveUp(){
		// Mirrors MoveDown upward: a ramped rise until y passes 3.0, then an eased rise until it
		// passes 3.5, then STAY.
		if( transform.position.y <= 3.0f ){
			// 前半はバウンドしながら上がる

			float verocityY = SPEED_MOVE_STRAIGHT;
			if( frameCountMove <= 10 ){
				verocityY = SPEED_MOVE_STRAIGHT * frameCountMove / 10f;
			}
			transform.position += Vector3.up * verocityY * 2;
		}
		else if( transform.position.y <= 3.5f ){
			// 後半はゆっくり上がる

			float verocityY = (3.55f - transform.position.y) * SPEED_MOVE_STRAIGHT;
			// At y = 3.0 the speed is 0.55 × 0.06 ≈ 0.033 per call, and at 3.5 it is 0.003.
			transform.position += Vector3.up * verocityY * 2;
		}
		else{
			// 動き終わり
			moveState = MOVE_STATE.STAY;
			frameCountMove = 0;
		}
		// Sixty counts into this move, both side objects that wave 4 or 5 assigned to these fields
		// are flagged for destruction.
		if( frameCountMove == (60*1) ){
			enemy23ShimonitaRedRight.GetComponent<Enemy23SmallShimonitaRed>().flagDestroy = true;
			enemy23ShimonitaRedLeft.GetComponent<Enemy23SmallShimonitaRed>().flagDestroy = true;
		}

		frameCountMove++;
	}

	protected void DecideNewDestination(){
		// One roll in five moves vertically, toggling between heights 2.9 and 3.7 depending on
		// whether y is above 3. Otherwise the boss moves 1 to 2 units sideways: left when x > 0,
		// else right.
		int select = rnd.Next(0,5);
		if( select == 0 ){
			// 上にワープ

			if( transform.position.y > 3 ){
				// 今いる位置が上
				posNext = new Vector3(transform.position.x,2.9f,0);
			}
			else{
				posNext = new Vector3(transform.position.x,3.7f,0);
			}
		}
		else{
			// 横移動
			if( transform.position.x > 0 ){
				posNext = transform.position + Vector3.left * UnityEngine.Random.Range(1.0f,2.0f);
			}
			else{
				posNext = transform.position + Vector3.right * UnityEngine.Random.Range(1.0f,2.0f);
			}
		}
	}

	// こっから攻撃パターン -------------------------------------------------

	// 通常攻撃
	// カミナリのように壁からつゆだく
	protected void AttackWave1(){
		// Fires only on multiples of wave1Interval, for example every 20 frames in the first and
		// third phases and every 25 in the second.
		if( (stgFrameCount % wave1Interval) != 0 ){
			return ;
		}
		// Six objects at offsets around the boss, three with upward and three with downward
		// vertical speed, in steps of 0.01.
		AttackWave1Unit(new Vector3(0.1f,0,0),0.01f);
		AttackWave1Unit(new Vector3(INIT_POS_CENTER_X,-0.2f,0),0.02f);
		AttackWave1Unit(new Vector3(0.3f,-0.4f,0),0.03f);
		AttackWave1Unit(new Vector3(-0.2f,0,0),-0.01f);
		AttackWave1Unit(new Vector3(-0.4f,-0.2f,0),-0.02f);
		AttackWave1Unit(new Vector3(-0.8f,-0.4f,0),-0.03f);
	}
	// 引数は設置する位置、および縦方向のベース速度
	protected void AttackWave1Unit(Vector3 posShoot,float velocityY){
		// Placed in world space at the boss position plus the offset, not parented, so it does not
		// follow the boss.
		GameObject gObj = GameObject.Instantiate(enemy23Konnyaku);
		gObj.transform.position = this.transform.position + posShoot;
		gObj.GetComponent<Enemy23SmallKonnyaku>().velocityY = velocityY;
	}

	// うねうね攻撃その１
	// ８方向に発砲しながら、発射角を回転させる
	protected void AttackWave2(){
		// Every 10th frame, eight bullets 45 degrees apart, all turned by a shared offset of
		// wave2Counter × 0.8 degrees.
		if( stgFrameCount % 10 ==0 ){
			GameManagerSe.SoundSwing();
			for( float angle = 0 ; angle < 360 ; angle+=45 ){
				GameObject gObj = SaitamaUtil.GetEnemyBullet();
				gObj.transform.position = this.transform.position;
				gObj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				gObj.GetComponent<EnemyBullet>().hitDepth = 0.1f;
				gObj.GetComponent<EnemyBullet>().bulletAngle = wave2Counter * 0.8f + angle;
				gObj.GetComponent<EnemyBullet>().verocityScalar = this.wave2Verocity;	// 難易度はじめ設定
				gObj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
			}
		}
		// The counter rises while stgFrameCount mod 400 is below 180 and falls otherwise, so the
		// pattern turns one way and then back; for example, 180 counts add 144 degrees.
		if( stgFrameCount % 400 < 180 ){
			wave2Counter++;
		}
		else{
			wave2Counter--;
		}
	}

	// ひし形光弾２
	protected void AttackWave3(){
		if( stgFrameCount % 10 ==0 ){
			GameManagerSe.SoundSwing();
			// Every 10th frame, four directions 90 degrees apart, each as a pair 10 degrees apart
			// at two speeds: 16 bullets in all. The set turns 1.5 degrees per call, which is 15
			// degrees between volleys.
			for( float angle = 0 ; angle < 360 ; angle+=90){
				AttackWave3Unit(wave3Counter * 1.5f + angle, wave3Verocity1);
				AttackWave3Unit(wave3Counter * 1.5f + angle +10, wave3Verocity1);
				AttackWave3Unit(wave3Counter * 1.5f + angle, wave3Verocity2);
				AttackWave3Unit(wave3Counter * 1.5f + angle + 10, wave3Verocity2);
			}
		}
		wave3Counter++;
	}
	protected void AttackWave3Unit(float angle,float verocity){
		GameObject gObj = SaitamaUtil.GetEnemyBullet();
		gObj.transform.position = this.transform.position;
		gObj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
		gObj.GetComponent<EnemyBullet>().hitDepth = 0.1f;
		gObj.GetComponent<EnemyBullet>().bulletAngle = angle;
		gObj.GetComponent<EnemyBullet>().verocityScalar = verocity;
		gObj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
	}

	// 通常攻撃＋赤ごぼう
	// 両わきから赤ごぼうが降りてくる
	protected void AttackWave4(){
		// 赤ごぼう出現
		if( wave4Counter==0 ){
			// 赤ごぼう（右）を出現
			this.enemy23ShimonitaRedRight = GameObject.Instantiate(enemy23ShimonitaRed);
			// Both side objects are children of the boss at ±1.5 local x and 0.3 up, so they move
			// with it. The left one is turned 180 degrees about y. This happens only at count 0,
			// so once per phase.
			this.enemy23ShimonitaRedRight.transform.parent = transform;
			this.enemy23ShimonitaRedRight.transform.localPosition = new Vector3(1.5f,0.3f,0);
			// 赤ごぼう（左）を出現
			this.enemy23ShimonitaRedLeft = GameObject.Instantiate(enemy23ShimonitaRed);
			this.enemy23ShimonitaRedLeft.transform.parent = transform;
			this.enemy23ShimonitaRedLeft.transform.localPosition = new Vector3(-1.5f,0.3f,0);
			this.enemy23ShimonitaRedLeft.transform.localEulerAngles = new Vector3(0,180,0);
			GameManagerSe.SoundShimonitaRed();
			// ケンチョウ本体を下に移動
			moveState = MOVE_STATE.DOWN1;
		}
		// ボーナスを出す
		if( wave4Counter==40 ){
			// ボーナスキャラを設定
			GenerateSaitamaBonus();
		}
		// Konnyaku volleys start 10 counts in and still obey AttackWave1's own interval test.
		if( wave4Counter >= 10 ){
			AttackWave1();
		}
		wave4Counter++;
	}
	// 通常攻撃＋赤ごぼう（左右移動あり）
	protected void AttackWave5(){
		// 赤ごぼう出現
		if( wave5Counter==0 ){
			// 赤ごぼう（右）を出現
			this.enemy23ShimonitaRedRight = GameObject.Instantiate(enemy23ShimonitaRed);
			// Same side-object setup as wave 4, but DOWN2 adds a sideways move before UP.
			this.enemy23ShimonitaRedRight.transform.parent = transform;
			this.enemy23ShimonitaRedRight.transform.localPosition = new Vector3(1.5f,0.3f,0);
			// 赤ごぼう（左）を出現
			this.enemy23ShimonitaRedLeft = GameObject.Instantiate(enemy23ShimonitaRed);
			this.enemy23ShimonitaRedLeft.transform.parent = transform;
			this.enemy23ShimonitaRedLeft.transform.localPosition = new Vector3(-1.5f,0.3f,0);
			this.enemy23ShimonitaRedLeft.transform.localEulerAngles = new Vector3(0,180,0);
			GameManagerSe.SoundShimonitaRed();
			// ケンチョウ本体を下に移動
			moveState = MOVE_STATE.DOWN2;
		}
		// ボーナスを出す
		if( wave5Counter==150 ){
			// ボーナスキャラを設定
			GenerateSaitamaBonus();
		}
		// Konnyaku join only from count 240, much later than in wave 4.
		if( wave5Counter >= 240 ){
			AttackWave1();
		}
		wave5Counter++;
	}

	// 必殺技
	// その場に停止して、左右から扇状に加速弾を撃つ
	protected void AttackWave6(){
		// The boss stays still for the rest of the wave because MoveWinder does nothing.
		if( wave6Counter == 0 ){
			moveState = MOVE_STATE.WINDER;
		}
		if( wave6Counter == 2 ){
			// The charge effects are parented so they follow the boss.
			GameObject gObj = GameObject.Instantiate(enemyX3SaitamaChargeWinder);
			gObj.transform.position = this.transform.position + POS_WINDER_LEFT;
			gObj.transform.parent = this.transform;
			Destroy(gObj.gameObject,1.5f);	// チャージが1.5Sのため
			gObj = GameObject.Instantiate(enemyX3SaitamaChargeWinder);
			gObj.transform.position = this.transform.position + POS_WINDER_RIGHT;
			gObj.transform.parent = this.transform;
			Destroy(gObj.gameObject,1.5f);
		}
		if( wave6Counter == 4 ){
			GameManagerSe.soundSaitamaChargeWinder();
		}
		if( wave6Counter == 59 ){
			// 照準を合わせる
			this.wave6AngleLeft = SaitamaUtil.getAngle(this.transform.position + POS_WINDER_LEFT);
			this.wave6AngleRight = SaitamaUtil.getAngle(this.transform.position + POS_WINDER_RIGHT);
		}
		// ここから扇形を動かす
		if( wave6Counter == 120 || wave6Counter == 210 || wave6Counter == 270 ){
			// At counts 120, 210 and 270 the sweep direction is chosen from the player's x: -0.5
			// degrees per call if x > 0, else +0.5.
			if( SaitamaUtil.GetPlayerPosX() > 0 ){
				this.wave6AngleChange = -0.5f;
			}
			else{
				this.wave6AngleChange = 0.5f;
			}
		}
		// The sweep runs during 120–179, pauses at 180–209, then runs on from 210; for example, 60
		// calls shift both fans by 30 degrees.
		if( wave6Counter >= 120 && wave6Counter < 180 ){
			this.wave6AngleLeft += this.wave6AngleChange;
			this.wave6AngleRight += this.wave6AngleChange;
		}
		if( wave6Counter >= 210 ){
			this.wave6AngleLeft += this.wave6AngleChange;
			this.wave6AngleRight += this.wave6AngleChange;
		}


		// From count 60, every 5th call fires five bullets per muzzle in 30-degree steps: -75 to
		// 45 on the left, -45 to 75 on the right, each added to that side's aim.
		if( wave6Counter >=60 && wave6Counter % 5 ==0 ){
			for( float angle = -75 ; angle <= 45 ; angle+=30 ){
				GameObject gObj = SaitamaUtil.GetEnemyBullet();
				gObj.transform.position = this.transform.position + POS_WINDER_LEFT;
				gObj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
				gObj.GetComponent<EnemyBullet>().hitDepth = 0.12f;
				gObj.GetComponent<EnemyBullet>().bulletAngle = this.wave6AngleLeft + angle;
				gObj.GetComponent<EnemyBullet>().verocityScalar = 0.3f;
				gObj.GetComponent<EnemyBullet>().frameBulletStop = 0;
				// Count 60 gives 90, count 75 gives 45 and count 90 gives 0.
				gObj.GetComponent<EnemyBullet>().frameBulletAccel = (90 - wave6Counter) * 3;
				gObj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
			}
			for( float angle = -45 ; angle <= 75 ; angle+=30 ){
				GameObject gObj = SaitamaUtil.GetEnemyBullet();
				gObj.transform.position = this.transform.position + POS_WINDER_RIGHT;
				gObj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
				gObj.GetComponent<EnemyBullet>().hitDepth = 0.12f;
				gObj.GetComponent<EnemyBullet>().bulletAngle = this.wave6AngleRight + angle;
				gObj.GetComponent<EnemyBullet>().verocityScalar = 0.3f;
				gObj.GetComponent<EnemyBullet>().frameBulletStop = 0;
				gObj.GetComponent<EnemyBullet>().frameBulletAccel = (90 - wave6Counter) * 3;
				gObj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);
			}
		}

		wave6Counter++;
	}


	// 通常攻撃+巻貝の攻撃
	protected void AttackWave12(){
		// Each part keeps its own timing test, so this call simply overlays the two patterns.
		AttackWave1();
		AttackWave2();
	}

	// 通常攻撃+光る星
	protected void AttackWave13(){
		AttackWave1();
		AttackWave3();
	}

	// ---------------------
	// ---------------------
	private void ResetAllCounter(){
		// Also returns the boss to STAY, which ends any WINDER hold from the previous phase.
		wave2Counter =0;
		wave3Counter =0;
		wave4Counter =0;
		wave5Counter =0;
		wave6Counter =0;
		moveState = MOVE_STATE.STAY;
	}
	protected void UpdateRank(){
		// Chooses by the frame UpdateRank is called on: 240 gives the first set, 2580 the second and
		// 3990 the third.
		if( stgFrameCount <= (240)){
			// インターバルが低い方が難しい
			wave1Interval = 20;
			// 巻貝の速さ
			wave2Verocity = 0.11f;
			// 光る星の速さ
			wave3Verocity1 = 0.10f;
			wave3Verocity2 = 0.13f;
		}
		else if( stgFrameCount <= (2580)){
			// インターバルが低い方が難しい
			wave1Interval = 25;
			// 巻貝の速さ
			wave2Verocity = 0.115f;
			// 光る星の速さ
			wave3Verocity1 = 0.10f;
			wave3Verocity2 = 0.13f;
		}
		else if( stgFrameCount <= (3990)){
			// インターバルが低い方が難しい
			wave1Interval = 20;
			// 巻貝の速さ
			wave2Verocity = 0.12f;
			// 光る星の速さ
			wave3Verocity1 = 0.11f;
			wave3Verocity2 = 0.14f;
		}
	}
}
