/*
 * Runs the second tutorial the same way as the first. Start prepares the shared base state, sets
 * the subtitle, selects replay mode and reads the recorded player path from Csv/Tutorial02. Each
 * StgFixedUpdate call replays the position for the current stgFrameCount and then fires the
 * scheduled events. These are six messages with clears between them, scripted enemies at frames 1,
 * 600 and 1800, a closing message at 2880 and the scene change at 3200. No bombs or pointing hands
 * are used.
 */
using UnityEngine;
using TMPro;
using System.IO; // ファイル操作のため
using UnityEngine.UI;

public class GameManagerTutorial02 : GameManagerTutorial
{
    //- 定数
    private const string CSV_PLAYER_POS    = "Csv/Tutorial02";         // 自機の座標リスト
    private const string TUTORIAL_TILE_SUB = "(2) 弾幕の避け方"; // サブタイトル

    public GameManagerTutorial02()
    {
    }

    // 開始時のセットアップ
    protected new void Start()
    {
        // Runs before the list is read, so the player object exists before the first MovePlayer
        // call.
        base.Start();

        GameObject CanvasTutorialTitleSub = GameObject.Find("CanvasTutorialTitleSub");
        CanvasTutorialTitleSub.GetComponent<TMPro.TextMeshProUGUI>().text = TUTORIAL_TILE_SUB;

        // Fixed to PLAYING, so the RECORDING branch in StgFixedUpdate is not reached unless this
        // assignment changes.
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
            // Spawns one frame in, before the first message at frame 10; like every event here, it
            // fires only when stgFrameCount equals the value exactly.
            GenerateVanilla01(0.9f, 1.6f);
        }
        if (this.stgFrameCount == 10)
        {
            GenerateMessage01();
        }
        // -----
        if (this.stgFrameCount == 450)
        {
            GenerateMessageDelete(); // メッセージ消す
        }
        if (this.stgFrameCount == 480)
        {
            GenerateMessage02();
        }
        // -----
        if (this.stgFrameCount == 600)
        {
            // y 12 puts the king well above the other spawn points used here; only its position is
            // set.
            GenerateKing01(0, 12f);
        }
        // -----
        if (this.stgFrameCount == 930)
        {
            GenerateMessageDelete(); // メッセージ消す
        }
        if (this.stgFrameCount == 960)
        {
            GenerateMessage03();
        }
        // -----
        if (this.stgFrameCount == 1410)
        {
            GenerateMessageDelete(); // メッセージ消す
        }
        if (this.stgFrameCount == 1440)
        {
            GenerateMessage04();
        }
        // -----
        if (this.stgFrameCount == 1800)
        {
            // Spawned at x -6.1, left of the other spawns, 100 frames before the message clear at
            // 1900.
            GenerateLineMusashino01(-6.1f, 2.5f);
        }
        // -----
        if (this.stgFrameCount == 1900)
        {
            GenerateMessageDelete(); // メッセージ消す
        }
        if (this.stgFrameCount == 1920)
        {
            // Here the gap between clear and message is 20 frames, not the 30 used elsewhere in
            // this timeline.
            GenerateMessage05();
        }
        // -----
        if (this.stgFrameCount == 2370)
        {
            GenerateMessageDelete(); // メッセージ消す
        }
        if (this.stgFrameCount == 2400)
        {
            GenerateMessage06();
        }
        // -----
        if (this.stgFrameCount == 2850)
        {
            GenerateMessageDelete(); // メッセージ消す
        }
        if (this.stgFrameCount == 2880)
        {
            GenerateMessageLast();
        }

        if (this.stgFrameCount == 3200)
        {
            // Leaves 320 frames after the closing message at 2880.
            GoToNextScene();
        }
    }


    // =================================================================
    // メソッド
    // ------------------------------
    private void GenerateMessage01()
    {
        // Every message writes to the TextMeshPro object the base class found in Start, replacing
        // the whole text.
        string _canvasMessage = "<color=\"black\">このゲームは敵の弾数が多い。でも、コツさえ掴んでしまえば、何とか避けられるようになる。</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }
    private void GenerateMessage02()
    {
        string _canvasMessage = "<color=\"black\">弾が密集している場合は、弾の塊を<color=\"red\">大き1つの弾</color>と把握して大きく避けよう</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }
    private void GenerateMessage03()
    {
        string _canvasMessage = "<color=\"black\">弾が均等にばらまかれている場合は、<color=\"red\">ゆっくり動きながら</color>よく見て避けよう</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }
    private void GenerateMessage04()
    {
        string _canvasMessage = "<color=\"black\">当たり判定は<color=\"red\">ハートの中心</color>のみ。意外とどうにかなるぞ。</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }
    private void GenerateMessage05()
    {
        string _canvasMessage = "<color=\"black\">弾に濃淡がある場合は、余裕がある時に<color=\"red\">全体を見渡して</color>弾が薄い場所を探す。</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }
    private void GenerateMessage06()
    {
        string _canvasMessage = "<color=\"black\">弾の薄い所に行けば生存率があがる。ただし全体を見渡した時に被弾してしまうのは、STGあるあるの1つ</color>";
        this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = _canvasMessage;
    }

}
