/*
 * Sets up area A of this stage. It creates the background manager in AREA_A mode and loads seven
 * Enemy23 prefabs into inherited fields. When the next area is due, it spawns the B manager and
 * destroys itself.
 */
using UnityEngine;

public class GameManagerStage23A : GameManagerStageX3A
{
    new protected void Start()
    {
        base.Start();

        GameObject backGroudManager = (GameObject)Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage3"));
        backGroudManager.name = "BackGroundManagerStage3";
        BackGroundManagerStage3.moveMode = BackGroundManagerStage3.MOVE_MODE.AREA_A;

        // Red at alpha 0.15, where GameManagerStage13A uses alpha 0.
        BackGroundManager.backGroundColor = new Color(1f, 0f, 0f, 0.15f);

        enemyTabasaki = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy23Tabasaki");
        enemyMalaria = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy23Malaria");
        enemySaitamaFly = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy23SaitamaFly");
        enemyAtsubei = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy23Atsubei");
        enemyCarBlue = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy23CarBlue");
        enemyCarRed = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy23CarRed");
        enemyYamada = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy23Yamada");
    }

    protected override void GenerateNewArea()
    {
        // The named clone drops the "(Clone)" suffix that Instantiate adds.
        GameObject newMgr = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage23B"));
        newMgr.name = "GameManagerStage23B";

        Destroy(this.gameObject);
    }
}
