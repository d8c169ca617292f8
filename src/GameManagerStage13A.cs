/*
 * Sets up area A of a stage. It creates the background manager in AREA_A mode with a red color of
 * zero alpha and loads seven enemy prefabs into inherited fields. When the next area is due, it
 * spawns the B manager and destroys itself.
 */
using UnityEngine;

public class GameManagerStage13A : GameManagerStageX3A
{
    new protected void Start()
    {
        base.Start();

        GameObject backGroudManager = (GameObject)Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage3"));
        BackGroundManager.backGroundColor = new Color(1f, 0f, 0f, 0f);
        backGroudManager.name = "BackGroundManagerStage3";
        BackGroundManagerStage3.moveMode = BackGroundManagerStage3.MOVE_MODE.AREA_A;

        // All paths use the Enemy13 prefix; GameManagerStage23A loads the same set under Enemy23.
        enemyTabasaki = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13Tabasaki");
        enemyMalaria = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13Malaria");
        enemySaitamaFly = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13SaitamaFly");
        enemyAtsubei = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13Atsubei");
        enemyCarBlue = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13CarBlue");
        enemyCarRed = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13CarRed");
        enemyYamada = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13Yamada");
    }

    protected override void GenerateNewArea()
    {
        GameObject newMgr = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage13B"));
        // Naming replaces the "(Clone)" suffix that Instantiate adds.
        newMgr.name = "GameManagerStage13B";

        Destroy(this.gameObject);
    }
}
