/*
 * Opens the last section of stage 15: it makes sure a background exists, records checkpoint 153
 * and directly spawns the Enemy15Marimo prefab as this section's opponent.
 */
using UnityEngine;

public class GameManagerStage15D : GameManagerStageX5D
{
	// Start is called before the first frame update
	protected new void Start()
	{
        // Required because this Start hides the base one.
        base.Start();

        // BackGroundの初期設定
        if (BackGroundManager.instance == null) {
            // Unlike the earlier sections there is no else branch, so a reused background keeps
            // the mode the previous section set and is not restarted.
            GameObject backGroundManagerOrigin = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage5"));
            BackGroundManager.backGroundColor = new Color(1f, 0f, 1f, 0f);
            backGroundManagerOrigin.name = "BackGroundManagerStage5";
            BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_G;
        }

		// セーブポイントの更新
		SaveDataManager.saveData.currentStage = 153;
        // Updates the saved checkpoint only in STAGE battle mode.
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE) {
            SaitamaUtilSaveDataManage.UpdateSaveDataCheckPoint();
        }
        
        // Spawned once at the prefab's own position. No reference is kept, so nothing here tracks
        // it afterwards.
        GameObject.Instantiate(Resources.Load("Prefabs/Enemy5/Enemy15Marimo"));
	}
}
