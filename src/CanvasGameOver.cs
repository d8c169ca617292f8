/*
 * Runs a game-over screen that counts down and then offers a paid continue or a return to the
 * title. StartCountDown activates the canvas and lets FixedUpdate run. FixedUpdate initialises on
 * its first tick, then pulses the selected button and steps a countdown image. When the countdown
 * runs out, it loads the Title scene. TapButton takes a button only after two taps on it: the
 * first tap highlights it, and the second tap acts on it. Countdown state sits in static fields,
 * reached through the instance that Start registers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class CanvasGameOver : MonoBehaviour
{

    //変数宣言
    public static GameObject instance = null;
    public GameObject canvasGameOverCountDown = null;
    public GameObject canvasGameOverMessage = null;
    public GameObject canvasGameOverYes = null;
    public GameObject canvasGameOverNo = null;
    public GameObject canvasGameOverLock = null;
    public GameObject canvasGameOverCredit = null;
    /// <summary>
    /// Static so the static Start/StopCountDown methods can set it; while false, FixedUpdate does
    /// nothing.
    /// </summary>
    static bool isStartCountDown = false;
    /// <summary>
    /// Counts FixedUpdate ticks since StartCountDown. At 0 it triggers FixedUpdateInit, and the
    /// countdown digit, blink and timeout are all derived from it.
    /// </summary>
    static int frameCount = 0;
    /// <summary>
    /// Phase of the selected button's pulse. TapButton sets it to 30, and FixedUpdateMakimono
    /// increments it before use.
    /// </summary>
    static int counterScale = 0;
    const int COOUNT_DOWN_SEC = 2;
    /// <summary>
    /// One countdown digit lasts 120 ticks.
    /// </summary>
    const int COOUNT_DOWN_FRAME = 60 * COOUNT_DOWN_SEC;
    /// <summary>
    /// NULL means no button is highlighted, so the next tap on either button only selects it.
    /// </summary>
    private SELECTED_BUTTON selectedButton;
    private enum SELECTED_BUTTON { NULL, YES, NO };

    //アタッチ時に動く処理
    void Start()
    {
        //インスタンス登録
        instance = this.gameObject;

        //キャンパスの表示を消す
        CanvasHidden();
    }

    //物理制御
    void FixedUpdate()
    {

        //カウントダウン開始
        if (!isStartCountDown) { return; }

        //初期化
        if (frameCount == 0) { FixedUpdateInit(); }

        //マキモノ
        FixedUpdateMakimono();

        //カウントダウン処理
        FixedUpdateCountDownEffect();

        //カウント加算
        frameCount++;
    }

    //カウントダウン開始(静的)
    public static void StartCountDown()
    {
        //初期化
        frameCount = 0;
        isStartCountDown = true;
        // Start must have registered instance already. Reactivating the hidden canvas lets its
        // FixedUpdate run again.
        instance.SetActive(true);
    }

    //カウントダウン終了(静的)
    public static void StopCountDown()
    {
        //初期化
        frameCount = 0;
        // Only halts the ticks; the canvas keeps whatever visibility it has.
        isStartCountDown = false;
    }



    //ボタンが押された
    public void TapButton(string buttonName)
    {

        switch (buttonName)
        {
            //「はい」がタップされた
            case "Yes":

                //クレジット不足
                int creditCurrent = SaveDataManager.saveData.credit;
                // With no credit, a Yes tap is ignored completely and is not even highlighted.
                if (creditCurrent <= 0) { return; }

                // A second tap on an already highlighted Yes confirms the continue.
                if (selectedButton == SELECTED_BUTTON.YES)
                {
                    //再コンティニューできる
                    ResetMakimonoColorSize();
                    selectedButton = SELECTED_BUTTON.NULL;

                    //データ操作
                    SaveDataManager.saveData.countContinue += 1;
                    SaveDataManager.saveData.credit -= 1;

                    //最後のステージ以外ではスコアを1つ進める
                    if (SaveDataManager.saveData.scoreCurrent % 10 != 9)
                    {
                        // The score advances unless its last digit is 9, so 23 becomes 24 while 29
                        // stays 29.
                        SaveDataManager.saveData.scoreCurrent += 1;
                    }

                    //イベントを再判定する
                    SaitamaUtilSaveDataManage.UpdateSaveDataStageContinue();

                    //ゲームシーン再開
                    GameManager.RestartPlayer();

                    //カウントダウンを止める
                    isStartCountDown = false;

                    //キャンバスを非表示
                    CanvasHidden();

                }
                else
                {
                    //マキモノの色とスケールをリセット
                    ResetMakimonoColorSize();
                    // The first tap only highlights Yes. A following tap on No moves the
                    // selection, because ResetMakimonoColorSize has restored both sprites.
                    selectedButton = SELECTED_BUTTON.YES;

                    //赤で表示
                    canvasGameOverYes.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");

                    //カウンターを初期化
                    counterScale = 30;

                }

                break;

            //「いいえ」がタップされた
            case "No":

                if (selectedButton == SELECTED_BUTTON.NO)
                {
                    //マキモノの色とスケールをリセット
                    ResetMakimonoColorSize();
                    // Unlike Yes, No needs no credit and leaves the save data untouched.
                    selectedButton = SELECTED_BUTTON.NULL;

                    //タイトルシーンへ
                    SceneManager.LoadScene("Title");

                    //データ操作はしない
                    return;

                }
                else
                {
                    //マキモノの色とスケールをリセット
                    ResetMakimonoColorSize();
                    selectedButton = SELECTED_BUTTON.NO;

                    //赤で表示
                    canvasGameOverNo.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");

                    //カウンターを初期化
                    counterScale = 30;

                }

                break;


        }
    }



    //最初に行う処理
    private void FixedUpdateInit()
    {
        //画像読み込み
        canvasGameOverCountDown.GetComponent<Image>().sprite
    = Resources.Load<Sprite>("Images/CountDown/CountDown09");

        //選ばれたボタンを初期化
        selectedButton = SELECTED_BUTTON.NULL;

        //クレジット表示
        int creditCurrent = SaveDataManager.saveData.credit;
        // The credit text is set once, at countdown start.
        canvasGameOverCredit.GetComponent<TextMeshProUGUI>().text = "CREDIT : " + creditCurrent;

        // The lock object stays shown only while credit is 0 or less.
        if (creditCurrent >= 1)
        {
            //コンティニューボタンをアクティブにする
            canvasGameOverLock.gameObject.SetActive(false);
        }
        else
        {
            //コンティニューボタンをロックする
            canvasGameOverLock.gameObject.SetActive(true);
        }



    }

    //マキモノの処理
    private void FixedUpdateMakimono()
    {

        //マキモノを滑らかに動かす
        counterScale++;

        switch (selectedButton)
        {
            //「Yes」は大きさの変更のみ
            case SELECTED_BUTTON.YES:
                // counterScale 30 gives cos(π) = -1 and scale 1.00, while 60 gives cos(2π) = 1 and
                // scale 1.10. The pulse repeats every 60 ticks.
                canvasGameOverYes.transform.localScale
                    = Vector3.one * (1.05f + Mathf.Cos(counterScale * Mathf.PI / 30) * 0.05f);

                break;

            //「No」も大きさの変更のみ
            case SELECTED_BUTTON.NO:
                canvasGameOverNo.transform.localScale
                    = Vector3.one * (1.05f + Mathf.Cos(counterScale * Mathf.PI / 30) * 0.05f);

                break;
        }


    }

    //カウントダウンの処理
    private void FixedUpdateCountDownEffect()
    {

        //20秒経過で終了
        if (frameCount == 2 * 60 * 10)
        {
            // 1200 ticks is 10 digits of 120 ticks each, so the screen shows 09 down to 00 before
            // leaving.
            SceneManager.LoadScene("Title");
            return;
        }

        //COOUNT_DOWN_SECごとに処理をする
        int counter = 0;
        // The remainder is kept in counter so that the blink below can use it.
        if ((counter = frameCount % COOUNT_DOWN_FRAME) == 0)
        {
            //カウント音を鳴らす
            GameManagerSe.soundCountDown();
            //画像切り替え
            string num = (9 - (frameCount / COOUNT_DOWN_FRAME)).ToString("00");
            // Example: frameCount 0 loads "09", 240 loads "07" and 1080 loads "00".
            canvasGameOverCountDown.GetComponent<Image>().sprite
                = Resources.Load<Sprite>("Images/CountDown/CountDown" + num);
        }

        //点滅の演出
        if(counter <=  1 * 12) {
            // 大きさを変える
            canvasGameOverCountDown.GetComponent<Image>().transform.localScale =
            Vector3.one * (0.8f + ((float)counter / 60));
            // アルファを変える
            canvasGameOverCountDown.GetComponent<Image>().color =
            new Color(1.0f, 1.0f, 1.0f, (float)counter / 60*5 );
        }
    }

    //キャンパスを非表示
    private void CanvasHidden()
    {
        // Deactivating the canvas object also stops its FixedUpdate calls.
        instance.SetActive(false);
    }

    //マキモノの色とスケールをリセットするプロシージャ
    private void ResetMakimonoColorSize()
    {

        //スプライト差し替え
        canvasGameOverYes.GetComponent<Image>().sprite
            = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        // Green is the unselected look, so both buttons lose any red highlight.
        canvasGameOverNo.GetComponent<Image>().sprite
            = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");

        //大きさを元に戻す
        canvasGameOverYes.transform.localScale = Vector3.one;
        // Returns both buttons to their resting size, clearing any partial pulse.
        canvasGameOverNo.transform.localScale = Vector3.one;


    }



}
