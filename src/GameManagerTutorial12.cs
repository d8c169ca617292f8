/*
 * Tutorial stage 12, the review stage. It replays the recorded player path from its CSV resource,
 * spawns an Ukita enemy at frame 1, and shows six tips on a 300-frame rhythm. The tips appear at
 * 10, 300, 600 and so on, and each is cleared 30 frames before the next. ShootBomb runs at frame
 * 1600 while the sixth tip is on screen. The closing message follows at 1800 and the scene changes
 * at 2100.
 */
using UnityEngine;
using TMPro;

public class GameManagerTutorial12 : GameManagerTutorial
{

    //////////////////////////////////////////////////////////////
    // CSV関係の定数 /////////////////////////////////////////////   
    //////////////////////////////////////////////////////////////
    private const string CSV_PLAYER_POS = "Csv/Tutorial12";

    //////////////////////////////////////////////////////////////
    // 表示テキスト                                                  
    ////////////////////////////////////////////////////////////// 
    private const string TUTORIAL_TILE_SUB = "(12) 総復習";

    //------------------------------------------------------------
    // Use this for initialization
    //------------------------------------------------------------
    protected void Start()
    {
        base.Start();

        // サブタイトルを設定する  
        GameObject.Find("CanvasTutorialTitleSub").GetComponent<TextMeshProUGUI>().text
            = TUTORIAL_TILE_SUB;

        // PLAYING is set just above, so the read below always runs. Setting RECORDING would skip
        // it and route the path to RecordPlayerPosition each frame.
        playerMove = PLAYER_MOVE.PLAYING;
        PlayerManager.modeStage = PlayerManager.MODE_STAGE.TUTORIAL_PLAY;

        if (playerMove == PLAYER_MOVE.PLAYING)
        {
            ReadPlayerPosition(CSV_PLAYER_POS);
        }

    } // Start()

    //------------------------------------------------------------
    // 毎フレーム
    //------------------------------------------------------------
    public override void StgFixedUpdate()
    {
        //--------------------------------------------------------
        // プレイヤーの位置を読み込んで自機を動かす
        //--------------------------------------------------------
        if (playerMove == PLAYER_MOVE.RECORDING)
        {
            // 録画中
            RecordPlayerPosition(CSV_PLAYER_POS);
        }

        if (playerMove == PLAYER_MOVE.PLAYING)
        {
            // 再生中
            MovePlayer();
        }

        if (stgFrameCount == 1)
        {
            // The Ukita enemy appears before the first tip at frame 10.
            GenerateUkita();
        }        

        if (stgFrameCount == 10)
        {
            GenerateMessage01();
        }

        if (stgFrameCount == 270)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 300)
        {
            GenerateMessage02();
        }

        if (stgFrameCount == 570)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 600)
        {
            GenerateMessage03();
        }

        if (stgFrameCount == 870)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 900)
        {
            GenerateMessage04();
        }

        if (stgFrameCount == 1170)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 1200)
        {
            GenerateMessage05();
        }

        if (stgFrameCount == 1470)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 1500)
        {
            GenerateMessage06();
        }

        // This call sits between the sixth tip at 1500 and its removal at 1770, so the bomb goes
        // off while that tip is visible.
        if (stgFrameCount == 1600)
        {
            ShootBomb();
        }

        if (stgFrameCount == 1770)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 1800)
        {
            GenerateMessageLast();
        }

        if (stgFrameCount == 2100)
        {
            // The closing message gets 300 frames before the scene changes.
            GoToNextScene();
        }

    } // StgFixedUpdate()

    /// <summary>
    /// Each message method writes its tip to the inherited voice text. The red &lt;color&gt; tags
    /// are TextMeshPro rich text.
    /// </summary>
    private void GenerateMessage01()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "いよいよ総復習だ！";
    }

    private void GenerateMessage02()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "シューティングは視覚以外にも情報はある。";
    }

    private void GenerateMessage03()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "<color=\"red\">「背景音」</color>や<color=\"red\">「リズム」</color>で避けるのも有効なテクニックだ";
    }

    private void GenerateMessage04()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "当たり判定を過信せず、<color=\"red\">「隙間の大きい道」</color>を探そう";
    }

    private void GenerateMessage05()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "<color=\"red\">「難しい弾が来た」</color>と思ったらボムを撃つ";
    }

    private void GenerateMessage06()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "<color=\"red\">「危ない」</color>と思った時は 手遅れな事が多い";
    }

}
