/*
 * Sets up the first area of this stage. After the base setup it spawns the stage 4 background with
 * a magenta tint at alpha 0.1 in area A mode, then fills the inherited enemy prefab fields from
 * Resources, mostly with Enemy24 variants. When the area ends, it hands over to a new
 * GameManagerStage24B and removes itself.
 */
using UnityEngine;

public class GameManagerStage24A : GameManagerStageX4A
{
	protected void Start()
	{
		base.Start();
		GameObject backGroundManager = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage4"));
		// The tint goes into a static field of BackGroundManager, so it is shared rather than held
		// by the new instance.
		BackGroundManager.backGroundColor = new Color(1f, 0f, 1f, 0.1f);
		backGroundManager.name = "BackGroundManagerStage4";
		BackGroundManagerStage4.moveMode = BackGroundManagerStage4.MOVE_MODE.AREA_A;
		// This prefab has no stage prefix, so 14A and 24A load the same asset.
		enemySaitamaKakure = (GameObject)Resources.Load("Prefabs/Enemy4/EnemySaitamaKakure");
		enemyCarBlue = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24CarBlue");
		enemySaitamaFly = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24SaitamaFly");
		enemySupporterUrawaMale = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24SupporterUrawaMale");
		enemySupporterUrawaFemale = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24SupporterUrawaFemale");
		enemyKobatonMale = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24KobatonMale");
		enemyKobatonFemale = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24KobatonFemale");
		enemyVainilla = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24Vanilla");
		enemyLineArawaka = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24LineArakawa");
		enemyHomoWalk = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24HomoWalk");
		enemyHomoFly = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24HomoFly");
		enemyMoukoneeyoA = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24MoukoneeyoA");
		enemyMoukoneeyoB = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24MoukoneeyoB");
		enemyMoukoneeyoC = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24MoukoneeyoC");
		enemyMoukoneeyoD = (GameObject)Resources.Load("Prefabs/Enemy4/Enemy24MoukoneeyoD");
	}

	protected override void GenerateNewArea()
	{
		// The next manager is created first; Destroy on this object only takes effect at the end
		// of the frame.
		GameObject nextAreaManager = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage24B"));
		nextAreaManager.name = "GameManagerStage24B";
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
