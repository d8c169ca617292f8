/*
 * Last section of stage 25: it ensures a background exists, records checkpoint 253 and spawns the
 * Enemy25Marimo prefab.
 */
using UnityEngine;

public class GameManagerStage25D : GameManagerStageX5D
{
	// Start is called before the first frame update
	protected new void Start()
	{
        // Called explicitly because this Start hides the base one.
        base.Start();

        // BackGroundの初期設定
        if (BackGroundManager.instance == null) {
            // With no else branch, a background carried over from the previous section keeps its
            // mode and is not restarted.
            GameObject backGroundManagerOrigin = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage5"));
            BackGroundManager.backGroundColor = new Color(1f, 0f, 1f, 0f);
            backGroundManagerOrigin.name = "BackGroundManagerStage5";
            BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_G;
        }

		// セーブポイントの更新
		SaveDataManager.saveData.currentStage = 253;
        // Updates the checkpoint only in STAGE battle mode.
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE) {
            SaitamaUtilSaveDataManage.UpdateSaveDataCheckPoint();
        }
        
        // Spawned once at the prefab's own position, with no reference kept.
        GameObject.Instantiate(Resources.Load("Prefabs/Enemy5/Enemy25Marimo"));
	}
}
