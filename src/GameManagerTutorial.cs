/*
 * Shared base for the scripted tutorial stages. Start spawns the player object, starts the
 * tutorial music and loads the enemy and effect prefabs; subclasses then call the helpers here
 * from their frame-by-frame timelines. Player movement is either replayed or recorded. In replay,
 * a comma-separated position list is read once into playerPositionList and indexed by
 * stgFrameCount. In recording, one line per frame is appended to a text file under Resources.
 * ShootBomb bundles the bomb effect, a temporary barrier, the icon update, bullet clearing and
 * small-enemy damage. The Generate helpers clone the prefabs loaded in Start, so they work only
 * after Start has run. GoToNextScene saves the scene pair and leaves.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System.IO; // ファイル操作のため
using UnityEngine.SceneManagement; // 63
using UnityEngine.UI;

public abstract class GameManagerTutorial : MonoBehaviourEx
{
    // =================================================================
    // 1.静的変数
    // =================================================================
    // ★定数
    protected const int BOMB_DAMAGE = 50;
    /// <summary>
    /// Selects whether the player's path is replayed from a position list or written to one; the
    /// subclasses pick the mode in Start.
    /// </summary>
    protected enum PLAYER_MOVE
    {
        PLAYING,
        RECORDING,
    }
    /// <summary>
    /// new PLAYER_MOVE() yields the enum's default value 0, which is PLAYING, so replay is the mode
    /// unless a subclass sets RECORDING.
    /// </summary>
    protected PLAYER_MOVE playerMove = new PLAYER_MOVE();

    // =================================================================
    // 2.メンバ変数
    // =================================================================
    // キャンバスのボスコメント用キャンバス
    protected GameObject canvasInformationVoiceText;
    /// <summary>
    /// Holds only the most recently created hand object; a new hand overwrites it, and deletion is
    /// flagged through this same reference.
    /// </summary>
    protected GameObject informationHand;
    // プレイヤーマネージャーの入れ過ぎ回避用
    protected GameObject playerManager;
    // 残機
    protected int remainLife;
    // 残ボム
    protected int remainBomb;

    // =================================================================
    // 3.メソッド
    // =================================================================
    protected GameManagerTutorial()
    {
        // ファイル操作のため
        this.playerPositionList = new List<string[]>();

        // 残機の初期化。本来はインスペクタ上で入力しても良い。
        this.remainLife = 3;
        // 残ボムの初期化。本来はインスペクタ上で入力しても良い。
        this.remainBomb = 3;
    }

    // プレハブの準備
    protected GameObject playerManagerBombEffect; // ボムエフェクト
    /// <summary>
    /// Prefab templates filled by Resources.Load in Start; the Generate methods clone them, and
    /// every one stays null until Start has run.
    /// </summary>
    protected GameObject enemyKing01; // キング型`敵(大)`
    protected GameObject enemyKing02; // キング型`下から上に移動する敵`
    protected GameObject enemyLineMusashino01; // ラインムサシノ型`敵(大)`
    protected GameObject enemyLineMusashino02; // ラインムサシノ型`下から上に移動する敵`
    protected GameObject enemyKencho;
    protected GameObject enemyUkita;
    protected GameObject enemyCarBlue01;
    protected GameObject enemyCarBlue02;
    protected GameObject enemySaiboku01;
    protected GameObject enemySaiboku02;
    protected GameObject enemyVanilla01;
    protected GameObject enemyVanilla02;
    protected GameObject enemySupporterOmiyaMale;
    protected GameObject enemySupporterOmiyaFemale;
    protected GameObject enemySupporterUrawaMale;
    protected GameObject enemySupporterUrawaFemale;
    protected GameObject enemyJumangoku;
    protected GameObject enemyKobatonFemale;
    protected GameObject enemyMalaria01;
    protected GameObject enemyMalaria02;
    protected GameObject enemyHomoWalk;
    protected GameObject enemyYamada01;
    protected GameObject enemyYamada02;
    protected GameObject enemyMoukoneeyoA; // 100
    protected GameObject enemyMoukoneeyoB; // 101
    protected GameObject enemyMoukoneeyoC; // 110
    protected GameObject enemyMoukoneeyoD; // 111
    protected GameObject enemySaitamaFly; // 1111

    // 開始時のセットアップ
    protected void Start()
    {
        //------------------------------
        // プレイヤーマネージャーの生成
        playerManager = (GameObject)Instantiate(Resources.Load("Prefabs/Player/PlayerManager"));
        // Renaming drops the "(Clone)" suffix that Instantiate adds, so the object carries the
        // plain name PlayerManager.
        playerManager.name = "PlayerManager";
        // Looked up by name once; the message helpers write to this object's TextMeshProUGUI, so a
        // scene without an object of this name makes them fail.
        this.canvasInformationVoiceText = GameObject.Find("CanvasInformationVoiceText");
        //------------------------------
        // 通常BGMを鳴らす
        GameObject gameManagerAudio = GameObject.Find("GameManagerAudio");
        // Both the audio object and its GameManagerAudio component must exist in the scene;
        // otherwise Start stops here before any prefab is loaded.
        gameManagerAudio.GetComponent<GameManagerAudio>().PlayTutorial();

        // プレハブのロード
        this.playerManagerBombEffect = (GameObject)Resources.Load("Prefabs/Player/PlayerManagerBombEffect");
        // Prefabs are only loaded here, not instantiated; Resources paths are relative to a
        // Resources folder and omit the file extension.
        this.enemyKing01 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialLargeKing01"); // キング型`敵(大)`
        this.enemyKing02 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialLargeKing02"); // キング型`下から上に移動する敵`
        this.enemyLineMusashino01 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialLargeLineMusashino01"); // ラインムサシノ型`敵(大)`
        this.enemyLineMusashino02 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialLargeLineMusashino02"); // ラインムサシノ型`下から上に移動する敵`
        this.enemyKencho = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialLargeKencho");
        this.enemyUkita = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialLargeUkita");
        this.enemyCarBlue01 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialCarBlue01");
        this.enemyCarBlue02 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialCarBlue02");
        this.enemySaiboku01 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSaiboku01");
        this.enemySaiboku02 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSaiboku02");
        this.enemyVanilla01 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSmallVanilla01");
        this.enemyVanilla02 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSmallVanilla02");
        this.enemySupporterOmiyaMale = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSupporterUrawaMale");
        this.enemySupporterOmiyaFemale = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSupporterUrawaFemale");
        this.enemySupporterUrawaMale = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSupporterUrawaMale");
        this.enemySupporterUrawaFemale = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSupporterUrawaFemale");
        this.enemyJumangoku = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSmallJumangoku");
        this.enemyKobatonFemale = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSmallKobatonFemale");
        this.enemyMalaria01 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSmallMalaria01");
        this.enemyMalaria02 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSmallMalaria02");
        this.enemyHomoWalk = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSmallHomoWalk");
        this.enemyYamada01 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSmallYamada01");
        this.enemyYamada02 = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSmallYamada02");
        this.enemyMoukoneeyoA = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialMoukoneeyoA");
        this.enemyMoukoneeyoB = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialMoukoneeyoB");
        this.enemyMoukoneeyoC = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialMoukoneeyoC");
        this.enemyMoukoneeyoD = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialMoukoneeyoD");
        this.enemySaitamaFly = (GameObject)Resources.Load("Prefabs/Tutorial/EnemyTutorialSaitamaFly");


        SaitamaUtil.RegisterGameObject(this.gameObject);
    }

    // =================================================================
    // ファイル操作のため
    protected void ReadPlayerPosition(string posFile)
    {
        // Resources.Load takes the path without extension, so posFile "Csv/Tutorial01" loads the
        // Resources/Csv/Tutorial01 text asset, the same file that RecordPlayerPosition appends to.
        TextAsset csvFile = Resources.Load(posFile) as TextAsset; // CSVファイルを取得
        StringReader reader = new StringReader(csvFile.text);

        // 末尾まで、順に読み込んでいく
        while (reader.Peek() > -1)
        {
            // Peek returns -1 only at the end of the text, so every line, even an empty one,
            // becomes a row; rows are added after any already present, so reading twice doubles
            // the list.
            string line = reader.ReadLine(); // 一行ずつ読み込む
            // A line such as "1.5,-2.25" becomes the row ["1.5", "-2.25"]; only the first two
            // fields are used later.
            playerPositionList.Add(line.Split(',')); // , 区切りでリストに追加
        }
    }
    /// <summary>
    /// Row i holds the position for stgFrameCount i; ReadPlayerPosition fills it and this class
    /// never clears it.
    /// </summary>
    protected List<string[]> playerPositionList;
    /// <summary>
    /// Puts the player at the row for the current stgFrameCount, parsing with the invariant culture
    /// so "." is the decimal mark whatever the device locale.
    /// </summary>
    protected void MovePlayer()
    {
        // リストのサイズを超えた場合はなにもしない
        if (this.stgFrameCount >= this.playerPositionList.Count) { return; }

        // Example: at stgFrameCount 2 with row 2 = ["0.5","-3"], the player is set to (0.5, -3, 0)
        // and z is forced to 0. A row with fewer than two fields, or one holding text that is not
        // a number, throws here.
        this.playerManager.transform.position = new Vector3(float.Parse(playerPositionList[this.stgFrameCount][0], CultureInfo.InvariantCulture),
                                                            float.Parse(playerPositionList[this.stgFrameCount][1], CultureInfo.InvariantCulture),
                                                            0);
    }
    protected void RecordPlayerPosition(string posFile)
    {
        // Writes x and y as "x,y" with the invariant culture, the same format that
        // ReadPlayerPosition splits and MovePlayer parses.
        var recordPosition = this.playerManager.transform.position.x.ToString(CultureInfo.InvariantCulture) + "," + this.playerManager.transform.position.y.ToString(CultureInfo.InvariantCulture);

        StreamWriter sw;
        FileInfo fi;
        // The path is Application.dataPath/Resources plus posFile plus ".txt", so each call adds
        // one line to the file that Resources.Load(posFile) reads; one call per frame gives one
        // row per frame.
        fi = new FileInfo(Application.dataPath + "/Resources/" + posFile + ".txt");
        // AppendText creates the file if it is missing and otherwise writes at its end; the writer
        // is opened and closed on every call.
        sw = fi.AppendText();
        sw.WriteLine(recordPosition);
        sw.Flush();
        sw.Close();
    }

    // ボム用メソッド
    protected void ShootBomb()
    {
        // ボムSE
        GameManagerSe.soundBomb();
        // ボム演出
        PlayerManager.isBarriered = true;
        // Both barrier fields are static on PlayerManager; frameRemainBarriered is set to 300.
        PlayerManager.frameRemainBarriered = 300;
        // ボム演出
        GameObject backCloudStraightBombClone = Instantiate(playerManagerBombEffect);
        // The effect clone is destroyed 2.5 seconds after creation, apart from the 300-frame
        // barrier. The steps then run in order: count down, clear bullets, damage enemies.
        Destroy(backCloudStraightBombClone.gameObject, 2.5f);

        // 照射中に無敵
        PlayerManager.isBarriered = true;
        PlayerManager.frameRemainBarriered = 300;
        // ボムカウント減少
        DecrementBombCount();
        // 敵攻撃弾削除
        deleteAllEnemyBullet();
        // 敵小にダメージ
        DamageAllEnemy();
    }
    /// <summary>
    /// Counts down remainBomb and swaps icons to the IconBomb02 sprite. The thresholds are
    /// cumulative: from the starting 3, the first bomb (2) changes icon 03, the second (1) changes
    /// 03 and 02, and the third (0) changes all three.
    /// </summary>
    protected void DecrementBombCount()
    {
        // ボム減少
        this.remainBomb--;

        // ステージ中のボムのアイコン情報更新
        if (this.remainBomb <= 2)
        {
            // Each icon is found by name on every call and needs an Image component. Icons already
            // swapped just get the same sprite again, and values below zero fall into all three
            // branches.
            GameObject gO = GameObject.Find("CanvasInformationBomb03");
            Image image = gO.GetComponent<Image>();
            image.sprite = Resources.Load<Sprite>("Images/Canvas/IconBomb02");
        }
        if (this.remainBomb <= 1)
        {
            GameObject gO = GameObject.Find("CanvasInformationBomb02");
            Image image = gO.GetComponent<Image>();
            image.sprite = Resources.Load<Sprite>("Images/Canvas/IconBomb02");
        }
        if (this.remainBomb <= 0)
        {
            GameObject gO = GameObject.Find("CanvasInformationBomb01");
            Image image = gO.GetComponent<Image>();
            image.sprite = Resources.Load<Sprite>("Images/Canvas/IconBomb02");
        }
    }
    protected void deleteAllEnemyBullet()
    {
        // 敵弾をすべて削除する
        GameObject[] gOsBullet = GameObject.FindGameObjectsWithTag("BulletEnemy");
        foreach (GameObject gO in gOsBullet)
        {
            gO.gameObject.SetActive(false);
        }
    }
    protected void DamageAllEnemy()
    {
        // 画面内の敵小にダメージを与える
        GameObject[] gOsEnemySmall = GameObject.FindGameObjectsWithTag("EnemySmall");
        foreach (GameObject gO in gOsEnemySmall)
        {
            // Each object tagged EnemySmall must carry an EnemySmall component; ones outside the
            // camera take no damage, and each inside loses BOMB_DAMAGE (50).
            if (gO.GetComponent<EnemySmall>().CheckCameraInside())
            {
                gO.GetComponent<EnemySmall>().DecreaseEnemyLife(BOMB_DAMAGE);
            }
        }
    }

    // 車を生成：こっちに向かって直進
    protected void GenerateBlueCar01(float posx, float posy, float angle)
    {
        GameObject car = Instantiate(enemyCarBlue01);
        car.transform.localPosition = new Vector3(posx, posy, 0);
        // eulerAngles sets an absolute rotation in degrees about z, so the tutorial's 180 points
        // the car half a turn regardless of the prefab's own rotation.
        car.transform.eulerAngles = new Vector3(0, 0, angle);
        // 0.04f / 1.2f is about 0.0333. The value is set right after Instantiate, so the
        // component's Start sees it, while its Awake, which runs inside Instantiate, does not.
        car.GetComponent<EnemyTutorialCarBlue01>().moveSpeed = 0.04f / 1.2f;
    }
    // 車を生成：弧を描くように回転しながら直進
    protected void GenerateBlueCar02(float posx, float posy, float angle)
    {
        GameObject car = Instantiate(enemyCarBlue02);
        car.transform.parent = BackGroundManager.instance.transform; // こっちに回転して近づくのは、背景が回転するから。
        // The parent is set first, so localPosition places the car relative to the background
        // object; GenerateBlueCar01 and most other helpers use world position with no parent.
        car.transform.localPosition = new Vector3(posx, posy, 0);
        // eulerAngles is world rotation, so the angle stays absolute even though the car is
        // parented.
        car.transform.eulerAngles = new Vector3(0, 0, angle);
        car.GetComponent<EnemyTutorialCarBlue02>().moveSpeed = 0.035f;
    }


    // 歩行者を生成：左にゆっくり移動
    protected void GenerateSaiboku01(float posx, float posy)
    {
        GameObject constructor = Instantiate(enemySaiboku01);
        // No component fields are set; the clone keeps its prefab values apart from position.
        constructor.transform.position = new Vector3(posx, posy, 0);
    }
    // 消防署を生成：左にゆっくり移動
    protected void GenerateSaiboku02(float posx, float posy)
    {
        GameObject fireman = Instantiate(enemySaiboku02);
        fireman.transform.position = new Vector3(posx, posy, 0);
    }

    // サポーターを生成
    protected void GenerateSupporterOmiyaMale(float posx, float posy, string type)
    {
        // Stays null only until a branch assigns it. An unrecognised type returns before the
        // position line, so nothing is spawned. The match is exact and case-sensitive:
        // "omiyaFemale" spawns but "OmiyaFemale" does not.
        GameObject supporter = null;
        if (type == "omiyaMale")
        {
            supporter = Instantiate(enemySupporterOmiyaMale);
        }
        else if (type == "omiyaFemale")
        {
            supporter = Instantiate(enemySupporterOmiyaFemale);
        }
        else if (type == "urawaMale")
        {
            supporter = Instantiate(enemySupporterUrawaMale);
        }
        else if (type == "urawaFemale")
        {
            supporter = Instantiate(enemySupporterUrawaFemale);
        }
        else
        {
            return;
        }
        supporter.transform.position = new Vector3(posx, posy, 0);
    }

    // 敵バニラを生成
    protected void GenerateVanilla01(float posx, float posy)
    {
        GameObject vanilla = Instantiate(enemyVanilla01);
        vanilla.transform.position = new Vector3(posx, posy, 0);
    }
    // 敵バニラを生成
    protected void GenerateVanilla02(float posx, float posy)
    {
        GameObject vanilla = Instantiate(enemyVanilla02);
        vanilla.transform.position = new Vector3(posx, posy, 0);
        // Set before the clone's Start runs, so the 300 is in place from its first update.
        vanilla.GetComponent<EnemyTutorialSmallVanilla02>().frameQuickDestroy01 = 300;
    }

    // 敵キングを生成
    protected void GenerateKing01(float posx, float posy)
    {
        GameObject king = Instantiate(enemyKing01);
        king.transform.position = new Vector3(posx, posy, 0);
    }
    // 敵キングを生成
    protected void GenerateKing02(float posx, float posy)
    {
        GameObject king = Instantiate(enemyKing02);
        king.transform.position = new Vector3(posx, posy, 0);
    }

    // 敵ラインムサシノを生成
    protected void GenerateLineMusashino01(float posx, float posy)
    {
        GameObject lineMusashino = Instantiate(enemyLineMusashino01);
        lineMusashino.transform.position = new Vector3(posx, posy, 0);
    }
    // 敵ラインムサシノを生成
    protected void GenerateLineMusashino02(float posx, float posy)
    {
        GameObject lineMusashino = Instantiate(enemyLineMusashino02);
        lineMusashino.transform.position = new Vector3(posx, posy, 0);
    }

    // ジュマンゴクを生成
    protected void GenerateJumangoku(float posX, float posY)
    {
        GameObject jumangoku = Instantiate(enemyJumangoku);
        jumangoku.transform.position = new Vector3(posX, posY, 0);
    }
    // コバトンを生成
    protected void GenerateKobatonFemale(float posX, float posY, float angle)
    {
        GameObject kobatonFemale = Instantiate(enemyKobatonFemale);
        kobatonFemale.transform.position = new Vector3(posX, posY, 0);
        // moveRotateAngle receives the angle argument unchanged; no unit conversion happens here.
        kobatonFemale.GetComponent<EnemyTutorialSmallKobatonFemale>().moveRotateAngle = angle;

    }

    // 敵マラリアを人型を生成
    protected void GenerateEnemyMararia01(float _posCenterX, float _posCenterY, float _lengthX, float _lengthY, float _posAngleInit, float _posAngleVelocity)
    {
        //敵マラリアを人型を生成
        GameObject enemyMararia01 = Instantiate(enemyMalaria01);
        // 敵マラリアを人型用の引数を設定する
        enemyMararia01.GetComponent<EnemyTutorialSmallMalaria01>().setInitParam(_posCenterX, _posCenterY, _lengthX, _lengthY, _posAngleInit, _posAngleVelocity);
    }
    // 敵マラリアを人型を生成
    protected void GenerateEnemyMararia02(float _posCenterX, float _posCenterY, float _lengthX, float _lengthY, float _posAngleInit, float _posAngleVelocity)
    {
        //敵マラリアを人型を生成
        GameObject enemyMararia02 = Instantiate(enemyMalaria02);
        // 敵マラリアを人型用の引数を設定する
        enemyMararia02.GetComponent<EnemyTutorialSmallMalaria02>().setInitParam(_posCenterX, _posCenterY, _lengthX, _lengthY, _posAngleInit, _posAngleVelocity);


    }
    // 敵ホモウォーク
    protected void GenerateHomoWalk(float posX, float posY, float stopPos)
    {
        GameObject homoWalk = Instantiate(enemyHomoWalk);
        homoWalk.transform.parent = BackGroundManager.instance.transform; // こっちに回転して近づくのは、背景が回転するから。
        // Unlike GenerateBlueCar02, this is a world position, so the spawn point does not depend
        // on where the background currently sits; only later motion follows the parent.
        homoWalk.transform.position = new Vector3(posX, posY, 0);
        // stopPosY takes stopPos directly, read from the EnemyX4SmallHomoWalk component on this
        // prefab.
        homoWalk.GetComponent<EnemyX4SmallHomoWalk>().stopPosY = stopPos;
        // これで軌道も画面に追従するので最適化もできるな！
    }

    protected void GenerateEnemyYamada01(float posx, float posy)
    {
        GameObject yamada = Instantiate(enemyYamada01);
        yamada.transform.position = new Vector3(posx, posy, 0);
    }
    protected void GenerateEnemyYamada02(float posx, float posy)
    {
        GameObject yamada = Instantiate(enemyYamada02);
        yamada.transform.position = new Vector3(posx, posy, 0);
    }

    // むこねぇよを生成
    protected void GenerateMoukoneeyo()
    {
        // 100
        GameObject moukoneeyo100 = Instantiate(enemyMoukoneeyoA);
        moukoneeyo100.transform.parent = BackGroundManager.instance.transform; // こっちに回転して近づくのは、背景が回転するから。
        // The four pieces sit in world space 1.5 apart in x (5.6, 7.1, 8.6, 10.1), with y dropping
        // 0.1 each time (3, 2.9, 2.8, 2.7): a straight row sloping down to the right.
        moukoneeyo100.transform.position = new Vector3(5.6f, 3f, 0);
        // The local rotation of -8.5 degrees about z is relative to the background parent, so the
        // on-screen tilt also includes the background's own rotation.
        moukoneeyo100.transform.localEulerAngles = Vector3.forward * -8.5f;
        // 101
        GameObject moukoneeyo101 = Instantiate(enemyMoukoneeyoB);
        moukoneeyo101.transform.parent = BackGroundManager.instance.transform; // こっちに回転して近づくのは、背景が回転するから。
        moukoneeyo101.transform.position = new Vector3(7.1f, 2.9f, 0);
        moukoneeyo101.transform.localEulerAngles = Vector3.forward * -8.5f;
        // 110
        GameObject moukoneeyo110 = Instantiate(enemyMoukoneeyoC);
        moukoneeyo110.transform.parent = BackGroundManager.instance.transform; // こっちに回転して近づくのは、背景が回転するから。
        moukoneeyo110.transform.position = new Vector3(8.6f, 2.8f, 0);
        moukoneeyo110.transform.localEulerAngles = Vector3.forward * -8.5f;
        // 111
        GameObject moukoneeyo111 = Instantiate(enemyMoukoneeyoD);
        moukoneeyo111.transform.parent = BackGroundManager.instance.transform; // こっちに回転して近づくのは、背景が回転するから。
        moukoneeyo111.transform.position = new Vector3(10.1f, 2.7f, 0);
        moukoneeyo111.transform.localEulerAngles = Vector3.forward * -8.5f;
    }

    protected void GenerateEnemyKecho()
    {
        GameObject enemyKecho = Instantiate(enemyKencho);
    }
    protected void GenerateSaitamaFly()
    {
        GameObject enemySaitamaFly = Instantiate(this.enemySaitamaFly); // 1111
        // Gives the clone a fixed name in place of the default "(Clone)" suffix.
        enemySaitamaFly.name = "EnemySaitamaFly";
    }

    // 動き出しの遅延が入ったスクリプト
    protected void GenerateUkita()
    {
        GameObject ukita = Instantiate(enemyUkita);
        // Called on the fresh clone before its Start has run.
        ukita.GetComponent<EnemyTutorialLargeUkita>().SkipEscapeAnim();
    }

    // メッセージ消す
    protected void GenerateMessageDelete()
    {
        // Clears the shared message object; the timelines call this shortly before writing the
        // next message.
        this.canvasInformationVoiceText.GetComponent<TMPro.TextMeshProUGUI>().text = string.Empty;
    }
    // 最後のメッセージ
    protected void GenerateMessageLast()
    {
        this.canvasInformationVoiceText.GetComponent<TMPro.TextMeshProUGUI>().text = "<color=\"black\">検討を祈る！</color>";
    }
    protected void GoToNextScene()
    {
        // The destination depends on the saved previous scene. StageSelect leads on to StageBattle
        // and Title returns to Title; any other value writes nothing and stays in this scene.
        string scenePrev = SaveDataManager.saveData.scenePrev;
        if (scenePrev == "StageSelect")
        {
            // Save data is updated and written before LoadScene, so the next scene finds
            // TutorialPlay recorded as its previous scene.
            SaveDataManager.saveData.scenePrev = "TutorialPlay";
            SaveDataManager.saveData.sceneCur  = "StageBattle";
            SaveDataManager.WriteSaveData();
            SceneManager.LoadScene("StageBattle");
        }
        else if (scenePrev == "Title")
        {
            SaveDataManager.saveData.scenePrev = "TutorialPlay";
            SaveDataManager.saveData.sceneCur  = "Title";
            SaveDataManager.WriteSaveData();
            SceneManager.LoadScene("Title");
        }
    }
}
