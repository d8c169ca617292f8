/*
 * After the shared base start-up, creates the stage 6 background and loads the kite and
 * bullet-generator prefabs that the base spawns at frames 800 and 600.
 */
using UnityEngine;

public class GameManagerStage26A : GameManagerStageX6A
{
	private void Start()
	{
		base.Start();
		GameObject backGround = (GameObject)Object.Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage6"));
		backGround.name = "BackGroundManagerStage6";
		enemyKite = (GameObject)Resources.Load("Prefabs/Enemy6/Enemy26Kite");
		enemyBulletGenerator = (GameObject)Resources.Load("Prefabs/Enemy6/Enemy26BulletGenerator");
	}
}
