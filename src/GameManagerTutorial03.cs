/*
 * Runs tutorial scene 3 as a frame-scripted sequence on top of GameManagerTutorial. Start sets the
 * sub-title, switches the player to playback and loads the recorded positions. Each StgFixedUpdate
 * call then replays one player step and fires whatever spawn or message is keyed to the current
 * stgFrameCount. All messages write into the shared canvasInformationVoiceText, so each one
 * replaces the last, and GenerateMessageDelete runs 20 to 30 frames before the next message. The
 * sequence ends with GoToNextScene at frame 2600.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GameManagerTutorial03 : GameManagerTutorial
{
    /// <summary>
    /// The same path serves loading in PLAYING mode and RecordPlayerPosition in RECORDING mode.
    /// </summary>
    const string CSV_PLAYER_POS = "Csv/Tutorial03";
    const string TUTORIAL_TILE_SUB = "(3) 奇数弾と偶数弾";

    /// <summary>
    /// base.Start runs first, so the playerMove assigned here replaces whatever the base start-up
    /// leaves. The scene must contain an object named CanvasTutorialTitleSub with a
    /// TextMeshProUGUI, or the chained Find and GetComponent call throws. PLAYING is assigned just
    /// before the check, so positions are always loaded here; assigning RECORDING instead skips the
    /// load and makes StgFixedUpdate record.
    /// </summary>
    protected void Start()
    {
        base.Start();

        // Tutorial Title Subの変更
        GameObject.Find("CanvasTutorialTitleSub").GetComponent<TextMeshProUGUI>().text = TUTORIAL_TILE_SUB;

        // 自機移動モードの設定
        this.playerMove = PLAYER_MOVE.PLAYING;

        // PlayerManagerのmodeStage変更
        PlayerManager.modeStage = PlayerManager.MODE_STAGE.TUTORIAL_PLAY;

        // 自機位置情報の読み込み
        if(this.playerMove == PLAYER_MOVE.PLAYING)
            this.ReadPlayerPosition(CSV_PLAYER_POS);
    }

    /// <summary>
    /// Playback or recording runs first on every call, then each event compares stgFrameCount with
    /// one exact value. An event therefore fires only on the call where the count equals that
    /// value, and a skipped count misses it.
    /// </summary>
    public override void StgFixedUpdate()
    {
        // プレイヤーの移動記録
        if(this.playerMove == PLAYER_MOVE.RECORDING)
            this.RecordPlayerPosition(CSV_PLAYER_POS);

        // プレイヤーの移動タイミング取得
        if(this.playerMove == PLAYER_MOVE.PLAYING)
            this.MovePlayer();

        // 5way弾の生成
        if(this.stgFrameCount == 5)
            this.GenerateSaiboku01(1.5f, 5.6f);

        // message1の生成
        if(this.stgFrameCount == 10)
            this.GenerateMessage01();

        // 2発目の5way弾生成
        if (this.stgFrameCount == 130)
            this.GenerateSaiboku01(0.5f, 5.6f);

        // messageの削除
        if (this.stgFrameCount == 450)
            this.GenerateMessageDelete();

        // message2の生成
        if (this.stgFrameCount == 480)
            this.GenerateMessage02();

        // ３発目の5way弾生成
        if (this.stgFrameCount == 500)
            this.GenerateSaiboku01(2f, 5.6f);

        // 4way弾の生成
        if (this.stgFrameCount == 900)
            this.GenerateSaiboku02(-2f, 5.6f);
        // All three checks match at frame 900, so three GenerateSaiboku02 spawns appear in one
        // call at x = -2, -1 and 0, all at y = 5.6.
        if (this.stgFrameCount == 900)
            this.GenerateSaiboku02(-1f, 5.6f);
        if (this.stgFrameCount == 900)
            this.GenerateSaiboku02(0f, 5.6f);

        // messageの削除
        if (this.stgFrameCount == 930)
            this.GenerateMessageDelete();

        // message3の生成
        if (this.stgFrameCount == 960)
            this.GenerateMessage03();

        // Musashinoの生成
        if (this.stgFrameCount == 1300)
            this.GenerateLineMusashino02(-6.1f, 2.5f);

        // messageの削除
        if (this.stgFrameCount == 1410)
            this.GenerateMessageDelete();

        // message04の生成
        if (this.stgFrameCount == 1440)
            this.GenerateMessage04();

        // messageの削除
        if (this.stgFrameCount == 1900)
            this.GenerateMessageDelete();

        // message05の生成
        if (this.stgFrameCount == 1920)
            this.GenerateMessage05();

        // messageの削除
        if (this.stgFrameCount == 2370)
            this.GenerateMessageDelete();

        // Lastmessageの生成
        if (this.stgFrameCount == 2400)
            this.GenerateMessageLast();

        // すべての演出終了後

        // チュートリアルの終了
        if (this.stgFrameCount == 2600)
            this.GoToNextScene();
    }

    // Message01を生成
    void GenerateMessage01()
    {
        // The outer black tag colours the whole line, and the inner red span closes back to black,
        // so only the quoted term shows red.
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "5way, 7wayなどの奇数発同時に飛んでくる弾は「<color=\"red\">奇数弾</color>」と呼ばれる" + "</color>";
    }

    // Message02を生成
    void GenerateMessage02()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "奇数弾は中央の１発が自機を狙うので、<color=\"red\">少しだけ動けば</color>弾を見なくても避けられる" + "</color>";
    }

    // Message03を生成
    void GenerateMessage03()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "逆に4way, 6wayなどの<color=\"red\">偶数弾</color>は<color=\"red\">動かなければ</color>当たらない" + "</color>";
    }

    // Message04を生成
    void GenerateMessage04()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "変則系としては、自機を狙った一定時間後に発射される弾" + "</color>";
    }

    // Message05を生成
    void GenerateMessage05()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "このような場合は下手に動き回ると弾道が乱れて避けづらい弾になるぞ" + "</color>";
    }
}
