/*
 * After the base start-up, creates the stage 6 background and loads the prefab that the base
 * spawns as the Ukita enemy at frame 400.
 */
using UnityEngine;

public class GameManagerStage26B : GameManagerStageX6B
{
	private void Start()
	{
		base.Start();
		GameObject backGround = (GameObject)Object.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage6"));
		backGround.name = "BackGroundManagerStage6";
		enemyUkita = (GameObject)Resources.Load("Prefabs/Enemy6/Enemy26Ukita");
	}
}
