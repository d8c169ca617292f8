/*
 * Sets up area A of this stage. It creates the stage background in AREA_A mode with no tint, then
 * loads this stage's enemy prefabs into the fields the base manager spawns from. When the base
 * asks for a new area, GenerateNewArea creates the area-B manager and then destroys this one.
 */
using UnityEngine;

public class GameManagerStage11A : GameManagerStageX1A
{
    protected void Start()
    {
        base.Start();
        GameObject backGroundManager = (GameObject)Object.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage1"));
        BackGroundManagerStage1.moveMode = BackGroundManagerStage1.MOVE_MODE.AREA_A;
        // Alpha 0 means no background tint, whereas stage 21 uses red at 5%.
        BackGroundManager.backGroundColor = new Color(0f, 0f, 0f, 0f);
        // Renaming drops Unity's "(Clone)" suffix, so the object carries the plain prefab name.
        backGroundManager.name = "BackGroundManagerStage1";
        // Prefabs are loaded, not instantiated; the base manager creates enemies from them as
        // needed.
        enemyCarBlue = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy11CarBlue");
        enemyCarRed = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy11CarRed");
        enemyVainilla = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy11Vanilla");
        enemySaiboku = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy11Saiboku");
        enemySupporterOmiyaMale = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy11SupporterOmiyaMale");
        enemySupporterOmiyaFemale = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy11SupporterOmiyaFemale");
        enemySupporterUrawaMale = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy11SupporterUrawaMale");
        enemySupporterUrawaFemale = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy11SupporterUrawaFemale");
        enemySaitamaKakure = (GameObject)Resources.Load("Prefabs/Enemy1/Enemy11SaitamaKakure");
    }

    protected override void GenerateNewArea()
    {
        // The next manager is created first. Unity's Destroy takes effect at the end of the frame,
        // so both managers briefly exist together.
        GameObject nextAreaManager = (GameObject)Object.Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage11B"));
        nextAreaManager.name = "GameManagerStage11B";
        Object.Destroy(base.gameObject);
    }
}
