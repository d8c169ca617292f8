/*
 * Runs tutorial scene 5 from the shared tutorial base, replaying recorded player positions while
 * spawning on exact stgFrameCount values. GenerateJumangoku spawns arrive at a rising rate while
 * messages rotate through canvasInformationVoiceText. A burst of six GenerateKobatonFemale spawns
 * follows from frame 2000 to 2005. The closing message appears at 2400 and GoToNextScene runs at
 * 2600.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GameManagerTutorial05 : GameManagerTutorial
{
    const string CSV_PLAYER_POS = "Csv/Tutorial05";
    const string TUTORIAL_TILE_SUB = "(5) 至近 撃ち込み";

    /// <summary>
    /// base.Start runs first; the playerMove set afterwards is the mode the rest of the scene uses.
    /// With PLAYING assigned right above, the CSV positions are always read.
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
    /// GenerateJumangoku always spawns at y = 10 and fires eleven times: at 5, 300, 600, 900, 1050,
    /// 1200, 1350, 1450, 1550, 1650 and 1750. The gaps shrink from 300 frames to 150 and then 100,
    /// and x alternates sides each time, for example -1.3, 2.5, -2.5, 0.5.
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
            this.GenerateJumangoku(-1.3f, 10f);

        // message1の生成
        if(this.stgFrameCount == 10)
            this.GenerateMessage01();

        //敵＋弾の出現
        if(this.stgFrameCount == 300)
            this.GenerateJumangoku(2.5f, 10f);

        // message01を削除
        if (this.stgFrameCount == 450)
            this.GenerateMessageDelete();

        // message2の生成
        if (this.stgFrameCount == 480)
            this.GenerateMessage02();

        //敵＋弾の出現
        if(this.stgFrameCount == 600)
            this.GenerateJumangoku(-2.5f, 10f);

        //敵＋弾の出現
        if(this.stgFrameCount == 900)
            this.GenerateJumangoku(0.5f, 10f);

        // 吹き出しの整形
        if (this.stgFrameCount == 930)
            this.GenerateMessageDelete();

        // message3の生成
        if (this.stgFrameCount == 960)
            this.GenerateMessage03();

        //敵＋弾の出現
        if(this.stgFrameCount == 1050)
            this.GenerateJumangoku(-1.5f, 10f);

        //敵＋弾の出現
        if(this.stgFrameCount == 1200)
            this.GenerateJumangoku(1.5f, 10f);

        //敵＋弾の出現
        if(this.stgFrameCount == 1350)
            this.GenerateJumangoku(-0.5f, 10f);

        // messageを削除
        if (this.stgFrameCount == 1410)
            this.GenerateMessageDelete();

        // message04の生成
        if (this.stgFrameCount == 1440)
            this.GenerateMessage04();

        //敵＋弾の出現
        if(this.stgFrameCount == 1450)
            this.GenerateJumangoku(0.5f, 10f);

        //敵＋弾の出現
        if(this.stgFrameCount == 1550)
            this.GenerateJumangoku(-1.5f, 10f);

        //敵＋弾の出現
        if(this.stgFrameCount == 1650)
            this.GenerateJumangoku(1.5f, 10f);

        //敵＋弾の出現
        if(this.stgFrameCount == 1750)
            this.GenerateJumangoku(-0.5f, 10f);

        // messageを削除
        if (this.stgFrameCount == 1900)
            this.GenerateMessageDelete();

        // message05の生成
        if (this.stgFrameCount == 1920)
             this.GenerateMessage05();

        // One GenerateKobatonFemale spawn fires per call on the consecutive frames 2000 to 2005.
        // Within this group of three, the first argument steps 2, 3, 4 and the second steps 1,
        // 1.2, 1.4, with the third fixed at 60.
        if(this.stgFrameCount == 2000)
            GenerateKobatonFemale(2f, 1f, 60f);
        if(this.stgFrameCount == 2001)
            GenerateKobatonFemale(3f, 1.2f, 60f);
        if(this.stgFrameCount == 2002)
            GenerateKobatonFemale(4f, 1.4f, 60f);

        // This group mirrors the three above onto negative x with the same second arguments, using
        // 120 in place of 60.
        if(this.stgFrameCount == 2003)
            GenerateKobatonFemale(-2f, 1f, 120f);
        if(this.stgFrameCount == 2004)
            GenerateKobatonFemale(-3f, 1.2f, 120f);
        if(this.stgFrameCount == 2005)
            GenerateKobatonFemale(-4f, 1.4f, 120f);

        // messageを削除
        if (this.stgFrameCount == 2380)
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
    	// The whole line is wrapped in black with no red span.
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "遠距離で撃ち込むのと、接近して撃ち込むのではダメージが大きく異なる" + "</color>";
    }

    // Message02を生成
    void GenerateMessage02()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "「<color=\"red\">出現直後</color>」や「<color=\"red\">攻撃の変わり目など</color>」など敵の攻撃には必ずスキがある" + "</color>";
    }

    // Message03を生成
    void GenerateMessage03()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "スキを見つけて至近距離で撃ち込もう" + "</color>";
    }

    // Message04を生成
    void GenerateMessage04()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "空中の敵は影が見える事が多い。敵配置を暗記しなくても<color=\"red\">影を見れば敵の出現位置を予測</color>できるぞ" + "</color>";
    }

    // Message05を生成
    void GenerateMessage05()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "ステージ1-4以降は至近撃ち込みができる前提の難度になっている。1-3までに至近撃ち込みを会得しよう" + "</color>";
    }

}
