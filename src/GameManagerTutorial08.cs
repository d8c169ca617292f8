/*
 * Runs tutorial scene 8 from the shared tutorial base. A stream of GenerateBlueCar01 spawns from
 * alternating sides runs between frames 60 and 599. GenerateEnemyYamada01 spawns at 605 and
 * GenerateMoukoneeyo at 1510, each just after the message that introduces it. The closing message
 * comes at 2100 and GoToNextScene at 2350.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GameManagerTutorial08 : GameManagerTutorial
{
    const string CSV_PLAYER_POS = "Csv/Tutorial08";
    const string TUTORIAL_TILE_SUB = "(8) ステージ道中稼ぎ";

    /// <summary>
    /// base.Start runs first. PLAYING is set right before the check, so the CSV positions are
    /// always loaded.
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
    /// Message 3 stays on screen from 600 to 1490, covering the whole GenerateEnemyYamada01 period
    /// before message 4 appears.
    /// </summary>
    public override void StgFixedUpdate()
    {
        // プレイヤーの移動記録
        if(this.playerMove == PLAYER_MOVE.RECORDING)
            this.RecordPlayerPosition(CSV_PLAYER_POS);
        

        // プレイヤーの移動タイミング取得
        if(this.playerMove == PLAYER_MOVE.PLAYING)
            this.MovePlayer();

        // These four checks split the 180-frame cycle into remainders 0, 45, 90 and 135. The
        // window starts at 60, so the remainder-45 slot at frame 45 is excluded. The first car is
        // at 90, then one every 45 frames up to 585, twelve in total. For example, 225 % 180 = 45
        // gives the spawn at x = 4.0, y = 1.0.
        if (this.stgFrameCount >= 60 && this.stgFrameCount < 600 && this.stgFrameCount % 180 == 0)
            GenerateBlueCar01(4.0f, 2.5f, 210.0f);

        if (this.stgFrameCount >= 60 && this.stgFrameCount < 600 && this.stgFrameCount % 180 == 45)
            GenerateBlueCar01(4.0f, 1.0f, 205.0f);

        if (this.stgFrameCount >= 60 && this.stgFrameCount < 600 && this.stgFrameCount % 180 == 90)
            GenerateBlueCar01(-4.0f, 2.5f, -30.0f);

        if (this.stgFrameCount >= 60 && this.stgFrameCount < 600 && this.stgFrameCount % 180 == 135)
            GenerateBlueCar01(-4.0f, 1.0f, -25.0f);

        // message01を生成
        if (this.stgFrameCount == 10)
            GenerateMessage01();

        // message01を生成
        if (this.stgFrameCount == 10)
            GenerateMessage01();

        // message01を削除
        if (this.stgFrameCount == 270)
            this.GenerateMessageDelete();

        // message02を生成
        if (this.stgFrameCount == 300)
            GenerateMessage02();

        // messageを削除
        if (this.stgFrameCount == 570)
            this.GenerateMessageDelete();

        // message03の生成
        if (this.stgFrameCount == 600)
            this.GenerateMessage03();

        // Yamada01の生成
        if (this.stgFrameCount == 605)
            GenerateEnemyYamada01(-6f, 3.5f);

        // messageを削除
        if (this.stgFrameCount == 1490)
            this.GenerateMessageDelete();

        // message04の生成
        if (this.stgFrameCount == 1500)
            this.GenerateMessage04();

        // モウコネーヨの生成
        if (this.stgFrameCount == 1510)
            this.GenerateMoukoneeyo();

        // messageを削除
        if (this.stgFrameCount == 2070)
            this.GenerateMessageDelete();

        // Lastmessageの生成
        if (this.stgFrameCount == 2100)
            this.GenerateMessageLast();

        // チュートリアルの終了
        if (this.stgFrameCount == 2350)
            this.GoToNextScene();
    }

    // Message01を生成
	void GenerateMessage01()
    {
    	// These strings have no black wrapper; only the red spans are coloured by the markup.
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "敵は接近して倒すと、最大で5倍の数のコインを放出する";
    }

    // Message02を生成
    void GenerateMessage02()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "稼ぎたいならば<color=\"red\">なるべく近づいて</color>倒そう";
    }
    // Message03を生成
    void GenerateMessage03()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "一部の敵は撃破と同時に敵弾がコインに変わる";
    }

    // Message04を生成
    void GenerateMessage04()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "わざと敵弾を出させてから倒すと大量のコインを獲得できるぞ";
    }
}
