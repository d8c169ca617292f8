/*
 * Stage-25 section that hands off to GameManagerStage25C. Start reuses or creates the background
 * in area C, records checkpoint 251 and loads this section's Enemy25 prefabs. Unlike the stage-15
 * version, it overrides ResetBackGroundColor to fade the background tint out over 600 calls using
 * counterBackGround.
 */
using UnityEngine;

public class GameManagerStage25B : GameManagerStageX5B
{
	/// <summary>
	/// Countdown for the tint fade. It starts at 600 to match the divisor used in
	/// ResetBackGroundColor.
	/// </summary>
	private int counterBackGround = 600;

	// Start is called before the first frame update
	protected new void Start()
	{
        // Needed because this Start hides the base Start.
        base.Start();

        // BackGroundの初期設定
        if (BackGroundManager.instance == null) {
            // A fresh background gets the 0.15-alpha magenta tint that ResetBackGroundColor later
            // fades.
            GameObject backGroundManagerOrigin = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage5"));
            BackGroundManager.backGroundColor = new Color(1f, 0f, 1f, 0.15f);
            backGroundManagerOrigin.name = "BackGroundManagerStage5";
            BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_C;
        } else {
            // A reused background is switched to area C and restarted. Its colour is left as the
            // previous section set it.
            BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_C;
            BackGroundManagerStage5.StartAreaC();
		}

		// セーブポイントの更新
		SaveDataManager.saveData.currentStage = 251;
        // The checkpoint is saved only in STAGE battle mode.
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE) {
            SaitamaUtilSaveDataManage.UpdateSaveDataCheckPoint();
        }

		// 使用するEnemyを予め取得
		enemyAtsubei = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Atsubei");
		enemyAtsubeiGold = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25AtsubeiGold");
		enemyMararia = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Malaria");
		enemyGobo = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Gobo");
		enemyMiso = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Miso");
		enemyJumangokuA = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25JumangokuA");
		enemyJumangokuB = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25JumangokuB");
		enemyKobatonFemale = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25KobatonFemale");
		enemyYamada = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Yamada");
		enemySaitamaFly = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25SaitamaFly");
	}

	protected override void GenerateNewArea() {
		// Creates the next manager first, then destroys this one at the end of the frame.
		GameObject gameManagerStage25CPre = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage25C"));
		gameManagerStage25CPre.name = "GameManagerStage25C";
		GameObject.Destroy(this.gameObject);
	}

	/// <summary>
	/// The counter is decremented before it is used, so the first call already gives a value below
	/// 0.15. For example, counter 599 gives 599/600*0.15 ≈ 0.1498, 300 gives 0.075 and 1 gives
	/// 0.00025. Once the counter reaches 0, the method returns without writing, so the last alpha
	/// set is 0.00025, not 0.
	/// </summary>
	protected override void ResetBackGroundColor() {
		counterBackGround--;
		if (counterBackGround <= 0) {
			return;
		}

		// 色を徐々に変更
		float alpha = counterBackGround / 600f * 0.15f;
		// This assumes BackGroundManager.instance exists and that its first child has a
		// SpriteRenderer. Otherwise the call throws.
		BackGroundManager.instance.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 1f, alpha);
	}
}
