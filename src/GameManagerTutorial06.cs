/*
 * Runs tutorial scene 6 from the shared tutorial base. Two repeating waves of
 * GenerateEnemyMararia01, then GenerateEnemyMararia02, run on a 240-frame cycle, with a gap
 * between 1700 and 1800. Over them, GenerateKirikaeshi places InformationKirikaeshi prefabs at set
 * frames, and five messages rotate through canvasInformationVoiceText. The last GenerateKirikaeshi
 * call keeps its instance in informationHand. The run ends with GoToNextScene at 2600.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GameManagerTutorial06 : GameManagerTutorial
{
    const string CSV_PLAYER_POS = "Csv/Tutorial06";
    const string TUTORIAL_TILE_SUB = "(6) 切り返し";

    /// <summary>
    /// Calls base.Start first. PLAYING is set right before the check, so the recorded CSV positions
    /// are always loaded.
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
    /// On each call, playback comes first, then the two wave blocks, then the exact-frame hand and
    /// message events.
    /// </summary>
    public override void StgFixedUpdate()
    {
        // プレイヤーの移動記録
        if(this.playerMove == PLAYER_MOVE.RECORDING)
            this.RecordPlayerPosition(CSV_PLAYER_POS);
        

        // プレイヤーの移動タイミング取得
        if(this.playerMove == PLAYER_MOVE.PLAYING)
            this.MovePlayer();

        // 敵弾等の生成
        if (this.stgFrameCount < 1700)
        {
            // Within each 240-frame cycle, groups fire at remainders 5, 65, 125 and 185. For
            // example, count 245 gives 245 % 240 = 5, which is the first group, and the last group
            // before 1700 is at 1685. The remainders differ, so the else-if chain spawns at most
            // one group of three per call.
            if (this.stgFrameCount % 240 == 5)
            {
                // The three calls differ only in the fourth argument (11, 10, 9) and the fifth
                // (330, 360, 390).
                this.GenerateEnemyMararia01(1.0f, 12.0f, 1.0f, 11.0f, 330f, -0.67f);
                this.GenerateEnemyMararia01(1.0f, 12.0f, 1.0f, 10.0f, 360f, -0.67f);
                this.GenerateEnemyMararia01(1.0f, 12.0f, 1.0f, 9.0f, 390f, -0.67f);
            }
            else if (this.stgFrameCount % 240 == 65)
            {
                // Alternating groups switch to fifth arguments 210, 180, 150 and a sixth argument
                // of +0.67 instead of -0.67.
                this.GenerateEnemyMararia01(-0.5f, 12.0f, 1.0f, 11.0f, 210f, 0.67f);
                this.GenerateEnemyMararia01(-0.5f, 12.0f, 1.0f, 10.0f, 180f, 0.67f);
                this.GenerateEnemyMararia01(-0.5f, 12.0f, 1.0f, 9.0f, 150f, 0.67f);
            }
            else if (this.stgFrameCount % 240 == 125)
            {
                this.GenerateEnemyMararia01(0.5f, 12.0f, 1.0f, 11.0f, 330f, -0.67f);
                this.GenerateEnemyMararia01(0.5f, 12.0f, 1.0f, 10.0f, 360f, -0.67f);
                this.GenerateEnemyMararia01(0.5f, 12.0f, 1.0f, 9.0f, 390f, -0.67f);
            }
            else if (this.stgFrameCount % 240 == 185)
            {
                this.GenerateEnemyMararia01(-1.0f, 12.0f, 1.0f, 11.0f, 210f, 0.67f);
                this.GenerateEnemyMararia01(-1.0f, 12.0f, 1.0f, 10.0f, 180f, 0.67f);
                this.GenerateEnemyMararia01(-1.0f, 12.0f, 1.0f, 9.0f, 150f, 0.67f);
            }
        }

        // The test is strictly greater than 1800, so the counts from 1700 to 1800 spawn nothing.
        // The first GenerateEnemyMararia02 group comes at 1805, since 1805 % 240 = 125, then the
        // cycle repeats as above.
        if (this.stgFrameCount > 1800)
        {
            if (this.stgFrameCount % 240 == 5)
            {
                this.GenerateEnemyMararia02(1.0f, 12.0f, 1.0f, 11.0f, 330f, -0.67f);
                this.GenerateEnemyMararia02(1.0f, 12.0f, 1.0f, 10.0f, 360f, -0.67f);
                this.GenerateEnemyMararia02(1.0f, 12.0f, 1.0f, 9.0f, 390f, -0.67f);
            }
            else if (this.stgFrameCount % 240 == 65)
            {
                this.GenerateEnemyMararia02(-0.5f, 12.0f, 1.0f, 11.0f, 210f, 0.67f);
                this.GenerateEnemyMararia02(-0.5f, 12.0f, 1.0f, 10.0f, 180f, 0.67f);
                this.GenerateEnemyMararia02(-0.5f, 12.0f, 1.0f, 9.0f, 150f, 0.67f);
            }
            else if (this.stgFrameCount % 240 == 125)
            {
                this.GenerateEnemyMararia02(0.5f, 12.0f, 1.0f, 11.0f, 330f, -0.67f);
                this.GenerateEnemyMararia02(0.5f, 12.0f, 1.0f, 10.0f, 360f, -0.67f);
                this.GenerateEnemyMararia02(0.5f, 12.0f, 1.0f, 9.0f, 390f, -0.67f);
            }
            else if (this.stgFrameCount % 240 == 185)
            {
                this.GenerateEnemyMararia02(-1.0f, 12.0f, 1.0f, 11.0f, 210f, 0.67f);
                this.GenerateEnemyMararia02(-1.0f, 12.0f, 1.0f, 10.0f, 180f, 0.67f);
                this.GenerateEnemyMararia02(-1.0f, 12.0f, 1.0f, 9.0f, 150f, 0.67f);
            }
        }

        // 吹き出しの生成
        if(this.stgFrameCount == 10)
            this.GenerateMessage01();

        // 吹き出しの整形
        if (this.stgFrameCount == 450)
            this.GenerateMessageDelete();

        // 吹き出しの生成
        if (this.stgFrameCount == 480)
            this.GenerateMessage02();

        // 手の生成
        if (this.stgFrameCount == 720)
            this.GenerateKirikaeshi(1.5f, -2.0f, 0f);

        // 吹き出しの整形
        if (this.stgFrameCount == 930)
            this.GenerateMessageDelete();

        // 吹き出しの生成
        if (this.stgFrameCount == 960)
            this.GenerateMessage03();

        // 手の生成
        if (this.stgFrameCount == 1230)
            this.GenerateKirikaeshi(-1.8f, -2.3f, 180f);

        // 吹き出しの整形
        if (this.stgFrameCount == 1410)
            this.GenerateMessageDelete();

        // 吹き出しの生成
        if (this.stgFrameCount == 1440)
            this.GenerateMessage04();

        // 手の生成
        if (this.stgFrameCount == 1650)
            this.GenerateKirikaeshi(1.5f, -2f, 0f);

        // messageを削除
        if (this.stgFrameCount == 1900)
            this.GenerateMessageDelete();

        // messageの生成
        if (this.stgFrameCount == 1920)
            this.GenerateMessage05();

        // 手の生成
        if (this.stgFrameCount == 2060)
            this.GenerateKirikaeshi(-1.5f, -2.0f, 180f);

        // 手の生成
        if (this.stgFrameCount == 2280)
            this.GenerateKirikaeshi(1.5f, -1.0f, 0f);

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

    // Kirikaeshi Informationの表示
    private void GenerateKirikaeshi(float posX, float posY, float rotateY)
    {
        Debug.Log("generated");
        // The prefab is loaded and instantiated on every call, and the cast relies on it being a
        // GameObject. informationHand is simply reassigned, so only the newest instance stays
        // referenced; this method does not destroy earlier ones.
        informationHand = (GameObject)Instantiate(Resources.Load("Prefabs/Tutorial/InformationKirikaeshi"));
        informationHand.transform.position = new Vector3(posX, posY, 0);
        // The rotation is set only about Y. The calls here pass 0 for positive x and 180 for
        // negative x, for example x = -1.8 with 180.
        informationHand.transform.eulerAngles = new Vector3(0, rotateY, 0);
        Debug.Log(informationHand);
    }

    // Message01を生成
	void GenerateMessage01()
    {
    	// The whole line is wrapped in black with no highlight.
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "自機を狙う弾は基本的に横に動けば当たらない" + "</color>";
    }

    // Message02を生成
	void GenerateMessage02()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "だが横に動き続ければ、画面端に追い詰められてしまう。" + "</color>";
    }

    // Message03を生成
	void GenerateMessage03()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "画面端に追い詰められる前に素早く<color=\"red\">「<color=\"red\">ノの字</color>」を動くようにしよう" + "</color>";
    }

    // Message04を生成
	void GenerateMessage04()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "素早く「ノの字」で動く事で大きな弾の隙間が出来るぞ。" + "</color>";
    }

    // Message05を生成
	void GenerateMessage05()
    {
    	canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text =
            "<color=\"black\">" + "この動きをく<color=\"red\">「<color=\"red\">切り返し</color>」と呼ぶ。弾数が多い2周目でも通用するテクニック" + "</color>";
    }

}
