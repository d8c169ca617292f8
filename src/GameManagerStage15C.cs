/*
 * Sets up the next section of stage 15: it reuses or creates the stage-5 background in area G
 * mode, records checkpoint 152 and loads the four enemy prefabs its GameManagerStageX5C base
 * spawns from. GenerateNewArea then swaps this manager for GameManagerStage15D. The same null
 * check on BackGroundManager.instance lets the section start either from the previous section or
 * on its own.
 */
using UnityEngine;

public class GameManagerStage15C : GameManagerStageX5C
{
	// Start is called before the first frame update
	protected new void Start()
	{
        // Called explicitly because this Start hides the base Start.
        base.Start();

        // BackGroundの初期設定
        if (BackGroundManager.instance == null) {
            GameObject backGroundManagerOrigin = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage5"));
            BackGroundManager.backGroundColor = new Color(1f, 0f, 1f, 0f);
            backGroundManagerOrigin.name = "BackGroundManagerStage5";
            BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_G;
        } else {
            // When reused, the background keeps its existing colour and is restarted in area G
            // through StartAreaG.
            BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_G;
            BackGroundManagerStage5.StartAreaG();
		}

		// セーブポイントの更新
		SaveDataManager.saveData.currentStage = 152;
        // The checkpoint save runs only in STAGE battle mode. The stage number is recorded either
        // way.
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE) {
            SaitamaUtilSaveDataManage.UpdateSaveDataCheckPoint();
        }

		// 使用するEnemyを予め取得
		enemyAtsubei = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Atsubei");
		enemyPirania = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Pirania");
		enemyDetteiu = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Detteiu");
		enemyMadam = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Madam");
	}

	protected override void GenerateNewArea() {
		// The next manager exists before this object's deferred Destroy removes it.
		GameObject gameManagerStage15DPre = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage15D"));
		gameManagerStage15DPre.name = "GameManagerStage15D";
		GameObject.Destroy(this.gameObject);
	}
}
