/*
 * Starts the second part: it creates the background manager only if none exists yet, switches it
 * to AREA_B, records stage 121 in the save data and spawns the line enemy.
 */
using UnityEngine;

public class GameManagerStage12B : GameManagerStageX2B
{
	protected new void Start ()
    {
        base.Start();

        if(BackGroundManager.instance == null) // デバックモードで直に飛んできたとき
        {
            GameObject p = (GameObject)Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage2"));
            BackGroundManager.backGroundColor = new Color(0, 0, 0, 0);
            p.name = "BackGroundManagerStage2";
        }
        BackGroundManagerStage2.moveMode = BackGroundManagerStage2.MOVE_MODE.AREA_B;

        SaveDataManager.saveData.currentStage = 121; // セーブデータを書き換え
        Instantiate(Resources.Load("Prefabs/Enemy2/Enemy12LineMusashino"));
    }
}
