/*
 * Sets up area A for stage 21. It matches stage 11 except for a red 5% background tint and the
 * "Enemy21" prefab set. GenerateNewArea hands control to the GameManagerStage21B manager and
 * destroys this one.
 */
using UnityEngine;

public class GameManagerStage21A : GameManagerStageX1A
{
    protected void Start()
    {
        base.Start();
        GameObject backGroundManager = (GameObject)Object.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage1"));
        BackGroundManagerStage1.moveMode = BackGroundManagerStage1.MOVE_MODE.AREA_A;
        // Red at 5% opacity, the same tint the area-B manager applies.
        BackGroundManager.backGroundColor = new Color(1f, 0f, 0f, 0.05f);
        backGroundManager.name = "BackGroundManagerStage1";
        // Each field uses the stage-21 version of the same enemy types that stage 11 loads.
        enemyCarBlue = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy21CarBlue");
        enemyCarRed = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy21CarRed");
        enemyVainilla = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy21Vanilla");
        enemySaiboku = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy21Saiboku");
        enemySupporterOmiyaMale = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy21SupporterOmiyaMale");
        enemySupporterOmiyaFemale = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy21SupporterOmiyaFemale");
        enemySupporterUrawaMale = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy21SupporterUrawaMale");
        enemySupporterUrawaFemale = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy21SupporterUrawaFemale");
        enemySaitamaKakure = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy21SaitamaKakure");
    }

    protected override void GenerateNewArea()
    {
        // The area-B manager is created before this object is destroyed, so one manager is always
        // present.
        GameObject nextAreaManager = (GameObject)Object.Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage21B"));
        nextAreaManager.name = "GameManagerStage21B";
        Object.Destroy(base.gameObject);
    }
}
