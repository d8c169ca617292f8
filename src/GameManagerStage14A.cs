/*
 * Sets up the first area of this stage. After the base setup it spawns the stage 4 background with
 * a red, fully transparent tint in area A mode, then fills the inherited enemy prefab fields from
 * Resources, mostly with Enemy14 variants. When the area ends, it hands over to a new
 * GameManagerStage14B and removes itself.
 */
using UnityEngine;

public class GameManagerStage14A : GameManagerStageX4A
{
	protected void Start()
	{
		base.Start();
		GameObject backGroundManager = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage4"));
		// The tint goes into a static field of BackGroundManager, so it is shared rather than held
		// by the new instance.
		BackGroundManager.backGroundColor = new Color(1f, 0f, 0f, 0f);
		backGroundManager.name = "BackGroundManagerStage4";
		BackGroundManagerStage4.moveMode = BackGroundManagerStage4.MOVE_MODE.AREA_A;
		// This prefab has no stage prefix, so 14A and 24A load the same asset.
		enemySaitamaKakure = (GameObject)Resources.Load("Prefabs/Enemy4/EnemySaitamaKakure");
		enemyCarBlue = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14CarBlue");
		enemySaitamaFly = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14SaitamaFly");
		enemySupporterUrawaMale = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14SupporterUrawaMale");
		enemySupporterUrawaFemale = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14SupporterUrawaFemale");
		enemyKobatonMale = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14KobatonMale");
		enemyKobatonFemale = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14KobatonFemale");
		enemyVainilla = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14Vanilla");
		enemyLineArawaka = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14LineArakawa");
		enemyHomoWalk = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14HomoWalk");
		enemyHomoFly = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14HomoFly");
		enemyMoukoneeyoA = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14MoukoneeyoA");
		enemyMoukoneeyoB = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14MoukoneeyoB");
		enemyMoukoneeyoC = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14MoukoneeyoC");
		enemyMoukoneeyoD = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy14MoukoneeyoD");
	}

	protected override void GenerateNewArea()
	{
		// The next manager is created first; Destroy on this object only takes effect at the end
		// of the frame.
		GameObject nextAreaManager = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage14B"));
		nextAreaManager.name = "GameManagerStage14B";
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
