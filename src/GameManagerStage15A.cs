/*
 * Builds the opening section of stage 15 on the shared stage-5 background. Start runs the base
 * registration, creates the background in area A mode, and loads the stage-15 enemy prefabs into
 * the fields that GameManagerStageX5A's frame schedule spawns from. The background is created
 * here, not in the base, because several scheduled spawns parent themselves to
 * BackGroundManager.instance.
 */
using UnityEngine;

public class GameManagerStage15A : GameManagerStageX5A
{
	// Start is called before the first frame update
	protected new void Start()
	{
		// This Start hides the base Start instead of overriding it, so base.Start() has to be
		// called explicitly or the registration in GameManagerStageX5A would be skipped.
		base.Start();
		// BackGroundの初期設定
		GameObject backGroundManagerOrigin = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage5"));
		// Stage 15 tints the background red with alpha 0. Stage 25 uses magenta at alpha 0.15 for
		// the same slot.
		BackGroundManager.backGroundColor = new Color(1f, 0f, 0f, 0f);
		// Renaming drops the "(Clone)" suffix that Instantiate appends.
		backGroundManagerOrigin.name = "BackGroundManagerStage5";
		BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_A;

		// 使用するEnemyを予め取得
		enemyMararia = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Malaria");
		// These prefabs must be loaded before the schedule first uses them. If a path is missing,
		// Resources.Load returns null and the later Instantiate of that field fails.
		enemyGobo = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Gobo");
		enemySaitamaKakure = (GameObject)Resources.Load("Prefabs/Enemy5/EnemySaitamaKakure");
		enemyMiso = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Miso");
		enemyCarBlue = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15CarBlue");
		enemyJumangokuA = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15JumangokuA");
		enemyMoukoneeyoA = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15MoukoneeyoA");
		enemyMoukoneeyoB = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15MoukoneeyoB");
		enemyMoukoneeyoC = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15MoukoneeyoC");
		enemyMoukoneeyoD = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15MoukoneeyoD");
		enemySenkoshaCannon = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15SenkoshaCannon");
		enemySenkosha = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15Senkosha");
	}
}
