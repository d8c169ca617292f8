/*
 * Runs tutorial scene 9 from the shared tutorial base. One GenerateEnemyKecho spawn at frame 1
 * starts the scene, and the rest of StgFixedUpdate only swaps explanation text. Five messages
 * appear every 300 frames, each cleared 30 frames before the next. Message 5 is held 300 frames,
 * the closing message follows at 1600, and GoToNextScene runs at 1800.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GameManagerTutorial09 : GameManagerTutorial
{
    const string CSV_PLAYER_POS = "Csv/Tutorial09";
    const string TUTORIAL_TILE_SUB = "(9) ステージボス稼ぎ";

    /// <summary>
    /// Calls base.Start first, then always loads the recorded positions, because PLAYING is
    /// assigned just before the check.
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
    /// Playback runs before the events on every call. Each event fires only when stgFrameCount
    /// equals its value exactly, so the single Kecho spawn depends on the count passing 1.
    /// </summary>
    public override void StgFixedUpdate()
    {
        // プレイヤーの移動記録
        if(this.playerMove == PLAYER_MOVE.RECORDING)
            this.RecordPlayerPosition(CSV_PLAYER_POS);
        

        // プレイヤーの移動タイミング取得
        if(this.playerMove == PLAYER_MOVE.PLAYING)
            this.MovePlayer();

        // Kechoの生成
        if (this.stgFrameCount == 1)
            GenerateEnemyKecho();

        // message1を生成
        if (this.stgFrameCount == 10)
            GenerateMessage01();

        // message1を削除
        if (this.stgFrameCount == 270)
            this.GenerateMessageDelete();

        // message2を生成
        if (this.stgFrameCount == 300)
            GenerateMessage02();

        // message2を削除
        if (this.stgFrameCount == 570)
            this.GenerateMessageDelete();

        // message3の生成
        if (this.stgFrameCount == 600)
            this.GenerateMessage03();

        // message3を削除
        if (this.stgFrameCount == 870)
            this.GenerateMessageDelete();

        // message4の生成
        if (this.stgFrameCount == 900)
            this.GenerateMessage04();

        // message4を削除
        if (this.stgFrameCount == 1170)
            this.GenerateMessageDelete();

        // message5の生成
        if (this.stgFrameCount == 1200)
            this.GenerateMessage05();

        // message5を削除
        if (this.stgFrameCount == 1500)
            this.GenerateMessageDelete();

        // Lastmessageの生成
        if (this.stgFrameCount == 1600)
            GenerateMessageLast();

        // チュートリアルの終了
        if (this.stgFrameCount == 1800)
            this.GoToNextScene();
    }

    // message01を生成
    void GenerateMessage01()
    {
        // Only the effect names sit in red spans; the rest keeps the component's own colour.
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "ボス戦は、弾を当てた位置によって<color=\"red\">「黄色いエフェクト」</color>と<color=\"red\">「白いエフェクト」</color>が発生するする";
    }

    // message02を生成
    void GenerateMessage02()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"red\">「黄色いエフェクト」</color>は有効なダメージを与えた時に発生し";
    }

    // message03を生成
    void GenerateMessage03()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"red\">「白いエフェクト」</color>はノーダメージの時に発生する";
    }

    // message04を生成
    void GenerateMessage04()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "わざと端に撃ち込み、<color=\"red\">「白いエフェクト」</color>を発生させるようにすればコインを稼げるぞ";
    }

    // message05を生成
    void GenerateMessage05()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "突然現れる青いコアは接近して撃ち込むと<color=\"red\">「サイタマボーナス」</color>獲得だ";
    }
}
