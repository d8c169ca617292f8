/*
 * Sets up the second area: it spawns the stage 4 background only if none exists, switches it to
 * area E, records stage 141 as current, and loads the HomoBig prefab.
 */
using UnityEngine;

public class GameManagerStage14B : GameManagerStageX4B
{
	protected void Start()
	{
		base.Start();

		if (BackGroundManager.instance == null)
		{
			GameObject _object = (GameObject)Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage4"));
			BackGroundManager.backGroundColor = new Color(1f, 0f, 0f, 0f);
			_object.name = "BackGroundManagerStage4";
		}

		BackGroundManagerStage4.moveMode = BackGroundManagerStage4.MOVE_MODE.AREA_E;
		SaveDataManager.saveData.currentStage = 141;
		// A checkpoint is saved only in stage battle mode.
		if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE)
		{
			SaitamaUtilSaveDataManage.UpdateSaveDataCheckPoint();
		}
		enemyHomoBig = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14HomoBig");
	}
}
