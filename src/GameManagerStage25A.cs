/*
 * Opening section of stage 25, built the same way as the stage-15 opening: it creates the stage-5
 * background in area A mode and loads the Enemy25 prefabs into the fields that
 * GameManagerStageX5A's schedule spawns from. Only the background tint and the prefab set differ.
 * The Saitama hiding enemy is the same prefab used by stage 15.
 */
using UnityEngine;

public class GameManagerStage25A : GameManagerStageX5A
{
	// Start is called before the first frame update
	protected new void Start()
	{
		// Explicit call because the hiding Start would otherwise skip the base registration.
		base.Start();
		// BackGroundの初期設定
		GameObject backGroundManagerOrigin = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage5"));
		// Magenta at alpha 0.15. GameManagerStage25B fades this same tint down from 0.15.
		BackGroundManager.backGroundColor = new Color(1f, 0f, 1f, 0.15f);
		backGroundManagerOrigin.name = "BackGroundManagerStage5";
		// Area A mode is set on the static field right after the background is created.
		BackGroundManagerStage5.moveMode = BackGroundManagerStage5.MOVE_MODE.AREA_A;

		// 使用するEnemyを予め取得
		enemyMararia = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Malaria");
		// A null result from a missing path would only show up when the schedule instantiates that
		// field.
		enemyGobo = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Gobo");
		enemySaitamaKakure = (GameObject)Resources.Load("Prefabs/Enemy5/EnemySaitamaKakure");
		enemyMiso = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Miso");
		enemyCarBlue = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25CarBlue");
		enemyJumangokuA = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25JumangokuA");
		enemyMoukoneeyoA = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25MoukoneeyoA");
		enemyMoukoneeyoB = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25MoukoneeyoB");
		enemyMoukoneeyoC = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25MoukoneeyoC");
		enemyMoukoneeyoD = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25MoukoneeyoD");
		enemySenkoshaCannon = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25SenkoshaCannon");
		enemySenkosha = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25Senkosha");
	}
}
