/*
 * Sets up area B. It reuses a registered background manager or creates one with the 0.15-alpha
 * red, then switches it to AREA_B. It records 231 as the current stage, writes a checkpoint in
 * STAGE battle mode, and loads the KenchoMini prefab. It then hands over to the C manager.
 */
using UnityEngine;


public class GameManagerStage23B : GameManagerStageX3B
{
    new protected void Start()
    {
        base.Start();

        // A manager is made only when none is registered, so one already running is not
        // duplicated; AREA_B is set either way.
        if (BackGroundManager.instance == null)
        {
            GameObject backGroudManager = (GameObject)Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage3"));
            backGroudManager.name = "BackGroundManagerStage3";
            BackGroundManager.backGroundColor = new Color(1f, 0f, 0f, 0.15f);
        }

        BackGroundManagerStage3.moveMode = BackGroundManagerStage3.MOVE_MODE.AREA_B;

        SaveDataManager.saveData.currentStage = 231;
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE)
        {
            SaitamaUtilSaveDataManage.UpdateSaveDataCheckPoint();
        }

        enemyKenchoMini = (GameObject)(Resources.Load("Prefabs/Enemy3/Enemy23KenchoMini"));
    }

    protected override void GenerateNewArea()
    {
        GameObject newMgr = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage23C"));
        newMgr.name = "GameManagerStage23C";

        Destroy(this.gameObject);
    }
}
