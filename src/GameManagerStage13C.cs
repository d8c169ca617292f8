/*
 * Sets up area C: records 132 as the current stage, writes a checkpoint in STAGE battle mode, and
 * loads the Kencho prefab into an inherited field.
 */
using UnityEngine;


public class GameManagerStage13C : GameManagerStageX3C
{
    new protected void Start()
    {
        base.Start();

        SaveDataManager.saveData.currentStage = 132;
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE)
        {
            SaitamaUtilSaveDataManage.UpdateSaveDataCheckPoint();
        }

        enemyKencho = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13Kencho");
    }
}
