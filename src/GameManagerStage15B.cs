/*
 * Sets up one section of stage 15 in a chain: this manager hands off to GameManagerStage15C, which
 * hands off to GameManagerStage15D. Start reuses a background left over from the previous section
 * if one exists, or builds one if this section is entered directly. It then records checkpoint 151
 * and loads this section's enemy prefabs for the GameManagerStageX5B base to spawn.
 * GenerateNewArea replaces this manager with the next one.
 */
using UnityEngine;

public class GameManagerStage15B : GameManagerStageX5B
{
	// Start is called before the first frame update
	protected new void Start()
	{
        // Needed because this Start hides the base one rather than overriding it.
        base.Start();

        // BackGroundの初期設定
        if (BackGroundManager.instance == null) {
            // A null instance means no earlier section left a background, so one is created with
            // this section's colour and mode.
            GameObject backGroundManagerOrigin = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage5"));
            BackGroundManager.backGroundColor = new Color(1f, 0f, 1f, 0f);
            backGroundManagerOrigin.name = "BackGroundManagerStage5";
            BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_C;
        } else {
            // An existing background keeps its colour and is only switched to area C. StartAreaC
            // is called here but not in the branch above, where the freshly created background is
            // given the mode before it starts.
            BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_C;
            BackGroundManagerStage5.StartAreaC();
		}

		// セーブポイントの更新
		SaveDataManager.saveData.currentStage = 151;
        // currentStage is always set, but the saved checkpoint is only updated in STAGE battle
        // mode.
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE) {
            SaitamaUtilSaveDataManage.UpdateSaveDataCheckPoint();
        }

		// 使用するEnemyを予め取得
		enemyAtsubei = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Atsubei");
		enemyAtsubeiGold = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15AtsubeiGold");
		enemyMararia = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Malaria");
		enemyGobo = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Gobo");
		enemyMiso = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Miso");
		enemyJumangokuA = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15JumangokuA");
		enemyJumangokuB = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15JumangokuB");
		enemyKobatonFemale = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15KobatonFemale");
		enemyYamada = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Yamada");
		enemySaitamaFly = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15SaitamaFly");
	}

	protected override void GenerateNewArea() {
		// The new manager is created before this one is destroyed, and Destroy takes effect after
		// the current frame, so there is no frame without a manager.
		GameObject gameManagerStage15CPre = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage15C"));
		gameManagerStage15CPre.name = "GameManagerStage15C";
		GameObject.Destroy(this.gameObject);
	}

    /// <summary>
    /// Overridden to do nothing, so the background tint is left unchanged in this stage-15 section.
    /// </summary>
    protected override void ResetBackGroundColor() {
        // 何もしない
    }
}
