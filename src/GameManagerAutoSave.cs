/*
 * Adds elapsed frame counts to play-time totals in the save data every 300 counted ticks and
 * triggers an auto-save. The routine it uses depends on the active scene name, which is read once
 * in Start. Scenes other than battle and title do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManagerAutoSave : MonoBehaviourEx
{
    private string sceneName;

    // Use this for initialization
    void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);
        sceneName = SceneManager.GetActiveScene().name;

    }

    public override void StgFixedUpdate()
    {
        switch (sceneName)
        {
            case "StageBattle":
                StgFixedUpdateBattle();
                break;
            case "Title":
                StgFixedUpdateTitle();
                break;
        }
    }

    protected void StgFixedUpdateBattle()
    {
        // Every 300 ticks the counter is added to the battle total and zeroed. playTimeBattle
        // therefore grows in steps of 300 or more, and that total is what the ad manager compares
        // against its threshold.
        if (stgFrameCount >= 300)
        {
            SaveDataManager.saveData.playTimeBattle += stgFrameCount;
            stgFrameCount = 0;

            // Stage mode saves through the stage routine. Every other battle mode uses the arcade
            // routine.
            if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE)
            {
                SaitamaUtilSaveDataManage.UpdateSaveDataStageAutoSave();
            }
            else
            {
                Debug.Log(SaveDataManager.saveData.maxScoreLoop01);
                SaitamaUtilSaveDataManage.UpdateSaveDataArcadeAutoSave();
            }
        }
    }



    protected void StgFixedUpdateTitle()
    {
        if (stgFrameCount >= 300)
        {
            SaveDataManager.saveData.playTimeTitle += stgFrameCount;
            stgFrameCount = 0;
            SaitamaUtilSaveDataManage.UpdateSaveDataTitleAutoSave();
            // The title scene also gives the ad manager a chance to run. ShowAdTitle returns at
            // once unless playTimeTitle has reached its threshold.
            GameManagerLoadAds.ShowAdTitle();
        }
    }


}
