/*
 * Runs the pause overlay. Another component pauses the game, sets displayMode and calls
 * CanvasAppear, which activates the parts that mode needs at zero alpha. FixedUpdate then advances
 * the shared counter counterDisplay to fade those parts in and to pulse the selected button. The
 * menu buttons use a two-tap scheme kept in tapButton: the first tap turns a button red, and a
 * second tap of the same button acts. Confirming Restart or ConfigExit switches to COUNTDOWN,
 * which fades the menu out, shows a 3-2-1 ring countdown, then clears FrameManager.isStop and
 * hides the canvas. The static methods reach the Inspector-assigned parts through instance, so
 * Start must run before them.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The static members below are shared by every CanvasGameStop; instance holds whichever component
/// ran Start last.
/// </summary>
public class CanvasGameStop : MonoBehaviour
{
    // ゲームを一時停止したときのメニューキャンバス

    public static CanvasGameStop instance;

    /// <summary>
    /// FixedUpdate and CanvasAppear both switch on this value, and each throws
    /// CaseNotDefineException for a mode it does not handle.
    /// </summary>
    public enum DISPLAY_MODE
    {
        // どの設定で呼ばれているかを判別する
        STOP_APPEAR,                // 一時停止状態の、設定メニューが出る呼出
        EXIT_APPEAR,                // ゲーム終了を促す、設定メニューが出る呼出
        CONFIG_APPEAR,              // 設定メニューをそのまま変更する呼出
        COUNTDOWN,                  // ゲーム再スタートのカウントダウンが開始される呼出
    }
    /// <summary>
    /// Callers set this before CanvasAppear, which reads it to choose the parts to show; a
    /// confirming tap in TapButton moves it to COUNTDOWN.
    /// </summary>
    public static DISPLAY_MODE displayMode;

    /// <summary>
    /// A button runs its action only when this already holds that button's value, so one tap never
    /// acts and different buttons never confirm each other.
    /// </summary>
    public enum TAP_BOTTON
    {
        // 連打防止用 牧のボタンはすでに操作されてるか
        NULL,               // まだ操作されてない
        RESTART,            // Restart を操作済
        RETRY,              // Retry を操作済
        TITLE,              // Title を操作済
        CONFIG_EXIT,        // ConfigExit を操作済
    }
    /// <summary>
    /// This is reset to NULL in Start and at frame 30 of the countdown; CanvasAppear leaves it as
    /// it is.
    /// </summary>
    public static TAP_BOTTON tapButton;

    // キャンバス部品
    public GameObject canvasStopImage;                  // 一時停止画像
    public GameObject canvasStopDescription;            // ゲームを終了することを通知する文
    public GameObject canvasStopRestert;                // ゲームを再開するボタン
    public GameObject canvasStopRetry;                  // ステージをやり直すボタン
    public GameObject canvasStopTitle;                  // タイトルへ戻るボタン
    public GameObject canvasConfigAutoShotImage;        // オートショットの設定画像
    public GameObject canvasConfigAutoShotImageOn;      // オートショットをオンにする
    public GameObject canvasConfigAutoShotImageOff;     // オートショットをオフにする
    public GameObject canvasConfigBombQuickImage;       // ボムクイックの設定画像
    public GameObject canvasConfigBombQuickImageOn;     // ボムクイックをオンにする
    public GameObject canvasConfigBombQuickImageOff;    // ボムクイックをオフにする
    public GameObject canvasConfigBombDoubleImage;      // ボムダブルの設定画像
    public GameObject canvasConfigBombDoubleImageOn;    // ボムダブルをオンにする
    public GameObject canvasConfigBombDoubleImageOff;   // ボムダブルをオフにする
    public GameObject canvasConfigExitImage;            // 設定メニューを閉じるボタン
    public GameObject canvasStopCircleWhite;            // カウントダウンの白丸
    public GameObject canvasStopCircleBlack;            // カウントダウンの黒ゲージ
    /// <summary>
    /// During the countdown its sprite is swapped between Images/StopImage/StopCountDown03, 02 and
    /// 01.
    /// </summary>
    public GameObject canvasStopCircleCountDown;        // カウントダウン数字表示

    // フレーム数カウンター
    private static int counterDisplay;

    /// <summary>
    /// Stores this component as instance and hides the canvas at once, so it stays hidden until
    /// CanvasAppear activates it; no button starts out selected.
    /// </summary>
    private void Start()
    {
        instance = GetComponent<CanvasGameStop>();
        tapButton = TAP_BOTTON.NULL;
        gameObject.SetActive(false);           // はじめは表示しない
    }

    /// <summary>
    /// Runs once per fixed step while the canvas is active and advances counterDisplay, then
    /// dispatches by mode. The three menu modes share the fade-in and the pulse, while COUNTDOWN
    /// follows its own timeline. CanvasAppear and a confirming tap reset the counter to 0 and a
    /// first tap sets it to 30, so the same value means different things in each mode.
    /// </summary>
    private void FixedUpdate()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }

        // The counter is incremented before dispatch, so the first frame after a reset to 0 sees
        // 1.
        counterDisplay++;

        switch (displayMode)
        {
            case DISPLAY_MODE.STOP_APPEAR:
            case DISPLAY_MODE.EXIT_APPEAR:
            case DISPLAY_MODE.CONFIG_APPEAR:
                // キャンバスの出現
                FixedUpdateChangeColorAppear();
                // 牧ボタンの処理
                FixedUpdateMakimono();
                break;

            // COUNTDOWN does its own fading, so the menu fade-in and pulse are not run in this
            // mode.
            case DISPLAY_MODE.COUNTDOWN:
                // カウントダウン処理
                FixedUpdateCountDown();
                break;
            default:
                throw new CaseNotDefineException();
        }
    }

    // ボタンを押したときに呼び出される
    public void TapButton( string button )
    {
        // Button names that match no case do nothing. The four menu buttons need two taps: the
        // first resets all four, marks this one in tapButton and turns it red, and only a second
        // tap of the same name acts. The config On/Off names act at once, recolour their pair so
        // the chosen side is red, and change only the in-memory saveData flag.
        switch( button )
        {
            case "Restart":
                if (tapButton == TAP_BOTTON.RESTART)
                {
                    // 再スタートボタン2回目押下 ->  画面を閉じ、ゲームに戻る
                    ResetAllMakimono();
                    // Starting from 0, the first countdown frame sees 1, which is where
                    // FixedUpdateCountDown turns on the ring parts.
                    counterDisplay = 0;
                    displayMode = DISPLAY_MODE.COUNTDOWN;                    // カウントダウンに移行する
                }
                else
                {
                    // 初回押下 -> ボタンを選択状態にする
                    ResetAllMakimono();

                    tapButton = TAP_BOTTON.RESTART;
                    // A value of 30 puts the pulse in FixedUpdateMakimono at cos(π) = -1, giving a
                    // scale of 1.02 - 0.02 = 1.00, which matches the scale ResetAllMakimono just
                    // set, so the pulse starts without a jump. It also ends any fade-in still
                    // running, because FixedUpdateChangeColorAppear then computes alpha from 31/30
                    // upward.
                    counterDisplay = 30;
                    canvasStopRestert.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");
                }
                break;

            // This follows the same two-tap flow as Restart for the button that closes the config
            // menu, and confirming it also starts the countdown.
            case "ConfigExit":
                if (tapButton == TAP_BOTTON.CONFIG_EXIT)
                {
                    // 設定終了ボタン2回目押下 ->  画面を閉じ、ゲームに戻る
                    ResetAllMakimono();
                    counterDisplay = 0;
                    displayMode = DISPLAY_MODE.COUNTDOWN;                    // カウントダウンに移行する
                }
                else
                {
                    // 初回押下 -> ボタンを選択状態にする
                    ResetAllMakimono();

                    tapButton = TAP_BOTTON.CONFIG_EXIT;
                    counterDisplay = 30;
                    canvasConfigExitImage.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");
                }
                break;

            case "Retry":
                if (tapButton == TAP_BOTTON.RETRY)
                {
                    // ステージ スタータス保存データを再挑戦へ更新
                    switch (SaveDataManager.saveData.typeBattleMode)
                    {
                        // Only STAGE mode saves a retry state and reloads StageBattle through
                        // GameManagerLoadAds; in ARCADE mode the confirming tap does nothing and
                        // tapButton stays RETRY. CanvasAppear shows Retry only in STAGE mode.
                        case SaveData.TYPE_BATTLE_MODE.STAGE:
                            SaitamaUtilSaveDataManage.UpdateSaveDataStageRetry();       // セーブデータ 再挑戦へ更新
                            GameManagerLoadAds.ShowAdLoadScene("StageBattle");          // ラウンドへ戻る
                            break;
                        case SaveData.TYPE_BATTLE_MODE.ARCADE:
                            break;
                    }
                }
                else
                {
                    // 初回押下 -> ボタンを選択状態にする
                    ResetAllMakimono();

                    tapButton = TAP_BOTTON.RETRY;
                    counterDisplay = 30;
                    canvasStopRetry.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");
                }
                break;

            case "Title":
                if (tapButton == TAP_BOTTON.TITLE)
                {
                    // 保存データをタイトルへ戻る状態に更新
                    switch (SaveDataManager.saveData.typeBattleMode)
                    {
                        // Both battle modes save a title-return state and load the Title scene;
                        // they differ only in which save update runs.
                        case SaveData.TYPE_BATTLE_MODE.STAGE:
                            SaitamaUtilSaveDataManage.UpdateSaveDataStageTitle();       // セーブデータ タイトルへ戻るに更新
                            GameManagerLoadAds.ShowAdLoadScene("Title");              // タイトルへ戻る
                            break;
                        case SaveData.TYPE_BATTLE_MODE.ARCADE:
                            SaitamaUtilSaveDataManage.UpdateSaveDataArcadeTitle();      // セーブデータ アーケードタイトルを行きに更新
                            GameManagerLoadAds.ShowAdLoadScene("Title");                // タイトルへ戻る
                            break;
                    }
                }
                else
                {
                    // 初回押下 -> ボタンを選択状態にする
                    ResetAllMakimono();

                    tapButton = TAP_BOTTON.TITLE;
                    counterDisplay = 30;
                    canvasStopTitle.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");
                }
                break;

            case "ConfigAutoShotOn":
                // Red marks the active choice and green the other side, the same rule CanvasAppear
                // and UpdateConfigShotImage use.
                instance.canvasConfigAutoShotImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                instance.canvasConfigAutoShotImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                SaveDataManager.saveData.configAutoShot = true;
                // Auto shot also has a HUD button, so CanvasInformation is refreshed here to keep
                // both canvases in step.
                CanvasInformation.UpdateConfigShotImage();
                GameManagerSe.SoundDecision10();
                break;

            case "ConfigAutoShotOff":
                instance.canvasConfigAutoShotImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                instance.canvasConfigAutoShotImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                SaveDataManager.saveData.configAutoShot = false;
                CanvasInformation.UpdateConfigShotImage();
                GameManagerSe.SoundDecision10();
                break;

            // The bomb options have no HUD counterpart, so only this menu's pair is recoloured.
            case "ConfigBombQuickOn":
                instance.canvasConfigBombQuickImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                instance.canvasConfigBombQuickImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                SaveDataManager.saveData.configBombQuick = true;
                GameManagerSe.SoundDecision10();
                break;

            case "ConfigBombQuickOff":
                instance.canvasConfigBombQuickImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                instance.canvasConfigBombQuickImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                SaveDataManager.saveData.configBombQuick = false;
                GameManagerSe.SoundDecision10();
                break;

            case "ConfigBombDoubleOn":
                instance.canvasConfigBombDoubleImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                instance.canvasConfigBombDoubleImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                SaveDataManager.saveData.configBombDouble = true;
                GameManagerSe.SoundDecision10();
                break;

            case "ConfigBombDoubleOff":
                instance.canvasConfigBombDoubleImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                instance.canvasConfigBombDoubleImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                SaveDataManager.saveData.configBombDouble = false;
                GameManagerSe.SoundDecision10();
                break;
        }
    }

    /// <summary>
    /// Returns the four two-tap buttons to their unselected look, a green sprite at scale 1, which
    /// undoes both the red highlight and any pulse scale. TapButton calls it before marking a new
    /// button, so at most one stays red.
    /// </summary>
    private void ResetAllMakimono()
    {
        canvasStopRestert.transform.localScale = Vector3.one;
        canvasStopRestert.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        canvasStopRetry.transform.localScale = Vector3.one;
        canvasStopRetry.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        canvasStopTitle.transform.localScale = Vector3.one;
        canvasStopTitle.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        canvasConfigExitImage.transform.localScale = Vector3.one;
        canvasConfigExitImage.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
    }


    /// <summary>
    /// Fades the visible menu parts in with alpha = counterDisplay / 30; for example, a counter of
    /// 15 gives 0.5. Frame 30 itself is skipped, and later frames give 31/30 and up, so the parts
    /// stay fully shown. Retry, Title and the description are faded only in EXIT_APPEAR, while the
    /// config parts are always written whether active or not.
    /// </summary>
    private void FixedUpdateChangeColorAppear()
    {
        // キャンバスが出現中の色変更処理

        // 出現演出が終わっていれば終了
        if( counterDisplay == 30)
        {
            return;
        }

        float alpha = counterDisplay / 30f;

        canvasStopImage.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
        canvasStopRestert.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );

        if( displayMode == DISPLAY_MODE.EXIT_APPEAR )
        {
            // The description is a TextMeshPro text, not an Image, and it keeps its pale yellow
            // tint while it fades.
            canvasStopDescription.GetComponent<TextMeshProUGUI>().color = new Color( 1f, 1f, 0.75f, alpha );
            canvasStopRetry.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
            canvasStopTitle.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
        }

        canvasConfigAutoShotImage.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
        canvasConfigAutoShotImageOn.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
        canvasConfigAutoShotImageOff.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
        canvasConfigBombQuickImage.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
        canvasConfigBombQuickImageOn.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
        canvasConfigBombQuickImageOff.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
        canvasConfigBombDoubleImage.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
        canvasConfigBombDoubleImageOn.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
        canvasConfigBombDoubleImageOff.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
        canvasConfigExitImage.GetComponent<Image>().color = new Color( 1f, 1f, 1f, alpha );
    }

    /// <summary>
    /// Pulses only the button marked in tapButton, using scale = 1.02 +
    /// 0.02·cos(counterDisplay·π/30), which swings between 1.00 and 1.04 over 60 frames. For
    /// example, a counter of 30 gives 1.00 and 60 gives 1.04. Nothing changes while tapButton is
    /// NULL.
    /// </summary>
    private void FixedUpdateMakimono()
    {
        // 選択中のボタンを拡大縮小させる処理

        switch( tapButton )
        {
            case TAP_BOTTON.RESTART:
                canvasStopRestert.transform.localScale = Vector3.one * (1.02f + Mathf.Cos( counterDisplay * Mathf.PI / 30f ) * 0.02f);
                break;
            case TAP_BOTTON.RETRY:
                canvasStopRetry.transform.localScale = Vector3.one * (1.02f + Mathf.Cos( counterDisplay * Mathf.PI / 30f ) * 0.02f);
                break;
            case TAP_BOTTON.TITLE:
                canvasStopTitle.transform.localScale = Vector3.one * (1.02f + Mathf.Cos( counterDisplay * Mathf.PI / 30f ) * 0.02f);
                break;
            case TAP_BOTTON.CONFIG_EXIT:
                canvasConfigExitImage.transform.localScale = Vector3.one * (1.02f + Mathf.Cos( counterDisplay * Mathf.PI / 30f ) * 0.02f);
                break;
        }
    }

    /// <summary>
    /// Follows a 210-frame timeline counted from the reset to 0 in TapButton. Frames 1 to 30
    /// cross-fade the menu out and the ring in, and frame 30 deactivates the menu parts. From frame
    /// 30, each 60 frames show the next number while the black ring fills. At frame 30 + 3 × 60 =
    /// 210 the game is unpaused and the canvas hides.
    /// </summary>
    private void FixedUpdateCountDown()
    {
        // カウントダウン表示モードの処理

        // カウント 開始 準備
        if ( counterDisplay == 1 )
        {
            // 円のインターバル表示をアクティブに設定
            canvasStopCircleWhite.SetActive( true );
            canvasStopCircleBlack.SetActive( true );
            canvasStopCircleCountDown.SetActive( true );

            // 円のインターバル表示を初期化
            canvasStopCircleBlack.GetComponent<Image>().fillAmount = 0f;
        }

        // 初回のみ設定メニューの非表示
        if( counterDisplay == 30 )
        {
            // These parts are deactivated once the fade has brought them to zero alpha, so they no
            // longer take taps during the countdown. Clearing tapButton means the next
            // CanvasAppear starts with no button marked.
            canvasStopImage.SetActive( false );
            canvasStopRestert.SetActive( false );

            // 退出確認メッセージのアクティブ解除
            canvasStopDescription.SetActive( false );
            canvasStopRetry.SetActive( false );
            canvasStopTitle.SetActive( false );

            // 設定変更メッセージのアクティブ解除
            canvasConfigAutoShotImage.SetActive( false );
            canvasConfigAutoShotImageOn.SetActive( false );
            canvasConfigAutoShotImageOff.SetActive( false );
            canvasConfigBombQuickImage.SetActive( false );
            canvasConfigBombQuickImageOn.SetActive( false );
            canvasConfigBombQuickImageOff.SetActive( false );
            canvasConfigBombDoubleImage.SetActive( false );
            canvasConfigBombDoubleImageOn.SetActive( false );
            canvasConfigBombDoubleImageOff.SetActive( false );
            canvasConfigExitImage.SetActive( false );

            // ボタン選択状態初期化
            tapButton = TAP_BOTTON.NULL;
        }

        // ゲーム再開
        if ( counterDisplay >= 30 + 3 * 60 )
        {
            // This check runs before the sprite swap, so at frame 210, where 210 % 60 == 30, no
            // fourth number is loaded.
            FrameManager.isStop = false;                // ゲーム一時停止解除
            gameObject.SetActive( false );              // キャンバスの非表示
            return;
        }

        // キャンバスの更新
        if ( counterDisplay % 60 == 30 )
        {
            // 60フレームごとにカウントダウン画像を切り替える

            // カウントダウン数字の切替時にサウンド
            GameManagerSe.SoundDecision03();

            // Frame 30 gives 3, frame 90 gives 2 and frame 150 gives 1; the "00" format pads the
            // number to two digits, so 3 loads StopCountDown03.
            int countNum = 3 - (counterDisplay - 30) / 60;
            canvasStopCircleCountDown.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/StopImage/StopCountDown" + countNum.ToString("00") );
        }

        if ( counterDisplay <= 30 )
        {
            // In the cross-fade, frame 10 gives the menu parts (30 - 10) / 30 ≈ 0.67 alpha and the
            // ring parts 10 / 30 ≈ 0.33; at frame 30 they reach 0 and 1.
            float carnceAlpha = (30f - counterDisplay) / 30f;
            float newAlpha = counterDisplay / 30f;
            canvasStopImage.GetComponent<Image>().color = new Color( 1f, 1f, 1f, carnceAlpha );     // メニューを暗転してゆく
            canvasStopRestert.GetComponent<Image>().color = new Color( 1f, 1f, 1f, carnceAlpha );   // Retertを暗転してゆく
            canvasStopDescription.GetComponent<TextMeshProUGUI>().color = new Color( 1f, 1f, 0.75f, carnceAlpha );
            canvasStopRetry.GetComponent<Image>().color = new Color( 1f, 1f, 1f, carnceAlpha);
            canvasStopTitle.GetComponent<Image>().color = new Color( 1f, 1f, 1f, carnceAlpha);

            canvasStopCircleWhite.GetComponent<Image>().color = new Color( 1f, 1f, 1f, newAlpha );  // カウントダウン画像
            canvasStopCircleBlack.GetComponent<Image>().color = new Color( 1f, 1f, 1f, newAlpha );  // カウントダウン画像
            canvasStopCircleCountDown.GetComponent<Image>().color = new Color( 1f, 1f, 1f, newAlpha );  // カウントダウン画像
        }
        else
        {
            // 円形
            float fillRaito = ((counterDisplay - 30) % 60f) / 60;
            // The ring fill restarts with each number using ((counter - 30) % 60) / 60. Frame 45
            // gives 0.25, frame 89 gives about 0.98, and frame 90 drops back to 0 as the number
            // changes.
            canvasStopCircleBlack.GetComponent<Image>().fillAmount = fillRaito;
        }
    }

    /// <summary>
    /// Static entry point that reads displayMode, so the caller must set the mode first. It
    /// activates the canvas, restarts counterDisplay at 0 and gives each part it shows zero alpha
    /// so FixedUpdateChangeColorAppear can fade it in. It also resets the count sprite to 03 and
    /// hides the ring left from an earlier countdown. COUNTDOWN, like any mode without a case,
    /// throws CaseNotDefineException.
    /// </summary>
    public static void CanvasAppear()
    {
        // キャンバスの出現

        // キャンバス全体のアクティブ
        instance.gameObject.SetActive( true );

        // パーツのアクティブを有効に
        instance.canvasStopImage.SetActive( true );
        // The stop image and restart button are activated in every mode; CONFIG_APPEAR then
        // deactivates the stop image again.
        instance.canvasStopRestert.SetActive( true );

        // カウントダウン時間表示
        instance.canvasStopCircleCountDown.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/StopImage/StopCountDown03");

        // フレームカウンター初期化
        counterDisplay = 0;

        // 完全透明色
        Color clearColor = new Color( 1f, 1f, 1f, 0f );

        instance.canvasStopImage.GetComponent<Image>().color = clearColor;
        instance.canvasStopRestert.GetComponent<Image>().color = clearColor;

        switch (displayMode)
        {
            case DISPLAY_MODE.EXIT_APPEAR:
                //============================
                //  ゲーム終了確認用キャンバス
                //============================

                // パーツの表示を有効に
                instance.canvasStopDescription.SetActive( true );
                // Retry is offered only in STAGE mode, which matches TapButton, where only STAGE
                // has a retry action.
                if ( SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE )
                {
                    instance.canvasStopRetry.SetActive(true);
                }
                else
                {
                    instance.canvasStopRetry.SetActive(false);
                }
                instance.canvasStopTitle.SetActive( true );

                // 初期化色変更
                instance.canvasStopDescription.GetComponent<TextMeshProUGUI>().color = clearColor;
                instance.canvasStopRetry.GetComponent<Image>().color = clearColor;
                instance.canvasStopTitle.GetComponent<Image>().color = clearColor;

                // 設定変更メッセージのアクティブ解除
                instance.canvasConfigAutoShotImage.SetActive( false );
                instance.canvasConfigBombQuickImage.SetActive( false );
                instance.canvasConfigBombDoubleImage.SetActive( false );
                instance.canvasConfigExitImage.SetActive( false );
                break;

            case DISPLAY_MODE.STOP_APPEAR:
                //============
                //  ゲーム中ステータス表示
                //============

                // 退出確認メッセージのアクティブ解除
                instance.canvasStopDescription.SetActive( false );
                instance.canvasStopRetry.SetActive( false );
                instance.canvasStopTitle.SetActive( false );

                // 設定変更メッセージのアクティブ解除
                instance.canvasConfigAutoShotImage.SetActive( false );
                instance.canvasConfigBombQuickImage.SetActive( false );
                instance.canvasConfigBombDoubleImage.SetActive( false );
                instance.canvasConfigExitImage.SetActive( false );
                break;

            // Config mode keeps the restart button but hides the stop image, and it activates
            // every config part.
            case DISPLAY_MODE.CONFIG_APPEAR:
                //============
                //  ゲーム設定変更メニュー表示
                //============

                // メニュー背景の非表示
                instance.canvasStopImage.SetActive( false );

                // 退出確認メッセージのアクティブ解除
                instance.canvasStopDescription.SetActive( false );
                instance.canvasStopRetry.SetActive( false );
                instance.canvasStopTitle.SetActive( false );

                // 設定変更メッセージのアクティブ化
                instance.canvasConfigAutoShotImage.SetActive( true );
                instance.canvasConfigAutoShotImageOn.SetActive( true );
                instance.canvasConfigAutoShotImageOff.SetActive( true );
                instance.canvasConfigBombQuickImage.SetActive( true );
                instance.canvasConfigBombQuickImageOn.SetActive( true );
                instance.canvasConfigBombQuickImageOff.SetActive( true );
                instance.canvasConfigBombDoubleImage.SetActive( true );
                instance.canvasConfigBombDoubleImageOn.SetActive( true );
                instance.canvasConfigBombDoubleImageOff.SetActive( true );
                instance.canvasConfigExitImage.SetActive( true );

                // 初期化色変更
                instance.canvasConfigAutoShotImage.GetComponent<Image>().color = clearColor;
                instance.canvasConfigAutoShotImageOn.GetComponent<Image>().color = clearColor;
                instance.canvasConfigAutoShotImageOff.GetComponent<Image>().color = clearColor;
                instance.canvasConfigBombQuickImage.GetComponent<Image>().color = clearColor;
                instance.canvasConfigBombQuickImageOn.GetComponent<Image>().color = clearColor;
                instance.canvasConfigBombQuickImageOff.GetComponent<Image>().color = clearColor;
                instance.canvasConfigBombDoubleImage.GetComponent<Image>().color = clearColor;
                instance.canvasConfigBombDoubleImageOn.GetComponent<Image>().color = clearColor;
                instance.canvasConfigBombDoubleImageOff.GetComponent<Image>().color = clearColor;
                instance.canvasConfigExitImage.GetComponent<Image>().color = clearColor;

                // Red marks each saved choice, so the menu opens showing the stored settings.
                if ( SaveDataManager.saveData.configAutoShot )
                {
                    // オートショットをオンにしている
                    instance.canvasConfigAutoShotImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                    instance.canvasConfigAutoShotImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                }
                else
                {
                    instance.canvasConfigAutoShotImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                    instance.canvasConfigAutoShotImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                }

                if ( SaveDataManager.saveData.configBombQuick )
                {
                    // ボムクイックをオンにしている
                    instance.canvasConfigBombQuickImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                    instance.canvasConfigBombQuickImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                }
                else
                {
                    instance.canvasConfigBombQuickImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                    instance.canvasConfigBombQuickImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                }

                if ( SaveDataManager.saveData.configBombDouble )
                {
                    // ボムダブルをオンにしている
                    instance.canvasConfigBombDoubleImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                    instance.canvasConfigBombDoubleImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                }
                else
                {
                    instance.canvasConfigBombDoubleImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
                    instance.canvasConfigBombDoubleImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
                }
                break;

            default:
                throw new CaseNotDefineException();
        }

        // カウントダウンの非アクティブ処理
        instance.canvasStopCircleWhite.SetActive( false );
        instance.canvasStopCircleBlack.SetActive( false );
        instance.canvasStopCircleCountDown.SetActive( false );
    }

    /// <summary>
    /// Resyncs this menu's auto-shot On/Off pair from saveData and is called by CanvasInformation
    /// after its HUD toggle; it needs instance, so Start must have run.
    /// </summary>
    public static void UpdateConfigShotImage()
    {
        // ショット自動ボタンステータスを更新
        if ( SaveDataManager.saveData.configAutoShot )
        {
            // オートショットをオンにしている
            instance.canvasConfigAutoShotImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
            instance.canvasConfigAutoShotImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
        }
        else
        {
            instance.canvasConfigAutoShotImageOn.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
            instance.canvasConfigAutoShotImageOff.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
        }
    }
}
