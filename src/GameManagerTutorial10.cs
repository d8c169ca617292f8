/*
 * Tutorial stage 10. It replays a recorded player path from a CSV resource, sends three 600-frame
 * waves of blue cars, and shows five timed messages, then a closing message and a scene change.
 * Start sets the subtitle and loads the path. Each StgFixedUpdate call then compares the inherited
 * stgFrameCount with fixed frame numbers, so every event is tied to an exact frame.
 */
using UnityEngine;
using TMPro;

public class GameManagerTutorial10 : GameManagerTutorial
{

    //////////////////////////////////////////////////////////////
    // CSV関係の定数 /////////////////////////////////////////////   
    //////////////////////////////////////////////////////////////
    private const string CSV_PLAYER_POS = "Csv/Tutorial10";

    //////////////////////////////////////////////////////////////
    // 表示テキスト                                                  
    ////////////////////////////////////////////////////////////// 
    private const string TUTORIAL_TILE_SUB = "(10) 撃ち返し";

    //------------------------------------------------------------
    // Use this for initialization
    //------------------------------------------------------------
    protected void Start()
    {
        base.Start();

        // サブタイトルを設定する  
        GameObject.Find("CanvasTutorialTitleSub").GetComponent<TextMeshProUGUI>().text
            = TUTORIAL_TILE_SUB;

        // PLAYING is hard-set, so the check below always passes. Setting RECORDING instead skips
        // the read, and StgFixedUpdate then passes the same path to RecordPlayerPosition.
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

        // Wave 1, frames 0 to 599: a car every 30 frames from x -4, alternating y 2.5 on multiples
        // of 60 and y 1.5 thirty frames later, 20 cars in all. Wave 2 starts from x 4 with 165 in
        // place of 15. Wave 3 repeats wave 1.
        if (stgFrameCount >= 0 && stgFrameCount < 600 && (stgFrameCount % 60) == 0)
        {
            GenerateBlueCar02(-4f, 2.5f, 15);
        }

        if (stgFrameCount >= 0 && stgFrameCount < 600 && (stgFrameCount % 60) == 30)
        {
            GenerateBlueCar02(-4f, 1.5f, 15);
        }

        if (stgFrameCount >= 600 && stgFrameCount < 1200 && (stgFrameCount % 60) == 0)
        {
            GenerateBlueCar02(4f, 2.5f, 165);
        }

        if (stgFrameCount >= 600 && stgFrameCount < 1200 && (stgFrameCount % 60) == 30)
        {
            GenerateBlueCar02(4f, 1.5f, 165);
        }

        if (stgFrameCount >= 1200 && stgFrameCount < 1800 && (stgFrameCount % 60) == 0)
        {
            GenerateBlueCar02(-4f, 2.5f, 15);
        }

        if (stgFrameCount >= 1200 && stgFrameCount < 1800 && (stgFrameCount % 60) == 30)
        {
            GenerateBlueCar02(-4f, 1.5f, 15);
        }

        // Each message appears at one frame and is cleared 260 frames later. The next appears 30
        // frames after that: 10, 270, 300, 570 and so on.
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
            GenerateMessageLast();
        }

        // The closing message shown at 1500 gets 200 frames before the scene changes.
        if (stgFrameCount == 1700)
        {
            GoToNextScene();
        }

    } // StgFixedUpdate()

    /// <summary>
    /// Each message method overwrites the inherited voice text. The &lt;color&gt; tags are
    /// TextMeshPro rich text.
    /// </summary>
    private void GenerateMessage01()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "2周目は<color=\"red\">「撃ち返し」</color>と呼ばれる弾が発生する";
    }

    private void GenerateMessage02()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "<color=\"red\">「撃ち返し」</color>は敵を倒した時の爆風から発生";
    }

    private void GenerateMessage03()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "敵を倒すタイミングを調整して、避けやすい<color=\"red\">「撃ち返し」</color>を発生させるのがコツだ";
    }

    private void GenerateMessage04()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "右下の<color=\"red\">「AutoShot」</color>をOFFにすれば";
    }

    private void GenerateMessage05()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "スマホから指を話している間は弾が出なくなるぞ";
    }

}
