/*
 * Runs tutorial scene 7 from the shared tutorial base. Unlike a recording-capable schedule,
 * StgFixedUpdate has no RECORDING branch and only replays loaded positions. Two GenerateBlueCar01
 * spawns open the scene, and five messages rotate through canvasInformationVoiceText until 1200.
 * GenerateSupporterOmiyaMale pairs spawn between 900 and 1199, and a GenerateHomoWalk stream runs
 * between 1200 and 1499. GoToNextScene runs at 1800.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GameManagerTutorial07 : GameManagerTutorial
{
    const string CSV_PLAYER_POS = "Csv/Tutorial07";
    const string TUTORIAL_TILE_SUB = "(7) 封印";

    /// <summary>
    /// base.Start runs before the overrides. The positions are always loaded because PLAYING is set
    /// just above the check.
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
    /// This schedule runs tighter than the others: a message changes roughly every 300 frames and
    /// each is deleted 30 frames before the next.
    /// </summary>
    public override void StgFixedUpdate()
    {
        // プレイヤーの移動タイミング取得
        if(this.playerMove == PLAYER_MOVE.PLAYING)
            this.MovePlayer();

        // 戦車の生成
        if (this.stgFrameCount == 1)
            this.GenerateBlueCar01(4, 0.5f, 180);

        // message01を生成
        if (this.stgFrameCount == 10)
            GenerateMessage01();

        if (this.stgFrameCount == 60)
        {
            // This mirrors the frame-1 spawn, moving x from 4 to -4 and rotation from 180 to 0.
            this.GenerateBlueCar01(-4.0f, 0.5f, 0);
        }

        // message01を削除
        if (this.stgFrameCount == 220)
            this.GenerateMessageDelete();

        // message02の生成
        if (this.stgFrameCount == 250)
            this.GenerateMessage02();

        // messageを削除
        if (this.stgFrameCount == 470)
            this.GenerateMessageDelete();

        // message03の生成
        if (this.stgFrameCount == 500)
            this.GenerateMessage03();

        // messageを削除
        if (this.stgFrameCount == 770)
            this.GenerateMessageDelete();

        // message04の生成
        if (this.stgFrameCount == 800)
            this.GenerateMessage04();

        // messageを削除
        if (this.stgFrameCount == 1070)
            this.GenerateMessageDelete();

        // message05の生成
        if (this.stgFrameCount == 1100)
            this.GenerateMessage05();

        // コスプレの生成
        if (this.stgFrameCount >= 900 && this.stgFrameCount < 1200 && this.stgFrameCount % 30 == 0)
        {
            // The condition matches ten counts, 900, 930 and so on up to 1170, and each adds two
            // spawns at x = -3.5, giving 20 in total.
            this.GenerateSupporterOmiyaMale(-3.5f, 1.2f, "omiyaMale");
            this.GenerateSupporterOmiyaMale(-3.5f, 0.4f, "omiyaFemale");
        }

        // messageを削除
        if (this.stgFrameCount == 1170)
            this.GenerateMessageDelete();

        // Lastmessageの生成
        if (this.stgFrameCount == 1200)
            this.GenerateMessageLast();

        // ホモの生成
        if (this.stgFrameCount >= 1200 && this.stgFrameCount < 1500 && this.stgFrameCount % 40 == 20)
            this.GenerateHomoWalk(1.0f, 5.0f, 2.0f);
        // Together these four checks spawn one GenerateHomoWalk every 10 frames, cycling x by
        // count % 40: 0 gives 2.0, 10 gives 3.5, 20 gives 1.0 and 30 gives 1.5. The first spawn is
        // at 1200 with x = 2.0, and 30 spawns fall in the window up to 1490.
        if (this.stgFrameCount >= 1200 && this.stgFrameCount < 1500 && this.stgFrameCount % 40 == 30)
            this.GenerateHomoWalk(1.5f, 5.0f, 2.0f);
        if (this.stgFrameCount >= 1200 && this.stgFrameCount < 1500 && this.stgFrameCount % 40 == 0)
            this.GenerateHomoWalk(2.0f, 5.0f, 2.0f);
        if (this.stgFrameCount >= 1200 && this.stgFrameCount < 1500 && this.stgFrameCount % 40 == 10)
            this.GenerateHomoWalk(3.5f, 5.0f, 0.0f);

        // チュートリアルの終了
        if (this.stgFrameCount == 1800)
            this.GoToNextScene();
    }

    // Message01を生成
	void GenerateMessage01()
    {
    	// These strings have no black wrapper, so any text outside the red spans keeps the
    	// component's own colour.
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "殆どの地上敵はある程度接近すると 弾を撃たないようになる";
    }

    // Message02を生成
	void GenerateMessage02()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "これは<color=\"red\">「封印」</color>と呼ばれる仕様で";
    }

    // Message03を生成
	void GenerateMessage03()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "至近距離発射による被弾でプレイヤーがストレスを受けないようにする配慮だ";
    }

    // Message04を生成
	void GenerateMessage04()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "この仕様を逆手にとり敵に近づいて弾を撃たれない状態にする事ができる";
    }

    // Message05を生成
	void GenerateMessage05()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "地上敵のラッシュは近づいて倒すと大幅に難度が下がる。 ぜひ封印をマスターしよう。";
    }

}
