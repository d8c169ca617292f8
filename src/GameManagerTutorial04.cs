/*
 * Runs tutorial scene 4 on the shared tutorial base. One GenerateKing02 spawn at frame 5 supplies
 * the action, and the rest of the schedule only swaps text in canvasInformationVoiceText. Four
 * messages follow, each cleared 30 frames before the next. After the delete at 1900 the box stays
 * empty until the closing message at 2400, and GoToNextScene runs at 2600.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GameManagerTutorial04 : GameManagerTutorial
{
    const string CSV_PLAYER_POS = "Csv/Tutorial04";
    const string TUTORIAL_TILE_SUB = "(4) 自機狙いか固定か";

    /// <summary>
    /// Calls base.Start first, then puts its own title and mode in place. PLAYING is set just
    /// before the check, so CSV_PLAYER_POS is always loaded for playback.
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
    /// Frame 5 is the only spawn. Every later event keyed to stgFrameCount changes only the message
    /// box or ends the scene, and each fires only on an exact count match.
    /// </summary>
    public override void StgFixedUpdate()
    {
        // プレイヤーの移動記録
        if(this.playerMove == PLAYER_MOVE.RECORDING)
            this.RecordPlayerPosition(CSV_PLAYER_POS);

        // プレイヤーの移動タイミング取得
        if(this.playerMove == PLAYER_MOVE.PLAYING)
            this.MovePlayer();

        //敵＋弾の出現
        if(this.stgFrameCount == 5)
            this.GenerateKing02(0f, 12f);

        // 吹き出しの出現
        if(this.stgFrameCount == 10)
            this.GenerateMessage01();

        // message01を削除
        if (this.stgFrameCount == 450)
            this.GenerateMessageDelete();

        // message2の生成
        if (this.stgFrameCount == 480)
            this.GenerateMessage02();

        // messageを削除
        if (this.stgFrameCount == 930)
            this.GenerateMessageDelete();

        // message3の生成
        if (this.stgFrameCount == 960)
            this.GenerateMessage03();

        // messageを削除
        if (this.stgFrameCount == 1410)
            this.GenerateMessageDelete();

        // message04の生成
        if (this.stgFrameCount == 1440)
            this.GenerateMessage04();

        // messageを削除
        if (this.stgFrameCount == 1900)
            this.GenerateMessageDelete();

        // Lastmessageの生成
        if (this.stgFrameCount == 2400)
            this.GenerateMessageLast();

        // チュートリアルの終了
        if (this.stgFrameCount == 2600)
            this.GoToNextScene();
    }

    // Message01を生成
	void GenerateMessage01()
    {
    	// Only the two highlighted phrases sit in red spans inside the black wrapper.
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "敵弾は<color=\"red\">自機を狙う</color>ものと、自機を狙わず<color=\"red\">固定で飛ぶ</color>ものがある" + "</color>";
    }

    // Message02を生成
    void GenerateMessage02()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "赤弾が自機狙いの奇数弾で、青弾が固定の弾になっている" + "</color>";
    }

    // Message03を生成
    void GenerateMessage03()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "弾が速くなっても、基本的な原理は変わらない。" + "</color>";
    }

    // Message04を生成
    void GenerateMessage04()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "何が自機狙いで何が固定かを見極めよう" + "</color>";
    }
}
