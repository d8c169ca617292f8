/*
 * Runs the first tutorial as a fixed script. Start loads the shared state through the base class,
 * sets the subtitle, puts PlayerManager in tutorial-play mode and reads the recorded player path.
 * Each StgFixedUpdate call then replays or records the player position and fires the events
 * scheduled for the current stgFrameCount. These events are messages, pointing hands, scripted
 * enemies and two bombs, and the scene is left at frame 3720. After the first message, each one
 * follows a clear of the text 30 frames earlier.
 */
using UnityEngine;
using TMPro;
using System.IO; // ファイル操作のため
using UnityEngine.UI;

public class GameManagerTutorial01 : GameManagerTutorial
{
    //- 定数
    private const string CSV_PLAYER_POS     = "Csv/Tutorial01";         // 自機の座標リスト
    private const string TUTORIAL_TILE_SUB  = "(1) 自機移動とボム操作"; // サブタイトル

    public GameManagerTutorial01()
    {
    }

    // 開始時のセットアップ
    protected new void Start()
    {
        // base.Start must run first, because it creates the playerManager object that MovePlayer
        // moves and loads the prefabs the timeline spawns.
        base.Start();

        GameObject CanvasTutorialTitleSub = GameObject.Find("CanvasTutorialTitleSub");
        CanvasTutorialTitleSub.GetComponent<TMPro.TextMeshProUGUI>().text = TUTORIAL_TILE_SUB;

        // With RECORDING here instead, the list is not read and each frame appends one line to the
        // CSV file.
        this.playerMove = PLAYER_MOVE.PLAYING;
        PlayerManager.modeStage = PlayerManager.MODE_STAGE.TUTORIAL_PLAY;
        // Updateは毎フレーム実行するので、Startで`自機移動情報`をロードする。
        if (this.playerMove == PLAYER_MOVE.PLAYING)
        { 
            ReadPlayerPosition(CSV_PLAYER_POS); 
        }
    }

    // Update is called once per frame
    public override void StgFixedUpdate()
    {
        // 自機移動情報を記録する
        if (this.playerMove == PLAYER_MOVE.RECORDING)
        {
            RecordPlayerPosition(CSV_PLAYER_POS);
        }
        // 自機移動情報の再生
        if (this.playerMove == PLAYER_MOVE.PLAYING)
        {
            MovePlayer();
        }


        //- 時限ごとの処理
        // -----
        if (this.stgFrameCount == 1)
        {
            // Each event fires only on the call where stgFrameCount equals its number exactly, so
            // the timeline runs once and any skipped count skips that event.
            GenerateBlueCar01(4.0f, 0.5f, 180);
        }
        if (this.stgFrameCount == 10)
        {
            GenerateMessage01(); // メッセージ表示
        }
        if (this.stgFrameCount == 30)
        {
            // GenerateHand stores only the newest hand, so every hand is deleted before the next
            // is made: 30/560, 630/1160, 1230/1760 and 2600/2700.
            GenerateHand(InformationHand.TYPE_HAND.ONE_POINT);
        }
        // -----
        if (this.stgFrameCount == 560)
        {
            DeleteHand();
        }
        if (this.stgFrameCount == 570)
        {
            GenerateMessageDelete(); // メッセージ消す
        }
        if (this.stgFrameCount == 600)
        {
            GenerateMessage02(); // メッセージ表示
        }
        if (this.stgFrameCount == 630)
        {
            GenerateHand(InformationHand.TYPE_HAND.ONE_POINT_BAD);
        }

        // -----
        if (this.stgFrameCount == 1160)
        {
            DeleteHand();
        }
        if (this.stgFrameCount == 1170)
        {
            GenerateMessageDelete(); // メッセージ消す
        }
        if (this.stgFrameCount == 1200)
        {
            GenerateMessage03(); // メッセージ表示
        }
        if (this.stgFrameCount == 1230)
        {
            GenerateHand(InformationHand.TYPE_HAND.ONE_POINT_GOOD);
        }
        // -----
        if (this.stgFrameCount == 1300)
        {
            // Both calls use type "omiyaFemale", spawning two supporters at x -3.5, placed 0.8
            // apart vertically.
            GenerateSupporterOmiyaMale(-3.5f, 1.2f, "omiyaFemale");
            GenerateSupporterOmiyaMale(-3.5f, 0.4f, "omiyaFemale");
        }
        if (this.stgFrameCount == 1760)
        {
            DeleteHand();
        }
        if (this.stgFrameCount == 1770)
        {
            GenerateMessageDelete(); // メッセージ消す
        }
        if (this.stgFrameCount == 1790)
        {
            GenerateBlueCar01(4.0f, 0.5f, 180);
        }
        if (this.stgFrameCount == 1800)
        {
            GenerateMessage04(); // メッセージ表示
        }
        // -----
        if (this.stgFrameCount == 1830)
        {
            GenerateSaiboku01(-0.5f, 5.6f);
        }

        if (this.stgFrameCount == 2000)
        {
            // The scripted bombs at 2000 and 2620 take remainBomb from 3 to 1, so the icons named
            // 03 and 02 change sprite.
            ShootBomb();
        }
        // -----

        if (this.stgFrameCount == 2370)
        {
            GenerateMessageDelete(); // メッセージ消す
        }
        if (this.stgFrameCount == 2400)
        {
            GenerateMessage05(); // メッセージ表示
        }

        if (this.stgFrameCount == 2480)
        {
            GenerateSaiboku01(-1.5f, 5.6f);
        }
        if (this.stgFrameCount == 2560)
        {
            GenerateSaiboku01(0.5f, 5.6f);
        }
        if (this.stgFrameCount == 2600)
        {
            GenerateHand(InformationHand.TYPE_HAND.TWO_POINT);
        }
        if (this.stgFrameCount == 2620)
        {
            ShootBomb();
        }
        if (this.stgFrameCount == 2700)
        {
            DeleteHand();
        }

        // -----
        if (this.stgFrameCount == 2970)
        {
            GenerateMessageDelete(); // メッセージ消す
        }
        if (this.stgFrameCount == 3000)
        {
            GenerateMessage06(); // メッセージ表示
        }

        if (this.stgFrameCount == 3570)
        {
            GenerateMessageDelete();
        }
        if (this.stgFrameCount == 3600)
        {
            GenerateMessageLast();
        }

        if (this.stgFrameCount == 3720)
        {
            // Leaves 120 frames after the closing message; the target depends on the saved
            // previous scene.
            GoToNextScene();
        }
    }


    // =================================================================
    // メソッド
    // ------------------------------
    // メッセージ
    private void GenerateHand(InformationHand.TYPE_HAND typeHand){
        // Loads the hand prefab from Resources on every call and overwrites the previous
        // reference.
        this.informationHand = (GameObject)Instantiate(Resources.Load("Prefabs/Tutorial/InformationHand"));
        this.informationHand.GetComponent<InformationHand>().typeHand = typeHand;
    }
    private void DeleteHand()
    {
        // Only flags the hand and does not destroy it here; called before any GenerateHand, it
        // would find informationHand null.
        this.informationHand.GetComponent<InformationHand>().flagDelete = true;
    }
    private void GenerateMessage01()
    {
        // Each message wraps its text in a black color tag, with nested red tags for emphasis,
        // using TextMeshPro rich text.
        string _canvasMessage = "<color=\"black\">画面の上に指を乗せ\nスワイプで自機を移動させよう</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }
    private void GenerateMessage02()
    {
        string _canvasMessage = "<color=\"black\">自機の上に指を乗せると\n敵弾が見えづらくなってしまう</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }
    private void GenerateMessage03()
    {
        string _canvasMessage = "<color=\"black\"><color=\"red\">自機のやや下</color>に指を乗せる\nのがコツだぞ！</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }
    private void GenerateMessage04()
    {
        string _canvasMessage = "<color=\"black\">強い敵が出てきたらボムを使おう！ボムは弾消しの効果があるので<color=\"red\">緊急回避としても</color>使えるぞ</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }
    private void GenerateMessage05()
    {
        string _canvasMessage = "<color=\"black\">ボムは<color=\"red\">素早く2回タップ</color>\nまたは<color=\"red\">2点タップ</color>で発動だ</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }
    private void GenerateMessage06()
    {
        string _canvasMessage = "<color=\"black\">ボムはミスの都度補充される\nボムを所持した状態のミス（<color=\"red\">抱え落ち</color>）は勿体無い。極力避けよう。</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }

}
