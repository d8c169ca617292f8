/*
 * Scripts the opening section of a stage as a timeline on stgFrameCount. Each StgFixedUpdate
 * compares the count with fixed frame numbers and spawns enemies from prefab fields, which this
 * class never assigns. It fades the music and calls a warning at 3120–3125, then hands over to the
 * subclass's GenerateNewArea at 3460. Most spawns are parented to BackGroundManager.instance so
 * they scroll with it; Saiboku uses world positions instead. Conditional spawns look up the name
 * "EnemyVanilla", which GenerateVanilla gives every instance.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class GameManagerStageX1A : MonoBehaviourEx
{
    protected GameObject enemyCarBlue;
    protected GameObject enemyCarRed;
    protected GameObject enemyVainilla;
    protected GameObject enemySaiboku;

    protected GameObject enemySupporterOmiyaMale;
    protected GameObject enemySupporterOmiyaFemale;
    protected GameObject enemySupporterUrawaMale;
    protected GameObject enemySupporterUrawaFemale;


    protected GameObject enemySaitamaKakure;
    /// <summary>
    /// Called at frame 3460 to begin the next area.
    /// </summary>
    protected abstract void GenerateNewArea();

    protected void Start()
    {
        SaitamaUtil.RegisterGameObject(gameObject);

    }

    public override void StgFixedUpdate()
    {
        //ゲーム開始情報の取得・初期化
        if (stgFrameCount == 10)
        {
            CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.STAGE;
            CanvasInformationNavigate.ResetAllParam();
            CanvasInformationNavigate.ReadVoiceListFile();
        }

        //まずはビギナー
        if (stgFrameCount == 50)
        {
            // Six blue cars arrive in pairs ten frames apart, all rotated -50 degrees about z.
            GenerateBlueCar(0.0f, -17.0f, -50.0f);
        }
        if (stgFrameCount == 60)
        {
            GenerateBlueCar(-1.8f, -18.0f, -50.0f);
        }

        if (stgFrameCount == 200)
        {
            GenerateBlueCar(-2.8f, -14.0f, -50.0f);
        }
        if (stgFrameCount == 210)
        {
            GenerateBlueCar(-3.8f, -15.7f, -50.0f);
        }

        if (stgFrameCount == 350)
        {
            GenerateBlueCar(-5.3f, -11.0f, -50.0f);
        }
        if (stgFrameCount == 360)
        {
            GenerateBlueCar(-6.7f, -12.5f, -50.0f);
        }

        if (stgFrameCount == 420)
        {
            GameObject enemyVanilla = GenerateVanilla(-2.5f, -9.2f, 0.0f, EnemyX1SmallVanilla.TYPE_DIRECTION.RIGHT);
            enemyVanilla.GetComponent<EnemyX1SmallVanilla>().frameQuickDestroy01 = 360;
        }

        if (stgFrameCount == 780)
        {
            // These IfQuick spawns happen only when no active object named "EnemyVanilla" exists,
            // so a live vanilla from frame 420 blocks the spawns at 780, 898, 900 and 1015.
            GenerateRedCarIfQuick(-0.6f, -6.3f, 232.0f);
        }
        if (stgFrameCount == 898)
        {
            GenerateBlueCarIfQuick(0.6f, -4.9f, 232.0f);
        }
        if (stgFrameCount == 900)
        {
            GenerateBlueCarIfQuick(-1.1f, -3.7f, 232.0f);
        }
        if (stgFrameCount == 960)
        {
            GenerateSaitamaKakure(3.2f, -5.68f);
        }
        if (stgFrameCount == 1015)
        {
            GenerateBlueCarIfQuick(1.8f, -3.4f, 232.0f);
        }
        if (stgFrameCount == 1020)
        {
            // The cars at 1020, 1138 and 1140 spawn regardless of any vanilla.
            GenerateBlueCar(0.4f, -2.1f, 232.0f);
        }
        if (stgFrameCount == 1138)
        {
            GenerateBlueCar(3.0f, -1.5f, 232.0f);
        }
        if (stgFrameCount == 1140)
        {
            GenerateBlueCar(1.4f, -0.3f, 232.0f);
        }

        if (stgFrameCount == 1200)
        {
            // Saiboku is placed in world space and not parented, so it does not scroll with the
            // background.
            GenerateSaiboku(-0.5f, 5.6f);
        }

        if (stgFrameCount == 1500)
        {
            // The second vanilla faces left from the right side and gets a frameQuickDestroy01 of
            // 480, against 360 for the first.
            GameObject enemyVanilla = GenerateVanilla(5.3f, 6.2f, -50.0f, EnemyX1SmallVanilla.TYPE_DIRECTION.LEFT);
            enemyVanilla.GetComponent<EnemyX1SmallVanilla>().frameQuickDestroy01 = 480;
        }

        if (stgFrameCount == 1980)
        {
            // Skipped while any vanilla is active, such as the one from frame 1500.
            GenerateRedCarIfQuick(9.0f, 8.5f, 200.0f);
        }

        // Both checks match at 2220, so two Saiboku appear together at mirrored x positions.
        if (stgFrameCount == 2220)
        {
            GenerateSaiboku(-1.5f, 5.6f);
        }
        if (stgFrameCount == 2220)
        {
            GenerateSaiboku(1.5f, 5.6f);
        }

        // Eight supporter groups of three arrive one every ten frames from 2400 to 2470, 24 in
        // all; they alternate between columns near x 5 and x 3 and rise by 1 in y per group.
        if (stgFrameCount == 2400)
        {
            GenerateEnemiesSupporter01();
        }
        if (stgFrameCount == 2410)
        {
            GenerateEnemiesSupporter02();
        }
        if (stgFrameCount == 2420)
        {
            GenerateEnemiesSupporter03();
        }
        if (stgFrameCount == 2430)
        {
            GenerateEnemiesSupporter04();
        }
        if (stgFrameCount == 2440)
        {
            GenerateEnemiesSupporter05();
        }
        if (stgFrameCount == 2450)
        {
            GenerateEnemiesSupporter06();
        }
        if (stgFrameCount == 2460)
        {
            GenerateEnemiesSupporter07();
        }
        if (stgFrameCount == 2470)
        {
            GenerateEnemiesSupporter08();
        }

        if (stgFrameCount == 2700)
        {
            GameObject enemyVanilla = GenerateVanilla(3.25f, 26.5f, 0.0f, EnemyX1SmallVanilla.TYPE_DIRECTION.RIGHT);
            // Only this last vanilla at 2700 has hasBomb set.
            enemyVanilla.GetComponent<EnemyX1SmallVanilla>().hasBomb = true;
        }

        //ここまででBLOCK00

        if (stgFrameCount == 3120)
        {
            // The music fades at 3120, the warning shows five frames later, and the next area
            // begins at 3460.
            GameManagerAudio.StopBgmgradually();
        }
        if (stgFrameCount == 3125)
        {
            CanvasWarningCall.ActivateWarningCall();
        }

        //ここからBLOCK01
        if (stgFrameCount == 3460)
        {
            GenerateNewArea();
        }
    }


    /// <summary>
    /// The type string, not the method name, chooses the prefab, so these groups mix male and
    /// female Omiya and Urawa supporters.
    /// </summary>
    private void GenerateEnemiesSupporter01()
    {
        GenerateSupporterOmiyaMale(5.5f, 18.0f, "omiyaMale");
        GenerateSupporterOmiyaMale(5.0f, 18.1f, "omiyaFemale");
        GenerateSupporterOmiyaMale(4.5f, 18.2f, "omiyaMale");
    }
    private void GenerateEnemiesSupporter02()
    {
        GenerateSupporterOmiyaMale(2.5f, 19.0f, "urawaMale");
        GenerateSupporterOmiyaMale(3.0f, 19.1f, "urawaFemale");
        GenerateSupporterOmiyaMale(3.5f, 19.2f, "urawaMale");
    }
    private void GenerateEnemiesSupporter03()
    {
        GenerateSupporterOmiyaMale(5.5f, 20.0f, "omiyaFemale");
        GenerateSupporterOmiyaMale(5.0f, 20.1f, "omiyaMale");
        GenerateSupporterOmiyaMale(4.5f, 20.2f, "omiyaFemale");
    }
    private void GenerateEnemiesSupporter04()
    {
        GenerateSupporterOmiyaMale(2.5f, 21.0f, "urawaFemale");
        GenerateSupporterOmiyaMale(3.0f, 21.1f, "urawaMale");
        GenerateSupporterOmiyaMale(3.5f, 21.2f, "urawaFemale");
    }
    private void GenerateEnemiesSupporter05()
    {
        GenerateSupporterOmiyaMale(5.5f, 22.0f, "omiyaMale");
        GenerateSupporterOmiyaMale(5.0f, 22.1f, "omiyaFemale");
        GenerateSupporterOmiyaMale(4.5f, 22.2f, "omiyaMale");
    }
    private void GenerateEnemiesSupporter06()
    {
        GenerateSupporterOmiyaMale(2.5f, 23.0f, "urawaMale");
        GenerateSupporterOmiyaMale(3.0f, 23.1f, "urawaFemale");
        GenerateSupporterOmiyaMale(3.5f, 23.2f, "urawaMale");
    }
    private void GenerateEnemiesSupporter07()
    {
        GenerateSupporterOmiyaMale(5.5f, 24.0f, "omiyaFemale");
        GenerateSupporterOmiyaMale(5.0f, 24.1f, "omiyaMale");
        GenerateSupporterOmiyaMale(4.5f, 24.2f, "omiyaFemale");
    }
    private void GenerateEnemiesSupporter08()
    {
        GenerateSupporterOmiyaMale(2.5f, 25.0f, "urawaFemale");
        GenerateSupporterOmiyaMale(3.0f, 25.1f, "urawaMale");
        GenerateSupporterOmiyaMale(3.5f, 25.2f, "urawaFemale");
    }

    private void GenerateBlueCar(float posX, float posY, float angle)
    {
        // The parent is set before localPosition, so the coordinates are in background space;
        // eulerAngles sets the world rotation.
        GameObject carBlue = Instantiate(enemyCarBlue);
        carBlue.transform.parent = BackGroundManager.instance.transform;	//生成初期の親をBACK_GROUNDに設定する
        carBlue.transform.localPosition = new Vector3(posX, posY, 0.0f);	//生成初期のポジションを指定する
        carBlue.transform.eulerAngles = new Vector3(0.0f, 0.0f, angle);		//生成初期の角度を指定する
        carBlue.name = "EnemyCarBlue";
    }

    private void GenerateBlueCarIfQuick(float posX, float posY, float angle)
    {
        // GameObject.Find returns only active objects, so an inactive vanilla does not block the
        // spawn.
        GameObject enemyVanilla = GameObject.Find("EnemyVanilla");
        if (null != enemyVanilla) { return; }
        GenerateBlueCar(posX, posY, angle);
    }
    private void GenerateRedCarIfQuick(float posX, float posY, float angle)
    {
        GameObject enemyVanilla = GameObject.Find("EnemyVanilla");
        if (null != enemyVanilla) { return; }

        // Same steps as GenerateBlueCar, but with the red prefab and gated by the vanilla lookup.
        GameObject carRed = Instantiate(enemyCarRed);
        carRed.transform.parent = BackGroundManager.instance.transform;	//生成初期の親をBACK_GROUNDに設定する
        carRed.transform.localPosition = new Vector3(posX, posY, 0.0f);	//生成初期のポジションを指定する
        carRed.transform.eulerAngles = new Vector3(0.0f, 0.0f, angle);	//生成初期の角度を指定する
        carRed.name = "EnemyCarRed";
    }

    private GameObject GenerateVanilla(float posX, float posY, float angleZ, EnemyX1SmallVanilla.TYPE_DIRECTION type)
    {
        GameObject enemyVanilla = Instantiate(enemyVainilla);
        enemyVanilla.transform.parent = BackGroundManager.instance.transform;	//生成初期の親をBACK_GROUNDに設定する
        enemyVanilla.transform.localPosition = new Vector3(posX, posY, 0.0f);	//生成初期のポジションを指定する
        enemyVanilla.transform.eulerAngles = new Vector3(0.0f, 0.0f, angleZ);	//生成初期の角度を指定する
        enemyVanilla.GetComponent<EnemyX1SmallVanilla>().typeDirection = type;
        // Every vanilla gets this name, which the IfQuick spawns search for.
        enemyVanilla.name = "EnemyVanilla";
        return enemyVanilla;
    }

    private void GenerateSaiboku(float posX, float posY)
    {
        GameObject enemySaibokuCurrent = Instantiate(enemySaiboku);
        enemySaibokuCurrent.transform.position = new Vector3(posX, posY, 0.0f); //生成初期のポジションを指定する
        enemySaibokuCurrent.name = "EnemySaiboku";
    }

    /// <summary>
    /// One method serves all four supporter prefabs, chosen by type; an unknown string spawns
    /// nothing.
    /// </summary>
    private void GenerateSupporterOmiyaMale(float posX, float posY, string type)
    {
        GameObject enemySupporter;
        switch (type)
        {
            case "omiyaMale":
                enemySupporter = Instantiate(enemySupporterOmiyaMale);
                break;
            case "omiyaFemale":
                enemySupporter = Instantiate(enemySupporterOmiyaFemale);
                break;
            case "urawaMale":
                enemySupporter = Instantiate(enemySupporterUrawaMale);
                break;
            case "urawaFemale":
                enemySupporter = Instantiate(enemySupporterUrawaFemale);
                break;
            default:
                return;
        }

        enemySupporter.transform.parent = BackGroundManager.instance.transform;	//生成初期の親をBACK_GROUNDに設定する
        enemySupporter.transform.localPosition = new Vector3(posX, posY, 0.0f);	//生成初期のポジションを指定する
        // Every supporter gets the same name whatever its type.
        enemySupporter.name = "EnemySupporter";
    }

    private void GenerateSaitamaKakure(float posX, float posY)
    {
        GameObject enemySaitamaKakureCurrent = Instantiate(enemySaitamaKakure);
        // Placed in background space like the cars, so it scrolls with the background.
        enemySaitamaKakureCurrent.transform.parent = BackGroundManager.instance.transform;	//生成初期の親をBACK_GROUNDに設定する
        enemySaitamaKakureCurrent.transform.localPosition = new Vector3(posX, posY, 0.0f); //生成初期のポジションを指定する
        enemySaitamaKakureCurrent.name = "EnemySaitamaKakure";
    }

}
