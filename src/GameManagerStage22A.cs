/*
 * Sets up the first part of a stage with a red background tint and the Enemy22 prefab set. Start
 * creates the background manager and puts it in AREA_A. It then loads the prefabs that the
 * inherited spawn schedule needs. GenerateNewArea hands over to the GameManagerStage22B prefab and
 * destroys this object.
 */
using UnityEngine;

public class GameManagerStage22A : GameManagerStageX2A
{
    protected new void Start()
    {
        base.Start();

        GameObject p = (GameObject)Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage2"));
        // Red at 0.1 alpha gives a faint tint; the matching B-part manager uses the same colour
        // when it has to create the background itself.
        BackGroundManager.backGroundColor = new Color(1, 0, 0, 0.1f);
        p.name = "BackGroundManagerStage2";
        BackGroundManagerStage2.moveMode = BackGroundManagerStage2.MOVE_MODE.AREA_A;

        // Prefab の読み込みを Start で行っているため GameManagerForStage1_1.FixedUpdate() で敵を
        // 生成しようとしても生成されない
        this.enemyCarBlue = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy22CarBlue");
        this.enemyCarRed = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy22CarRed");
        this.enemyVainilla = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy22Vanilla");
        this.enemySaiboku = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy22Saiboku");
        this.enemyMalaria = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy22Malaria");
        this.enemyJumangoku = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy22Jumangoku");
        this.enemySaitamaKakure = (GameObject)Resources.Load("Prefabs/Enemy2/EnemySaitamaKakure");
    }

    /**
     * 次のマップを生成し、自身のオブジェクトを破棄する
     */
    protected override void GenerateNewArea()
    {
        // The prefab loaded here is the GameManagerStage22B manager, whatever name it gets below.
        GameObject p = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage22B"));
        p.name = "GameManagerStage11B";

        Destroy(this.gameObject);
    }
}
