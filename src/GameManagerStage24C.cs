/*
 * Sets up area G. It spawns the stage 4 background if none exists and switches it to area G.
 * Unless an object named GenerateHomoBig exists, it places a HomoBig at (0, 3.6) with skipFlag
 * set. It then passes itself to SaitamaUtil.RegisterGameObject and destroys itself the first time
 * StgFixedUpdate runs.
 */
using UnityEngine;

public class GameManagerStage24C : MonoBehaviourEx
{
	protected GameObject backGroundG;

	private GameObject enemy24HomoBig;

	protected void Start()
	{
		if (BackGroundManager.instance == null)
		{
			GameObject _object = (GameObject)Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage4"));
			BackGroundManager.backGroundColor = new Color(1f, 0f, 1f, 0.1f);
			_object.name = "BackGroundManagerStage4";
		}

		BackGroundManagerStage4.moveMode = BackGroundManagerStage4.MOVE_MODE.AREA_G;
		if (GameObject.Find("GenerateHomoBig") == null)
		{
			enemy24HomoBig = (GameObject)Instantiate(Resources.Load("Prefabs/Enemy4/Enemy24HomoBig"));
			enemy24HomoBig.transform.position = new Vector3(0f, 3.6f, 0f);
			enemy24HomoBig.GetComponent<Enemy24LargeHomoBig>().skipFlag = true;
		}
		SaitamaUtil.RegisterGameObject(base.gameObject);
	}

	public override void StgFixedUpdate()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
