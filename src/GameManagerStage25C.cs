/*
 * Stage-25 counterpart of GameManagerStage15C: it reuses or creates the background in area G,
 * records checkpoint 252 and loads the four Enemy25 prefabs for the GameManagerStageX5C base.
 * GenerateNewArea moves on to GameManagerStage25D. Only the prefab names and the stage number
 * differ from stage 15.
 */
using UnityEngine;

public class GameManagerStage25C : GameManagerStageX5C
{
	// Start is called before the first frame update
	protected new void Start()
	{
        // Explicit because this Start hides the base Start.
        base.Start();

        // BackGroundの初期設定
        if (BackGroundManager.instance == null) {
            GameObject backGroundManagerOrigin = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage5"));
            BackGroundManager.backGroundColor = new Color(1f, 0f, 1f, 0f);
            backGroundManagerOrigin.name = "BackGroundManagerStage5";
            BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_G;
        } else {
            // A reused background is restarted in area G, and its tint is left as it was.
            BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_G;
            BackGroundManagerStage5.StartAreaG();
		}

		// セーブポイントの更新
		SaveDataManager.saveData.currentStage = 252;
        // The stage number is always set, but the checkpoint is saved only in STAGE battle mode.
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE) {
            SaitamaUtilSaveDataManage.UpdateSaveDataCheckPoint();
        }

		// 使用するEnemyを予め取得
		enemyAtsubei = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Atsubei");
		enemyPirania = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Pirania");
		enemyDetteiu = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Detteiu");
		enemyMadam = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Madam");
	}

	protected override void GenerateNewArea() {
		// The successor is instantiated before this object's deferred destruction.
		GameObject gameManagerStage25DPre = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage25D"));
		gameManagerStage25DPre.name = "GameManagerStage25D";
		GameObject.Destroy(this.gameObject);
	}
}
