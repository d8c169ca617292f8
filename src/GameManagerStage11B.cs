/*
 * Sets up area B. It creates the background only if none exists, which happens when play starts
 * directly at B. It then switches the background to AREA_C, spawns the stage boss, and records 111
 * as the current stage in the save data.
 */
using UnityEngine;

public class GameManagerStage11B : GameManagerStageX1B
{
    protected void Start()
    {
        base.Start();
        // Coming from area A, the existing background is kept, so its tint and state carry over.
        if (BackGroundManager.instance == null)
        {
            GameObject backGroundManager = (GameObject)Object.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage1"));
            BackGroundManager.backGroundColor = new Color(0f, 0f, 0f, 0f);
            backGroundManager.name = "BackGroundManagerStage1";
        }
        BackGroundManagerStage1.moveMode = BackGroundManagerStage1.MOVE_MODE.AREA_C;
        enemyKing = (GameObject)Object.Instantiate(Resources.Load("Prefabs/Enemy1/Enemy11King"));
        SaveDataManager.saveData.currentStage = 111;
    }
}
