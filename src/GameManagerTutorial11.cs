/*
 * Tutorial stage 11. On top of the recorded player replay and the timed messages, it spawns a
 * Vanilla enemy at frame 1 and a Yamada enemy at frame 1000. It reacts to two public static flags.
 * While isQuickVanilla is true before frame 950, waves of three Mararia enemies are added. The
 * first frame isQuickYamada is true, one Saitama flyer spawns, and the private isGenerateSaitama
 * latch keeps it to one. This class never sets either public flag to true.
 */
using UnityEngine;
using TMPro;

public class GameManagerTutorial11 : GameManagerTutorial
{

    //////////////////////////////////////////////////////////////
    // CSV関係の定数 /////////////////////////////////////////////   
    //////////////////////////////////////////////////////////////
    private const string CSV_PLAYER_POS = "Csv/Tutorial11";

    //////////////////////////////////////////////////////////////
    // 早回し用変数 //////////////////////////////////////////////
    //////////////////////////////////////////////////////////////  
    public static bool isQuickVanilla = false;
    /// <summary>
    /// Public and static so code outside this class can raise them. StgFixedUpdate reads both on
    /// every call.
    /// </summary>
    public static bool isQuickYamada;

    //////////////////////////////////////////////////////////////
    // 表示テキスト                                                  
    ////////////////////////////////////////////////////////////// 
    private const string TUTORIAL_TILE_SUB = "(11) 早回し";

    //////////////////////////////////////////////////////////////
    // さいたま生成用変数
    ////////////////////////////////////////////////////////////// 
    private static bool isGenerateSaitama;

    //------------------------------------------------------------
    // Use this for initialization
    //------------------------------------------------------------
    protected void Start()
    {
        base.Start();

        // サブタイトルを設定する  
        GameObject.Find("CanvasTutorialTitleSub").GetComponent<TextMeshProUGUI>().text
            = TUTORIAL_TILE_SUB;

        // ステージの状態の初期化
        isQuickVanilla = false;
        isQuickYamada = false;
        // Static fields keep their values across scene loads. Clearing them here keeps a previous
        // run's flags from spawning extra waves or the Saitama flyer at once.
        isGenerateSaitama = false;

        // プレーヤーの初期化  
        playerMove = PLAYER_MOVE.PLAYING;
        PlayerManager.modeStage = PlayerManager.MODE_STAGE.TUTORIAL_PLAY;

        if (playerMove == PLAYER_MOVE.PLAYING)
        {
            // PLAYING is hard-set just above, so this read always happens. With RECORDING,
            // StgFixedUpdate would pass the same path to RecordPlayerPosition instead.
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
            GenerateVanilla02(0.9f, 1.6f);
        }

        // The flag is checked each call, so waves run only while it stays true. If it is true from
        // the start, waves come at frames 5, 65, 125, 185, 245 and so on up to 905: 16 waves, 48
        // enemies.
        if (isQuickVanilla && stgFrameCount < 950)
        {
            if (stgFrameCount % 240 == 5)
            {
                // All three spawns in a wave share x, 12.0, 1.0 and the last argument, and differ
                // in the fourth (11, 10, 9) and fifth. Positive-x waves use 330, 360 and 390 with
                // -0.67. Negative-x waves use 210, 180 and 150 with 0.67, which mirrors them about
                // 270.
                GenerateEnemyMararia01(1.0f, 12.0f, 1.0f, 11.0f, 330, -0.67f);
                GenerateEnemyMararia01(1.0f, 12.0f, 1.0f, 10.0f, 360, -0.67f);
                GenerateEnemyMararia01(1.0f, 12.0f, 1.0f, 9.0f, 390, -0.67f);
            }
            else if (stgFrameCount % 240 == 65)
            {
                GenerateEnemyMararia01(-0.5f, 12.0f, 1.0f, 11.0f, 210, 0.67f);
                GenerateEnemyMararia01(-0.5f, 12.0f, 1.0f, 10.0f, 180, 0.67f);
                GenerateEnemyMararia01(-0.5f, 12.0f, 1.0f, 9.0f, 150, 0.67f);
            }
            else if (stgFrameCount % 240 == 125)
            {
                GenerateEnemyMararia01(0.5f, 12.0f, 1.0f, 11.0f, 330, -0.67f);
                GenerateEnemyMararia01(0.5f, 12.0f, 1.0f, 10.0f, 360, -0.67f);
                GenerateEnemyMararia01(0.5f, 12.0f, 1.0f, 9.0f, 390, -0.67f);
            }
            else if (stgFrameCount % 240 == 185)
            {
                GenerateEnemyMararia01(-1.0f, 12.0f, 1.0f, 11.0f, 210, 0.67f);
                GenerateEnemyMararia01(-1.0f, 12.0f, 1.0f, 10.0f, 180, 0.67f);
                GenerateEnemyMararia01(-1.0f, 12.0f, 1.0f, 9.0f, 150, 0.67f);
            }
        }

        if (stgFrameCount == 1000)
        {
            // Yamada appears on the same frame as the third message.
            GenerateEnemyYamada02(5.8f, 3.5f);
        }

        // Checked every call, not at a fixed frame. The latch makes the flyer spawn once however
        // long isQuickYamada stays true.
        if (isQuickYamada && isGenerateSaitama == false)
        {
            isGenerateSaitama = true;
            GenerateSaitamaFly();
        }

        // Messages stay up for 460 frames and are cleared 30 frames before the next one (10, 470,
        // 500, 970 and so on). The sixth is cleared after 370 frames.
        if (stgFrameCount == 10)
        {
            GenerateMessage01();
        }

        if (stgFrameCount == 470)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 500)
        {
            GenerateMessage02();
        }

        if (stgFrameCount == 970)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 1000)
        {
            GenerateMessage03();
        }

        if (stgFrameCount == 1470)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 1500)
        {
            GenerateMessage04();
        }

        if (stgFrameCount == 1970)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 2000)
        {
            GenerateMessage05();
        }

        if (stgFrameCount == 2470)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 2500)
        {
            GenerateMessage06();
        }

        if (stgFrameCount == 2870)
        {
            GenerateMessageDelete();
        }

        if (stgFrameCount == 2900)
        {
            GenerateMessageLast();
        }

        if (stgFrameCount == 3150)
        {
            // The closing message from frame 2900 stays 250 frames before the scene changes.
            GoToNextScene();
        }

    } // StgFixedUpdate()

    /// <summary>
    /// Each message method writes to the inherited voice text object.
    /// </summary>
    private void GenerateMessage01()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "特定の敵を素早く倒すと、追加の雑魚敵が登場するぞ";
    }

    private void GenerateMessage02()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "このギミックは<color=\"red\">「早回し」</color>と呼ばれる";
    }

    private void GenerateMessage03()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "早回しに成功した時は<color=\"red\">「埼玉の早回り」</color>と表示される";
    }

    private void GenerateMessage04()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "早回しを積極的に狙ってスコアアップを目指そう！";
    }

    private void GenerateMessage05()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "早回しに成功すると<color=\"red\">「さいたま」</color>が出現する事がある";
    }

    private void GenerateMessage06()
    {
        canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text
            = "<color=\"red\">「さいたま」</color>はショットを当てると大量のコインを放出する";
    }

}
