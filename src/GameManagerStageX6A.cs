/*
 * Timed stage script that registers its GameObject, then on fixed-update frames 200, 600 and 800
 * shows the warning, spawns the bullet generator and spawns the kite. Subclasses must assign both
 * prefab fields before frame 600.
 */
using UnityEngine;

public abstract class GameManagerStageX6A : MonoBehaviourEx
{
	protected GameObject enemyBulletGenerator;
	protected GameObject enemyKite;
	
	protected void Start()
	{
		SaitamaUtil.RegisterGameObject(gameObject);
	}
	
	public override void StgFixedUpdate()
	{
		if (stgFrameCount == 200)
		{
			// activate CanvasWanning
			CanvasWarningCall.ActivateWarningCall();
		}

		if (stgFrameCount == 600)
		{
			// generate character
			this.GenerateBulletGenerator();
		}

		if (stgFrameCount == 800)
		{
			// generate character
			this.GenerateKite();
		}
	}
	
	

	private void GenerateBulletGenerator()
	{
		GameObject enemyBulletGenerator = Object.Instantiate<GameObject>(this.enemyBulletGenerator);
		enemyBulletGenerator.name = "EnemyBulletGenerator";
	}

	private void GenerateKite()
	{
		GameObject enemyKite = Object.Instantiate<GameObject>(this.enemyKite);
		// The kite spawns 8 units straight above the world origin.
		enemyKite.transform.position = 8f * Vector3.up;
		enemyKite.name = "EnemyKite";
	}
}
