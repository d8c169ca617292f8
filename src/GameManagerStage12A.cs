/*
 * Sets up the first part of a stage. Start creates the background manager prefab, makes the static
 * background colour fully transparent and puts the background in AREA_A. It then loads the enemy
 * prefabs that the inherited spawn schedule instantiates. GenerateNewArea creates the second-part
 * manager and destroys this one.
 */
using UnityEngine;

public class GameManagerStage12A : GameManagerStageX2A
{
    protected void Start()
    {
        base.Start();

        GameObject p = (GameObject)Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage2"));
        BackGroundManager.backGroundColor = new Color(0, 0, 0, 0);
        p.name = "BackGroundManagerStage2";
        // Setting the static after Instantiate still lands before the new object's Start, which
        // Unity runs later, so the background starts in AREA_A.
        BackGroundManagerStage2.moveMode = BackGroundManagerStage2.MOVE_MODE.AREA_A;

        // Prefab の読み込みを Start で行っているため GameManagerForStage1_1.FixedUpdate() で敵を
        // 生成しようとしても生成されない
        this.enemyCarBlue = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy12CarBlue");
        // Every field assigned here is read by the base schedule, starting at frame 1.
        this.enemyCarRed = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy12CarRed");
        this.enemyVainilla = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy12Vanilla");
        this.enemySaiboku = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy12Saiboku");
        this.enemyMalaria = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy12Malaria");
        this.enemyJumangoku = (GameObject)Resources.Load("Prefabs/Enemy2/Enemy12Jumangoku");
        this.enemySaitamaKakure = (GameObject)Resources.Load("Prefabs/Enemy2/EnemySaitamaKakure");
    }

    /**
     * 次のマップを生成し、自身のオブジェクトを破棄する
     */
    protected override void GenerateNewArea()
    {
        GameObject p = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage12B"));
        p.name = "GameManagerStage12B";

        // Destroying this object ends its spawn schedule; the new manager takes over.
        Destroy(this.gameObject);
    }
}
