using UnityEngine;

public class GameManagerStageX6B : MonoBehaviourEx
{
	protected GameObject enemyUkita;
	
	// Use this for initialization
	protected void Start()
	{
		SaitamaUtil.RegisterGameObject(gameObject);
	}
	
	// Update is called once per frame
	public override void StgFixedUpdate()
	{
		// The warning shows at frame 10 and the large foe arrives at frame 400.
		if (stgFrameCount == 10)
		{
			// activate CanvasWanning
			CanvasWarningCall.ActivateWarningCall();
		}

		if (stgFrameCount == 400)
		{
			// generate character
			this.GenerateUkita();
		}

	}

	private void GenerateUkita()
	{
		GameObject enemyUkita = Object.Instantiate<GameObject>(this.enemyUkita);
		// SkipEscapeAnim is called on the new instance before its own Start runs.
		enemyUkita.GetComponent<EnemyX6LargeUkita>().SkipEscapeAnim();
		enemyUkita.name = "EnemyUkita";
	}
}
