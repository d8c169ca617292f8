/*
 * Runs the boss part of stage 4 on a short frame timeline: Start registers the object and plays
 * the stage music, then the boss spawns at frame 5, the navigation canvas switches to boss mode at
 * frame 10, and the player's fly transition is flagged at frame 30.
 */
using UnityEngine;

public class GameManagerStageX4B : MonoBehaviourEx
{
	private const float CANVAS_SCROLL_SPEED = 0.03f;

	protected GameObject backGroundE;
	protected GameObject backGroundF1;
	protected GameObject backGroundF2;
	protected GameObject backGroundF3;
	protected GameObject backGroundF4;

	protected GameObject enemyHomoBig;

	protected void Start()
	{
		SaitamaUtil.RegisterGameObject(gameObject);

		GameManagerAudio.PlayStage4B();
	}

	public override void StgFixedUpdate()
	{
		if (stgFrameCount == 5)
		{
			GenerateHomoBig();
		}

		if (stgFrameCount == 10)
		{
			CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.BOSS;
			CanvasInformationNavigate.ResetAllParam();
			CanvasInformationNavigate.ReadVoiceListFile();
		}

		if (stgFrameCount == 30)
		{
			PlayerManager.isTransitFly = true;
		}
	}

	void GenerateHomoBig()
	{
		// Left unparented with its prefab transform, so it does not scroll with the background.
		GameObject obj = Instantiate(enemyHomoBig);
		obj.name = "EnemyHomoBig";
	}
}
