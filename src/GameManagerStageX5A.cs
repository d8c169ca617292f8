/*
 * Runs the opening section of a stage as a fixed timeline: StgFixedUpdate compares stgFrameCount
 * against hard-coded frame numbers and spawns enemies from prefab fields that a subclass must load
 * in its Start. All random spawn positions come from one Random seeded with 0, so every play draws
 * the same numbers in the same order. The timeline ends with a music change and the boss spawn,
 * and the manager destroys itself one frame after the boss appears. Several spawns are parented to
 * BackGroundManager.instance, so a background must exist before they run.
 */
using System;
using UnityEngine;

public abstract class GameManagerStageX5A : MonoBehaviourEx
{
	/// <summary>
	/// Prefab fields are null until a subclass's Start assigns them.
	/// </summary>
	protected GameObject enemyMararia;
	protected GameObject enemyGobo;
	protected GameObject enemySaitamaKakure;
	protected GameObject enemyMiso;
	protected GameObject enemyCarBlue;
	protected GameObject enemyJumangokuA;
	protected GameObject enemyMoukoneeyoA;
	protected GameObject enemyMoukoneeyoB;
	protected GameObject enemyMoukoneeyoC;
	protected GameObject enemyMoukoneeyoD;
	protected GameObject enemySenkoshaCannon;
	protected GameObject enemySenkosha;

	// 再現性のある擬似乱数(0～1.0f)
	protected System.Random rnd = new System.Random(0);

	// Start is called before the first frame update
	protected void Start()
	{
		// ゲームマネージャの情報をインスペクタから消去
		SaitamaUtil.RegisterGameObject(this.gameObject);
	}

	/// <summary>
	/// Each event is keyed to an exact stgFrameCount value, so it fires only on that frame value.
	/// </summary>
	public override void StgFixedUpdate()
	{
		// プレイモードの決定
		if (stgFrameCount == 10)
		{
			// At frame 10, the navigation canvas is reset and its voice list is read before any
			// enemy appears.
			CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.STAGE;
			CanvasInformationNavigate.ResetAllParam();
			CanvasInformationNavigate.ReadVoiceListFile();
		}

		// Miraria
		if (stgFrameCount >= 30 && stgFrameCount <= 90 && stgFrameCount % 15 == 0)
		{
			// Frames 30, 45, 60, 75 and 90 spawn five Mararia enemies on the right.
			GenerateMarariaRandomPosRight();
		}
		// Frames 150 to 210 in steps of 15 spawn five Mararia on the left.
		if (stgFrameCount >= 150 && stgFrameCount <= 210 && stgFrameCount % 15 == 0)
		{
			GenerateMarariaRandomPosLeft();
		}

		// Frame 490 places a hiding Saitama 11.5 units up in the background's local space.
		if (stgFrameCount == 490)
		{
			GenerateSaitamaKakure(0f, 11.5f);
		}

		// Gobo
		if (stgFrameCount == 500) { GenerateGobo(0.0f); }
		if (stgFrameCount == 580) { GenerateGobo(2.5f); }
		if (stgFrameCount == 585) { GenerateGobo(-2.5f); }
		if (stgFrameCount == 620) { GenerateGobo(2f); }
		if (stgFrameCount == 640) { GenerateGobo(-2f); }
		// Frames 700 and 740 aim at the player's x position as it is at the moment of spawning.
		if (stgFrameCount == 700) { GenerateGobo(SaitamaUtil.GetPlayerPosX()); }
		if (stgFrameCount == 740) { GenerateGobo(SaitamaUtil.GetPlayerPosX()); }

		// Miso
		if (stgFrameCount == 900) { GenerateMiso(1.6f); }
		// Miso enemies alternate sides at x = 1.6 and x = -1.6.
		if (stgFrameCount == 1320) { GenerateMiso(-1.6f); }

		// CarBlue
		if (stgFrameCount >= 1600 && stgFrameCount <= 2000 && stgFrameCount % 70 == 0)
		{
			// Cars spawn at frames 1610, 1680, 1750, 1820, 1890 and 1960, each at a y between 2.4
			// and 2.9. Each car uses one draw from rnd, so adding a draw anywhere earlier would
			// shift every later random position.
			float posy = 2.4f + (float)rnd.NextDouble() * 0.5f;
			// Each car starts at world x 3.6, rotated 150 degrees, with speed 0.018.
			GenerateBlueCarGlobalPos(3.6f, posy, 150f, 0.018f);
		}

		// Jumangoku A
		if (stgFrameCount == 2100) { GenerateJumangokuA(-1.8f, 6.5f); }

		// Miraria
		if (stgFrameCount >= 2655 && stgFrameCount <= 2715 && stgFrameCount % 15 == 0)
		{
			// Frames 2655 to 2715 spawn five Mararia on the right.
			GenerateMarariaRandomPosRight();
		}
		// Frames 2805 to 2865 spawn five Mararia on the left.
		if (stgFrameCount >= 2805 && stgFrameCount <= 2865 && stgFrameCount % 15 == 0)
		{
			GenerateMarariaRandomPosLeft();
		}
		// At frame 2900 the four Moukoneeyo pieces appear near local y 36 on the background.
		if (stgFrameCount == 2900)
		{
			GenerateMoukoneeyo();
		}

		// Saitama
		if (stgFrameCount == 2910)
		{
			// At frame 2910 a second hiding Saitama appears at local y 35.5, near the Moukoneeyo
			// pieces.
			GenerateSaitamaKakure(0f, 35.5f);
		}

		// Miso
		if (stgFrameCount == 3500) { GenerateMiso(1.6f); }

		// Miraria
		if (stgFrameCount >= 3930 && stgFrameCount <= 3960 && stgFrameCount % 15 == 0)
		{
			// Frames 3930, 3945 and 3960 spawn three Mararia on the right.
			GenerateMarariaRandomPosRight();
		}

		// Miso
		if (stgFrameCount == 4200) { GenerateMiso(-1.6f); }

		// Miraria
		if (stgFrameCount >= 4620 && stgFrameCount <= 4680 && stgFrameCount % 20 == 0)
		{
			// Frames 4620, 4640, 4660 and 4680 spawn four Mararia near the centre.
			GenerateMarariaRandomPosCenter();
		}

		// Miso
		if (stgFrameCount == 5000) { GenerateMiso(1.6f); }
		if (stgFrameCount == 5200) { GenerateMiso(-1.6f); }

		// SenkoshaCannon
		// Senkosha
		if (stgFrameCount == 5650) { GameManagerAudio.StopBgmgradually(); }
		if (stgFrameCount == 5850) { GenerateSenkoshaCannon(0f); }
		if (stgFrameCount == 5999) { GameManagerAudio.PlayStage1B(); }
		// On the next frame, 6001, the manager destroys itself, ending this timeline.
		if (stgFrameCount == 6000) { GenerateSenkosha(); }

		// 自分を消す
		if (stgFrameCount == 6001) { GameObject.Destroy(this.gameObject); }
		return;
	}

	protected void GenerateMarariaRandomPosRight()
	{
		// NextDouble returns a value in [0, 1), so x falls in [0, 3).
		float posx = (float)rnd.NextDouble() * 3.0f;
		GenerateMararia(posx, 5.5f);
	}

	protected void GenerateMarariaRandomPosLeft()
	{
		// The negative factor gives x in (-3, 0].
		float posx = (float)rnd.NextDouble() * -3.0f;
		GenerateMararia(posx, 5.5f);
	}

	protected void GenerateMarariaRandomPosCenter()
	{
		// Gives x in [-0.5, 0.5).
		float posx = (float)rnd.NextDouble() * 1.0f - 0.5f;
		GenerateMararia(posx, 5.5f);
	}

	protected void GenerateMararia(float posx, float posy)
	{
		// Every Mararia spawns at y 5.5 and is renamed so that it has no "(Clone)" suffix.
		GameObject obj = GameObject.Instantiate(enemyMararia);
		obj.transform.position = new Vector3(posx, posy, 0f);
		obj.name = "EnemyMararia";
	}

	protected void GenerateSaitamaKakure(float posx, float posY)
	{
		GameObject obj = GameObject.Instantiate(enemySaitamaKakure);
		// The parent is set before localPosition, so the given coordinates are in the background's
		// local space and the enemy scrolls with it.
		obj.transform.parent = BackGroundManager.instance.transform;
		obj.transform.localPosition = new Vector3(posx, posY, 0f);
		obj.name = "EnemySaitamaKakure";
	}

	protected void GenerateGobo(float posx)
	{
		GameObject obj = GameObject.Instantiate(enemyGobo);
		// Gobo spawns at world y 0, so only its x varies.
		obj.transform.position = new Vector3(posx, 0.0f, 0.0f);
		obj.name = "EnemyGobo";
	}

	protected void GenerateMiso(float posx)
	{
		GameObject obj = GameObject.Instantiate(enemyMiso);
		obj.transform.position = new Vector3(posx, 6f, 0f);
		// Setting the parent after the world position keeps the world spawn point (posx, 6). From
		// then on, the enemy moves with the background.
		obj.transform.parent = BackGroundManager.instance.transform;
		obj.name = "EnemyMiso";
	}

	// 青い車
	private void GenerateBlueCarGlobalPos(float posx, float posy, float angle, float speed)
	{
		GameObject obj = GameObject.Instantiate(enemyCarBlue);
		obj.transform.parent = BackGroundManager.instance.transform;
		// After parenting, this line sets the world position directly, so posx and posy are world
		// coordinates.
		obj.transform.position = new Vector3(posx, posy, 0f);
		obj.transform.eulerAngles = new Vector3(0f, 0f, angle);
		// The prefab must carry an EnemyX2SmallCarBlue component, or GetComponent returns null and
		// this line throws.
		obj.GetComponent<EnemyX2SmallCarBlue>().moveSpeed = speed;
	}

	private void GenerateJumangokuA(float posx, float posy)
	{
		GameObject obj = GameObject.Instantiate(enemyJumangokuA);
		// The spawn is left with Unity's default "(Clone)" name and has no parent.
		obj.transform.position = new Vector3(posx, posy, 0f);
	}

	// 　もうこねぇよ
	private void GenerateMoukoneeyo()
	{
		// もうこねぇよ
		GameObject objA = GameObject.Instantiate(enemyMoukoneeyoA);
		// The pieces are placed in the background's local space, starting at local x 5.6 and
		// stepping 1.5 in x and -0.1 in y. Each is tilted -8.5 degrees about z.
		objA.transform.parent = BackGroundManager.instance.transform;
		objA.transform.localPosition = new Vector3(5.6f, 36f, 0f);
		objA.transform.localEulerAngles = Vector3.forward * -8.50f;
		// う
		GameObject objB = GameObject.Instantiate(enemyMoukoneeyoB);
		objB.transform.parent = BackGroundManager.instance.transform;
		objB.transform.localPosition = new Vector3(7.1f, 35.9f, 0f);
		objB.transform.localEulerAngles = Vector3.forward * -8.50f;
		// こ
		GameObject objC = GameObject.Instantiate(enemyMoukoneeyoC);
		objC.transform.parent = BackGroundManager.instance.transform;
		objC.transform.localPosition = new Vector3(8.6f, 35.8f, 0f);
		objC.transform.localEulerAngles = Vector3.forward * -8.50f;
		// ね
		GameObject objD = GameObject.Instantiate(enemyMoukoneeyoD);
		objD.transform.parent = BackGroundManager.instance.transform;
		objD.transform.localPosition = new Vector3(10.1f, 35.7f, 0f);
		objD.transform.localEulerAngles = Vector3.forward * -8.50f;
	}

	private void GenerateSenkoshaCannon(float posx)
	{
		// The cannon spawns at world y 9 with no parent.
		GameObject obj = GameObject.Instantiate(enemySenkoshaCannon);
		obj.transform.position = new Vector3(posx, 9f, 0f);
	}

	private void GenerateSenkosha()
	{
		GameObject obj = GameObject.Instantiate(enemySenkosha);
		obj.transform.position = new Vector3(0f, 7f, 0f);
		// Parenting after the world position keeps the boss at world (0, 7) and then carries it
		// along with the background.
		obj.transform.parent = BackGroundManager.instance.transform;
	}
}
