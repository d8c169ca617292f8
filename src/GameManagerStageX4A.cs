/*
 * Runs the scripted first half of a stage as a fixed timeline keyed on stgFrameCount from
 * MonoBehaviourEx. Each fixed step compares the frame count with set frames and calls spawn
 * helpers that instantiate the prefab fields, position and name the copies, and set per-enemy
 * values such as speed, angle, stop height or bomb. Most spawns are parented to
 * BackGroundManager.instance so they scroll with the background, while Kobaton and HomoFly enemies
 * are left unparented in screen space. The static isDestroyedArakkawa gates some late spawns, and
 * the timeline ends by calling the abstract GenerateNewArea, which subclasses supply.
 */
using UnityEngine;

public abstract class GameManagerStageX4A : MonoBehaviourEx
{
	/// <summary>
	/// Static, so it is reset in Start to keep a value from an earlier run from leaking into this
	/// one.
	/// </summary>
	public static bool isDestroyedArakkawa = false;

	protected GameObject backGroundA;
	protected GameObject backGroundB;
	protected GameObject backGroundC;
	protected GameObject backGroundD;
	protected GameObject backGroundE;
	protected GameObject backGroundF;

	protected GameObject enemyCarBlue;
	protected GameObject enemyVainilla;
	protected GameObject enemySupporterUrawaMale;
	protected GameObject enemySupporterUrawaFemale;
	protected GameObject enemySaitamaKakure;
	protected GameObject enemySaitamaFly;
	protected GameObject enemyKobatonMale;
	protected GameObject enemyKobatonFemale;
	protected GameObject enemyLineArawaka;
	protected GameObject enemyHomoWalk;
	protected GameObject enemyHomoFly;
	protected GameObject enemyMoukoneeyoA;
	protected GameObject enemyMoukoneeyoB;
	protected GameObject enemyMoukoneeyoC;
	protected GameObject enemyMoukoneeyoD;

	/// <summary>
	/// Fixed seed 0, so the random HomoFly heights come out the same on every run.
	/// </summary>
	protected System.Random rnd = new System.Random(0);

	protected void Start()
	{
		SaitamaUtil.RegisterGameObject(gameObject);

		isDestroyedArakkawa = false;
	}

	public override void StgFixedUpdate()
	{
		// Each check uses ==, so every event fires exactly once, at its frame, and a skipped frame
		// number would skip its spawn.
		if (stgFrameCount == 10)
		{
			CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.STAGE;
			CanvasInformationNavigate.ResetAllParam();
			CanvasInformationNavigate.ReadVoiceListFile();
		}

		if (stgFrameCount == 60)
		{
			GenerateEnemy01();
		}

		if (stgFrameCount == 300)
		{
			GenerateEnemy02();
		}

		if (stgFrameCount == 540)
		{
			GenerateEnemy03();
		}

		if (stgFrameCount == 720)
		{
			EnemyX1SmallVanilla vanilla = GenerateVanilla(-1.2f, -3f, 180);
			vanilla.hasBomb = true;
		}

		if (stgFrameCount == 750)
		{
			EnemyX1SmallVanilla vanilla = GenerateVanilla(1.2f, 0f, 0);
			vanilla.hasBomb = false;
		}

		if (stgFrameCount == 1440)
		{
			GenerateEnemiesCarBlue01();
		}

		if (stgFrameCount == 1800)
		{
			GenerateEnemiesSupporterCenter();
		}

		if (stgFrameCount == 1830)
		{
			GenerateEnemiesSupporterRight();
		}

		if (stgFrameCount == 1860)
		{
			GenerateEnemiesSupporterLeft();
		}

		if (stgFrameCount == 2300)
		{
			GenerateEnemiesSaitamaKakure02();
		}

		if (stgFrameCount == 2400)
		{
			GenerateEnemiesKobatonFemaleRight();
		}

		if (stgFrameCount == 2640)
		{
			GenerateEnemiesKobatonFemaleLeft();
		}

		if (stgFrameCount == 2880)
		{
			GenerateEnemiesKobatonFemaleBoth();
		}

		if (stgFrameCount == 3300)
		{
			GenerateEnemiesCarBlue02();
		}

		if (stgFrameCount == 3305)
		{
			GenerateEnemiesCarBlue03();
		}

		if (stgFrameCount == 3420)
		{
			GenerateLineArakawa(6f, 46f - 0.3f);
		}

		if (stgFrameCount == 5700)
		{
			GenerateMoukoneeyoIfQuick();
		}

		// Gated cars every 30 frames, alternating height: y 1.0 on multiples of 60 and -0.4 on the
		// odd 30s, eleven frames of each, spawned only if isDestroyedArakkawa is set.
		if (5400 <= stgFrameCount && stgFrameCount <= 6030
			&& stgFrameCount % 60 == 0)
		{
			GenerateEnemiesCarBlueIfQuick(4f, 1.0f, 180);
		}

		if (5400 <= stgFrameCount && stgFrameCount <= 6030
			&& stgFrameCount % 60 == 30)
		{
			GenerateEnemiesCarBlueIfQuick(4f, -0.4f, 180);
		}

		// Ungated follow-up: 6060, 6120 and 6180 give y 1.0, while 6090 and 6150 give -0.4.
		if (6060 <= stgFrameCount && stgFrameCount <= 6180
			&& stgFrameCount % 60 == 0)
		{
			GenerateBlueCarGlobalPos(4f, 1.0f, 180);
		}

		if (6060 <= stgFrameCount && stgFrameCount <= 6180
			&& stgFrameCount % 60 == 30)
		{
			GenerateBlueCarGlobalPos(4f, -0.4f, 180);
		}

		if (stgFrameCount == 6120)
		{
			GenerateEnemiesSaitamaFlyIfQuick();
		}

		if (stgFrameCount == 6540)
		{
			GenerateHomoFlyRight();
		}

		if (stgFrameCount == 6600)
		{
			GenerateHomoFlyLeft();
		}

		if (stgFrameCount == 6720)
		{
			GenerateHomoWalk(-45.1f, 58f, 2f);
		}

		if (stgFrameCount == 6730)
		{
			GenerateHomoWalk(-44.5f, 58f, 2f);
		}

		if (stgFrameCount == 6840)
		{
			GenerateHomoWalk(-45.1f, 58f, 2f);
		}

		if (stgFrameCount == 6850)
		{
			GenerateHomoWalk(-44.5f, 58f, 2f);
		}

		if (stgFrameCount == 6960)
		{
			GenerateEnemiesHomoWalkStairs();
		}


		if (stgFrameCount == 7320)
		{
			GenerateHomoWalks(-48, 70f, 0);
		}

		if (stgFrameCount == 7440)
		{
			GenerateHomoWalks(-48f, 70f, 1);
		}

		if (stgFrameCount == 7620)
		{
			GenerateHomoFlyRight();
		}

		if (stgFrameCount == 7740)
		{
			GenerateHomoFlyRight();
		}

		if (stgFrameCount == 7860)
		{
			GenerateHomoWalks(-40.2f, 70f, 0);
		}

		if (stgFrameCount == 7980)
		{
			GenerateHomoWalks(-40.2f, 70f, 1);
		}

		if (stgFrameCount == 8160)
		{
			GenerateHomoFlyRight();
		}

		if (stgFrameCount == 8220)
		{
			GenerateHomoFlyRight();
		}

		if (stgFrameCount == 8340)
		{
			GenerateHomoWalks(-32.8f, 70f, 0);
		}

		if (stgFrameCount == 8460)
		{
			GenerateHomoWalks(-32.8f, 70f, 1);
		}

		if (stgFrameCount == 8640)
		{
			GenerateHomoFlyRight();
		}

		if (stgFrameCount == 8760)
		{
			GenerateHomoFlyRight();
		}

		if (stgFrameCount == 8850)
		{
			GenerateHomoFlyRight();
		}

		if (stgFrameCount == 8940)
		{
			GenerateHomoFlyRight();
		}

		if (stgFrameCount == 8988)
		{
			GenerateHomoFlyRightWithBomb();
		}

		// Closing sequence: the music fades at 9000, the warning shows at 9180, and the next area
		// is built at 9480.
		if (stgFrameCount == 9000)
		{
			StopBgmgradually();
		}

		if (stgFrameCount == 9180)
		{
			CallWarning();
		}

		if (stgFrameCount == 9480)
		{
			GenerateNewArea();
		}
	}

	/// <summary>
	/// Called once at frame 9480 to build whatever follows this part of the stage.
	/// </summary>
	protected abstract void GenerateNewArea();

	protected void StopBgmgradually()
	{
		GameManagerAudio.StopBgmgradually();
	}

	protected void CallWarning()
	{
		CanvasWarningCall.ActivateWarningCall();
	}

	private void GenerateEnemy01()
	{
		GenerateSaitamaKakure(0f, -22f);

		GenerateKobatonMale(0.6f, 6.2f);
		GenerateKobatonMale(1.2f, 5.3f);
		GenerateKobatonMale(2.0f, 5.8f);
		GenerateKobatonMale(0.8f, 7.0f);
		GenerateKobatonMale(1.6f, 6.5f);
	}

	private void GenerateEnemy02()
	{
		GenerateKobatonMale(-0.6f, 6.2f);
		GenerateKobatonMale(-1.2f, 5.3f);
		GenerateKobatonMale(-2.0f, 5.8f);
		GenerateKobatonMale(-0.8f, 7.0f);
		GenerateKobatonMale(-1.6f, 6.5f);
	}

	private void GenerateEnemy03()
	{
		GenerateKobatonMale(0.6f, 6.2f);
		GenerateKobatonMale(1.2f, 5.3f);
		GenerateKobatonMale(2.0f, 5.8f);
		GenerateKobatonMale(0.8f, 7.0f);
		GenerateKobatonMale(1.6f, 6.5f);
	}

	/// <summary>
	/// Places cars along a line heading 210 degrees (cos about -0.866, sin -0.5) from (-4.5, 2). d
	/// runs 0, 1.5, ... 15, which is 11 steps and is exact in float, and there are two lanes 0.8
	/// apart, so 22 cars in all. At d = 3 the first lane's car sits at about (-7.1, 0.5).
	/// </summary>
	private void GenerateEnemiesCarBlue01()
	{
		float angle = 210f;
		float cos = Mathf.Cos(angle * Mathf.Deg2Rad);
		float sin = Mathf.Sin(angle * Mathf.Deg2Rad);

		for (float d = 0; d <= 15; d += 1.5f) //距離 車同士の間隔
		{
			GenerateBlueCarLocalPos(-4.5f + cos * d, 2f + sin * d, 20);
			GenerateBlueCarLocalPos(-4.5f + cos * d, 2.8f + sin * d, 20);
		}
	}

	private void GenerateEnemiesSupporterCenter()
	{
		GenerateSupporters(0, 9);
	}

	private void GenerateEnemiesSupporterRight()
	{
		GenerateSupporters(2.2f, 13);
	}

	private void GenerateEnemiesSupporterLeft()
	{
		GenerateSupporters(-2.2f, 15);
	}

	private void GenerateEnemiesSaitamaKakure02()
	{
		GenerateSaitamaKakure(0f, 26);
	}

	private void GenerateEnemiesKobatonFemaleRight()
	{
		GenerateKobatonFemale(-2.0f, 1.0f, 120);
		GenerateKobatonFemale(-3.0f, 1.2f, 120);
		GenerateKobatonFemale(-4.0f, 1.4f, 120);
		GenerateKobatonFemale(-2.4f, 0.0f, 120);
		GenerateKobatonFemale(-3.6f, 0.2f, 120);
	}

	private void GenerateEnemiesKobatonFemaleLeft()
	{
		GenerateKobatonFemale(2.0f, 1.0f, 60);
		GenerateKobatonFemale(3.0f, 1.2f, 60);
		GenerateKobatonFemale(4.0f, 1.4f, 60);
		GenerateKobatonFemale(2.4f, 0.0f, 60);
		GenerateKobatonFemale(3.6f, 0.2f, 60);
	}


	private void GenerateEnemiesKobatonFemaleBoth()
	{
		GenerateKobatonFemale(2.0f, 1.0f, 60);
		GenerateKobatonFemale(3.0f, 1.2f, 60);
		GenerateKobatonFemale(4.0f, 1.4f, 60);
		GenerateKobatonFemale(-2.0f, 1.0f, 120);
		GenerateKobatonFemale(-3.0f, 1.2f, 120);
		GenerateKobatonFemale(-4.0f, 1.4f, 120);
	}

	/// <summary>
	/// Five cars at local x -4, -5.5, ... -10. GenerateEnemiesCarBlue03 adds six more from -11.5 to
	/// -19 five frames later, making one row spaced 1.5 apart.
	/// </summary>
	private void GenerateEnemiesCarBlue02()
	{
		for (float d = 0; d <= 6; d += 1.5f)
		{
			GenerateBlueCarLocalPos(-4 - d, 46.8f, 0);
		}
	}

	private void GenerateEnemiesCarBlue03()
	{
		for (float d = 7.5f; d <= 15; d += 1.5f)
		{
			GenerateBlueCarLocalPos(-4 - d, 46.8f, 0);
		}
	}

	/// <summary>
	/// Spawns only when isDestroyedArakkawa is set; otherwise it does nothing.
	/// </summary>
	private void GenerateEnemiesCarBlueIfQuick(float posx, float posy, float angle)
	{
		if (isDestroyedArakkawa)
		{
			GenerateBlueCarGlobalPos(posx, posy, angle);
		}
	}

	private void GenerateEnemiesSaitamaFlyIfQuick()
	{
		if (isDestroyedArakkawa)
		{
			GenerateSaitamaFly();
		}
	}

	private void GenerateEnemiesHomoWalkStairs()
	{
		GenerateHomoWalk(-51.5f, 62, -2f);
		GenerateHomoWalk(-50.8f, 64, -1f);
		GenerateHomoWalk(-50.1f, 66, -0f);
		GenerateHomoWalk(-50.8f, 68, 0);

		GenerateHomoWalk(-50.1f, 70, 4.5f);
		GenerateHomoWalk(-50.8f, 72, 4.5f);
		GenerateHomoWalk(-50.1f, 74, 4.5f);
		GenerateHomoWalk(-50.8f, 76, 4.5f);
	}

	/// <summary>
	/// Setting parent first makes localPosition relative to the background, so the car lands at
	/// that point in the scrolling level rather than on screen.
	/// </summary>
	private void GenerateBlueCarLocalPos(float posx, float posy, float angle)
	{
		GameObject objEnemyCarBlue = Instantiate(enemyCarBlue);
		objEnemyCarBlue.transform.parent = BackGroundManager.instance.transform;
		objEnemyCarBlue.transform.localPosition = new Vector3(posx, posy, 0f);
		objEnemyCarBlue.transform.eulerAngles = new Vector3(0, 0, angle);
		objEnemyCarBlue.GetComponent<EnemyX2SmallCarBlue>().moveSpeed = 0.035f;
		objEnemyCarBlue.name = "EnemyCarBlue";
	}

	/// <summary>
	/// Same as the local version, but sets world position: the car appears at that screen point
	/// whatever the background's scroll, then rides with it.
	/// </summary>
	private void GenerateBlueCarGlobalPos(float posx, float posy, float angle)
	{
		GameObject objEnemyCarBlue = Instantiate(enemyCarBlue);
		objEnemyCarBlue.transform.parent = BackGroundManager.instance.transform;
		objEnemyCarBlue.transform.position = new Vector3(posx, posy, 0f);
		objEnemyCarBlue.transform.eulerAngles = new Vector3(0, 0, angle);
		objEnemyCarBlue.GetComponent<EnemyX2SmallCarBlue>().moveSpeed = 0.035f;
		objEnemyCarBlue.name = "EnemyCarBlue";
	}

	/// <summary>
	/// angleY 180 turns the sprite round the Y axis. The component is returned so the caller can
	/// set hasBomb.
	/// </summary>
	private EnemyX1SmallVanilla GenerateVanilla(float posx, float posy, float angleY)
	{
		GameObject objEnemyVanilla = Instantiate(enemyVainilla);
		objEnemyVanilla.transform.parent = BackGroundManager.instance.transform;
		objEnemyVanilla.transform.localPosition = new Vector3(posx, posy, 0f);
		objEnemyVanilla.transform.eulerAngles = new Vector3(0, angleY, 0);
		objEnemyVanilla.name = "EnemyVanilla";
		return objEnemyVanilla.GetComponent<EnemyX1SmallVanilla>();
	}

	/// <summary>
	/// Builds a 3 by 3 block spaced 0.5 across and 0.8 down, centred on (posx, posy), with male and
	/// female in a checkerboard starting female in the top-left corner.
	/// </summary>
	private void GenerateSupporters(float posx, float posy)
	{
		GenerateSupporter(posx - 0.5f, posy + 0.8f, "urawaFemale");
		GenerateSupporter(posx + 0.0f, posy + 0.8f, "urawaMale");
		GenerateSupporter(posx + 0.5f, posy + 0.8f, "urawaFemale");
		GenerateSupporter(posx - 0.5f, posy + 0f, "urawaMale");
		GenerateSupporter(posx + 0.0f, posy + 0f, "urawaFemale");
		GenerateSupporter(posx + 0.5f, posy + 0f, "urawaMale");
		GenerateSupporter(posx - 0.5f, posy - 0.8f, "urawaFemale");
		GenerateSupporter(posx + 0.0f, posy - 0.8f, "urawaMale");
		GenerateSupporter(posx + 0.5f, posy - 0.8f, "urawaFemale");
	}

	private void GenerateSupporter(float posx, float posy, string type)
	{
		GameObject objEnemySupporter;

		// Any type string other than the two cases spawns nothing.
		switch (type)
		{
			case "urawaMale":
				objEnemySupporter = Instantiate(enemySupporterUrawaMale);
				break;
			case "urawaFemale":
				objEnemySupporter = Instantiate(enemySupporterUrawaFemale);
				break;
			default:
				return;
		}

		objEnemySupporter.transform.parent = BackGroundManager.instance.transform;
		objEnemySupporter.transform.localPosition = new Vector3(posx, posy, 0f);
		objEnemySupporter.name = "EnemySupporter";
	}

	private void GenerateSaitamaKakure(float posx, float posy)
	{
		GameObject objEnemySaitamaKakure = Instantiate(enemySaitamaKakure);
		objEnemySaitamaKakure.transform.parent = BackGroundManager.instance.transform;
		objEnemySaitamaKakure.transform.localPosition = new Vector3(posx, posy, 0f);
		objEnemySaitamaKakure.name = "EnemySaitamaKakure";
	}

	/// <summary>
	/// Four enemies in a row at world y 5 and x from -3.5 to -8, 1.5 apart, each using a different
	/// prefab. All move at 0.010 and are turned 180 degrees round Y.
	/// </summary>
	private void GenerateMoukoneeyoIfQuick()
	{
		GameObject objEnemySaitamaMouko = Instantiate(enemyMoukoneeyoA);
		objEnemySaitamaMouko.transform.parent = BackGroundManager.instance.transform;
		objEnemySaitamaMouko.transform.position = new Vector3(-3.5f, 5f, 0);
		objEnemySaitamaMouko.GetComponent<EnemyX4SmallMoukoneeyo>().moveSpeed = 0.010f;
		objEnemySaitamaMouko.transform.localEulerAngles = Vector3.up * 180f;

		GameObject objEnemySaitamaMouko1 = Instantiate(enemyMoukoneeyoB);
		objEnemySaitamaMouko1.transform.parent = BackGroundManager.instance.transform;
		objEnemySaitamaMouko1.transform.position = new Vector3(-5f, 5f, 0);
		objEnemySaitamaMouko1.GetComponent<EnemyX4SmallMoukoneeyo>().moveSpeed = 0.010f;
		objEnemySaitamaMouko1.transform.localEulerAngles = Vector3.up * 180f;

		GameObject objEnemySaitamaMouko2 = Instantiate(enemyMoukoneeyoC);
		objEnemySaitamaMouko2.transform.parent = BackGroundManager.instance.transform;
		objEnemySaitamaMouko2.transform.position = new Vector3(-6.5f, 5f, 0);
		objEnemySaitamaMouko2.GetComponent<EnemyX4SmallMoukoneeyo>().moveSpeed = 0.010f;
		objEnemySaitamaMouko2.transform.localEulerAngles = Vector3.up * 180f;

		GameObject objEnemySaitamaMouko3 = Instantiate(enemyMoukoneeyoD);
		objEnemySaitamaMouko3.transform.parent = BackGroundManager.instance.transform;
		objEnemySaitamaMouko3.transform.position = new Vector3(-8f, 5f, 0);
		objEnemySaitamaMouko3.GetComponent<EnemyX4SmallMoukoneeyo>().moveSpeed = 0.010f;
		objEnemySaitamaMouko3.transform.localEulerAngles = Vector3.up * 180f;
	}

	private void GenerateSaitamaFly()
	{
		GameObject objEnemySaitamaFly = Instantiate(enemySaitamaFly);
		objEnemySaitamaFly.name = "EnemySaitamaFly";
	}

	/// <summary>
	/// With no parent set, localPosition is world position, so these enemies stay on screen
	/// coordinates and do not scroll with the background.
	/// </summary>
	private void GenerateKobatonMale(float posX, float posY)
	{
		GameObject objEnemyKobaton = Instantiate(enemyKobatonMale);
		objEnemyKobaton.transform.localPosition = new Vector3(posX, posY, 0);
		objEnemyKobaton.name = "EnemyKobatonMale";
	}

	private void GenerateKobatonFemale(float posX, float posY, float angle)
	{
		GameObject objEnemyKobaton = Instantiate(enemyKobatonFemale);
		objEnemyKobaton.transform.localPosition = new Vector3(posX, posY, 0);
		objEnemyKobaton.GetComponent<EnemyX4SmallKobatonFemale>().moveRotateAngle = angle;
		objEnemyKobaton.name = "EnemyKobatonFemale";
	}

	private void GenerateLineArakawa(float posx, float posy)
	{
		GameObject objEnemyLineArawaka = Instantiate(enemyLineArawaka);
		objEnemyLineArawaka.transform.parent = BackGroundManager.instance.transform;
		objEnemyLineArawaka.transform.localPosition = new Vector3(posx, posy, 0f);
		objEnemyLineArawaka.name = "EnemyLineArakawa";
	}

	private void GenerateHomoFlyLeft()
	{
		GameObject objEnemyHomoFly = Instantiate(enemyHomoFly);
		// Enters from the left edge at a seeded random height in [2, 5).
		objEnemyHomoFly.transform.position = new Vector3(-5f, (float)rnd.NextDouble() * 3f + 2f, 0f);
		objEnemyHomoFly.name = "EnemyHomoFly";
	}

	private void GenerateHomoFlyRight()
	{
		GameObject objEnemyHomoFly = Instantiate(enemyHomoFly);
		objEnemyHomoFly.transform.position = new Vector3(5f, (float)rnd.NextDouble() * 3f + 2f, 0f);
		objEnemyHomoFly.name = "EnemyHomoFly";
	}

	private void GenerateHomoFlyRightWithBomb()
	{
		GameObject objEnemyHomoFly = Instantiate(enemyHomoFly);
		objEnemyHomoFly.transform.position = new Vector3(5f, (float)rnd.NextDouble() * 3f + 2f, 0f);
		objEnemyHomoFly.GetComponent<EnemyX4SmallHomoFly>().hasBomb = true;
		objEnemyHomoFly.name = "EnemyHomoFly";
	}

	/// <summary>
	/// Four walkers 1 unit apart centred on posX (offsets -1.5 to 1.5), all with the same stop
	/// height.
	/// </summary>
	private void GenerateHomoWalks(float posX, float posY, float stopPos)
	{
		GenerateHomoWalk(posX + 0f - 1.5f, posY, 0 + stopPos);
		GenerateHomoWalk(posX + 0f - 0.5f, posY, 0 + stopPos);
		GenerateHomoWalk(posX + 0f + 0.5f, posY, 0 + stopPos);
		GenerateHomoWalk(posX + 0f + 1.5f, posY, 0 + stopPos);
	}

	private void GenerateHomoWalk(float posX, float posY, float stopPos)
	{
		GameObject obj = Instantiate(enemyHomoWalk);
		obj.transform.parent = BackGroundManager.instance.transform;
		obj.transform.localPosition = new Vector3(posX, posY, 0f);
		// stopPosY is handed to EnemyX4SmallHomoWalk and not used again here.
		obj.GetComponent<EnemyX4SmallHomoWalk>().stopPosY = stopPos;
		obj.name = "EnemyX4HomoWalk";
	}
}
