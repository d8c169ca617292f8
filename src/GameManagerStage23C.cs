/*
 * Sets up area C: records 232 as the current stage, writes a checkpoint in STAGE battle mode, and
 * loads the Enemy23 Kencho prefab.
 */
using UnityEngine;


public class GameManagerStage23C : GameManagerStageX3C
{
    new protected void Start()
    {
        base.Start();

        SaveDataManager.saveData.currentStage = 232;
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE)
        {
            SaitamaUtilSaveDataManage.UpdateSaveDataCheckPoint();
        }

        enemyKencho = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy23Kencho");
    }
}
