using UnityEngine;

/// <summary>
/// Boss area of stage 21.
/// </summary>
public class GameManagerStage21B : GameManagerStageX1B
{
    protected void Start()
    {
        base.Start();
        if (BackGroundManager.instance == null)
        {
            GameObject backGroundManager = (GameObject)Object.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage1"));
            BackGroundManager.backGroundColor = new Color(1f, 0f, 0f, 0.05f);
            backGroundManager.name = "BackGroundManagerStage1";
        }
        // Reapplies the red tint to the background's "BackGroundColor" object, created above if
        // this scene starts straight at area B.
        GameObject.Find("BackGroundColor").GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.05f);
        BackGroundManagerStage1.moveMode = BackGroundManagerStage1.MOVE_MODE.AREA_C;
        enemyKing = (GameObject)Object.Instantiate(Resources.Load("Prefabs/Enemy1/Enemy21King"));
        // The current stage is recorded for save data.
        SaveDataManager.saveData.currentStage = 211;
    }
}
