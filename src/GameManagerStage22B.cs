/*
 * Starts the second part: it creates a red-tinted background manager if none exists, switches it
 * to AREA_B, records stage 221 in the save data and spawns the line enemy.
 */
using UnityEngine;

public class GameManagerStage22B : GameManagerStageX2B
{
	protected new void Start ()
    {
        base.Start();

        if (BackGroundManager.instance == null) // デバックモードで直に飛んできたとき
        {
            GameObject p = (GameObject)Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage2"));
            BackGroundManager.backGroundColor = new Color(1, 0, 0, 0.1f);
            p.name = "BackGroundManagerStage2";
        }
        BackGroundManagerStage2.moveMode = BackGroundManagerStage2.MOVE_MODE.AREA_B;

        SaveDataManager.saveData.currentStage = 221; // セーブデータを書き換え
        Instantiate(Resources.Load("Prefabs/Enemy2/Enemy22LineMusashino"));
    }
}
