/*
 * Runs the end-of-stage results screen as a timeline driven by a frame counter. CanvasAppear shows
 * the canvas, hides every section and zeroes the shared static counter. FixedUpdate then raises
 * that counter by one per physics step and reveals, at fixed counts, the image, kill counts, misc
 * stats, the score with an animated rank bar, and the rank comment, all read from
 * SaveDataManager.saveData and SaitamaUtilStageResult. In stage mode the three scroll buttons then
 * appear and the chosen one pulses; TapButton needs two taps on the same button, the first to
 * select and the second to save and change scene. In arcade mode a life bonus may be granted and
 * the next scene loads on its own.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// リザルトCanvasのクラス
/// </summary>
public class CanvasResult : MonoBehaviour
{
    /// <mean>自分</mean>
    public static CanvasResult instance;

    /// <mean>画像</mean>
    public GameObject canvasResultImage;

    /// <mean>ステージ情報</mean>
    public GameObject canvasResultMultiple;
    /// <summary>
    /// canvasResultMultiple1 to 5 each hold a TextMeshProUGUI that FixedUpdateDisplayDestroy fills
    /// with the matching countMultiple1 to countMultiple5 from the save data.
    /// </summary>
    public GameObject canvasResultMultiple1;
    public GameObject canvasResultMultiple2;
    public GameObject canvasResultMultiple3;
    public GameObject canvasResultMultiple4;
    public GameObject canvasResultMultiple5;

    /// <mean>その他情報</mean>
    public GameObject canvasResultMisc;
    /// <summary>
    /// Each misc child gets one text in FixedUpdateDisplayMisc: three come from
    /// SaitamaUtilStageResult, then the bomb, miss and continue counts come straight from the save
    /// data.
    /// </summary>
    public GameObject canvasResultMiscStart;
    public GameObject canvasResultMiscSaitamaStage;
    public GameObject canvasResultMiscSaitamaBoss;
    public GameObject canvasResultMiscBomb;
    public GameObject canvasResultMiscMiss;
    public GameObject canvasResultMiscContinue;

    /// <mean>スコア</mean>
    public GameObject canvasResultScore;
    public GameObject canvasResultScoreTotal;
    /// <summary>
    /// Image whose fillAmount FixedUpdateDisplayRankBar grows toward the length returned by
    /// SaitamaUtilStageResult.GetResultFloatRankBar.
    /// </summary>
    public GameObject canvasResutRankBarScore;
    public GameObject canvasResultScoreRankA;
    public GameObject canvasResultScoreRankB;
    public GameObject canvasResultScoreRankC;

    /// <mean>コメントブロック</mean>
    public GameObject canvasResultComment;
    /// <summary>
    /// The stamp gets a sprite loaded from the path GetResultTextRankStampPath returns, and the
    /// text gets the rank comment.
    /// </summary>
    public GameObject canvasResultCommentStamp;
    public GameObject canvasResultCommentText;

    /// <mean>ボタン郡</mean>
    public GameObject canvasResultButton;
    /// <summary>
    /// Each button shows a green scroll sprite until TapButton selects it, when it turns red and
    /// starts pulsing; Start hides Next when the run began at stage 260 or later.
    /// </summary>
    public GameObject canvasResultButtonNext;
    public GameObject canvasResultButtonRetry;
    public GameObject canvasResultButtonTitle;

    /// <mean>ボーナス情報</mean>
    public GameObject canvasResultBonus;
    public GameObject canvasResultBonusText;

    /// <mean>標示フレームカウンタ</mean>
    private static int counterDisplay;

    /// <mean>スコアランクBarの現在量</mean>
    private static float resutlRankBarCurrent;

    /// <mean>リザルトBar量</mean>
    private static float resutlRankBarLength;

    /// <mean>今ステージでボーナスを獲得したかどうか</mean>
    private static bool isGetBonus;

    /// <mean>ボタンの種別</mean>
    private TYPE_BUTTON typeButton = TYPE_BUTTON.NULL;

    // 以下コード
    private void Start()
    {
        // Keeps a static reference so the static CanvasAppear can reach this canvas, which means
        // Start must have run before CanvasAppear is called.
        instance = GetComponent<CanvasResult>();
        // The canvas starts hidden, and Unity does not call FixedUpdate on an inactive object, so
        // the timeline stays still until CanvasAppear activates it.
        gameObject.SetActive(false);

        // 最終ステージから開始していたらNextボタンは非表示にしておく
        if (SaveDataManager.saveData.startStage >= 260)
        {
            canvasResultButtonNext.SetActive(false);
        }
    }

    /// <summary>
    /// CanvasResultの各要素を表示タイミングに応じて表示させる
    /// </summary>
    private void FixedUpdate()
    {
        // While the canvas is hidden, counterDisplay stays at the value CanvasAppear left it.
        if (!gameObject.activeSelf) { return; }

        // 標示タイミングを加算する
        counterDisplay++;

        // 標示タイミングに応じて各表示を非同期に標示させる
        if (counterDisplay == 90) { FixedUpdateDisplayImage(); }
        // Each reveal fires on one exact count, 30 steps apart, and the counter only rises by one
        // per step, so each reveal runs once per appearance.
        if (counterDisplay == 120) { FixedUpdateDisplayDestroy(); }
        if (counterDisplay == 150) { FixedUpdateDisplayMisc(); }
        if (counterDisplay == 180) { FixedUpdateDisplayScore(); }
        // The bar animates on counts 181 to 239, which is 59 steps. The score reveal at 180 has
        // already stored the target length, so the bar never grows before its target is known.
        if (counterDisplay > 180 && counterDisplay < 240) { FixedUpdateDisplayRankBar(); }
        // The comment and stamp arrive at 240, the first count after the bar window closes.
        if (counterDisplay == 240) { FixedUpdateDisplayComment(); }

        // ゲームモードで表示を制御する
        switch (SaveDataManager.saveData.typeBattleMode)
        {
            case SaveData.TYPE_BATTLE_MODE.STAGE:
                {
                    // Buttons appear at 300. Every step after that drives the pulse of the
                    // selected scroll, which changes nothing while typeButton is still NULL.
                    if (counterDisplay == 300) { FixedUpdateDisplayButton(); }
                    if (counterDisplay > 300) { FixedUpdateMakimono(); }
                }
                break;
            case SaveData.TYPE_BATTLE_MODE.ARCADE:
                {
                    // The bonus check at 300 sets isGetBonus, and that flag picks which of the two
                    // exit counts below fires.
                    if (counterDisplay == 300) { FixedUpdateDisplayBonus(); }
                    // Without a bonus the scene changes at 360; with one it waits until 420,
                    // giving the bonus text 60 more steps on screen. The exact equality means
                    // GoNextStageArcade runs only once.
                    if (!isGetBonus && counterDisplay == 360) { GoNextStageArcade(); }
                    if (isGetBonus && counterDisplay == 420) { GoNextStageArcade(); }
                }
                break;
        }
    }

    /// <summary>
    /// CanvasResultの非公開要素をすべて公開する
    /// </summary>
    public static void CanvasAppear()
    {
        // Returns early when already showing, so a second call neither restarts the timeline nor
        // hides sections in the middle of the display.
        if (instance.gameObject.activeSelf) { return; }

        // 全体を公開
        instance.gameObject.SetActive(true);

        // 公開要素を非表示にしておく
        instance.canvasResultImage.SetActive(false);
        // Every section is hidden here because FixedUpdate reveals them one by one at set counts,
        // and that only happens while the canvas itself is active.
        instance.canvasResultMultiple.SetActive(false);
        instance.canvasResultMisc.SetActive(false);
        instance.canvasResultScore.SetActive(false);
        instance.canvasResultComment.SetActive(false);
        instance.canvasResultButton.SetActive(false);
        instance.canvasResultBonus.SetActive(false);

        // 初期化
        counterDisplay = 0;
        // The bar target and fill are cleared so a new result starts empty. The fill only ever
        // grows, so a leftover value larger than the new target would keep the old fill on screen.
        resutlRankBarLength = 0.0f;
        resutlRankBarCurrent = 0.0f;
    }

    /// <summary>
    /// ボタンを押したときの処理
    /// </summary>
    public void TapButton(string button)
    {
        // Two-tap confirmation: tapping a button that is not the current selection only selects
        // it, and tapping the selected one again saves and changes scene. An unrecognised string
        // does nothing.
        switch (button)
        {
            case "Next":
                {
                    // Confirmed Next: the save data update differs by mode, but both modes then
                    // load StageBattle through GameManagerLoadAds.ShowAdLoadScene.
                    if (typeButton == TYPE_BUTTON.NEXT)
                    {
                        switch (SaveDataManager.saveData.typeBattleMode)
                        {
                            case SaveData.TYPE_BATTLE_MODE.STAGE:
                                {
                                    // ステージクリア時のセーブデータの整とん
                                    SaitamaUtilSaveDataManage.UpdateSaveDataNextWhenModeStage();

                                    // ステージ画面に遷移
                                    GameManagerLoadAds.ShowAdLoadScene("StageBattle");
                                }
                                break;
                            case SaveData.TYPE_BATTLE_MODE.ARCADE:
                                {
                                    // ゲーム終了時に呼び出すセーブデータ枠
                                    SaitamaUtilSaveDataManage.UpdateSaveDataNextWhenModeArcade();

                                    // ステージ画面に遷移
                                    GameManagerLoadAds.ShowAdLoadScene("StageBattle");
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Selecting returns every scroll to green at scale 1 and then sets
                        // counterDisplay to 330. At 330 the pulse factor is 1.02 + cos(11π) × 0.02
                        // = 1.00, so the new selection starts pulsing from the same scale it was
                        // just reset to.
                        ResetAllMakimono();
                        counterDisplay = 330;
                        // The red sprite is applied after ResetAllMakimono so that the reset to
                        // green does not overwrite it.
                        canvasResultButtonNext.GetComponent<Image>().sprite = (Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100"));
                        typeButton = TYPE_BUTTON.NEXT;
                    }
                }
                break;

            case "Retry":
                {
                    if (typeButton == TYPE_BUTTON.RETRY)
                    {
                        switch (SaveDataManager.saveData.typeBattleMode)
                        {
                            case SaveData.TYPE_BATTLE_MODE.STAGE:
                                {
                                    // リトライ時のセーブデータの整とん
                                    SaitamaUtilSaveDataManage.UpdateSaveDataStageRetry();

                                    // ステージ画面に遷移
                                    GameManagerLoadAds.ShowAdLoadScene("StageBattle");
                                }
                                break;
                            // In arcade mode a confirmed Retry reloads StageBattle without any
                            // save data call of its own.
                            case SaveData.TYPE_BATTLE_MODE.ARCADE:
                                {
                                    // ステージ画面に遷移
                                    GameManagerLoadAds.ShowAdLoadScene("StageBattle");
                                }
                                break;
                        }
                    }
                    else
                    {
                        // The same selection steps as Next: reset all scrolls, restart the pulse
                        // at 330, and paint this scroll red.
                        ResetAllMakimono();
                        counterDisplay = 330;
                        canvasResultButtonRetry.GetComponent<Image>().sprite = (Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100"));
                        typeButton = TYPE_BUTTON.RETRY;
                    }
                }
                break;

            case "Title":
                {
                    if (typeButton == TYPE_BUTTON.TITLE)
                    {
                        switch (SaveDataManager.saveData.typeBattleMode)
                        {
                            case SaveData.TYPE_BATTLE_MODE.STAGE:
                                {
                                    // タイトルへ戻るときのセーブデータの整とん
                                    SaitamaUtilSaveDataManage.UpdateSaveDataStageTitle();

                                    // タイトル画面に遷移
                                    GameManagerLoadAds.ShowAdLoadScene("Title");
                                }
                                break;
                            // In arcade mode a confirmed Title likewise goes straight to the title
                            // scene, with no save data update here.
                            case SaveData.TYPE_BATTLE_MODE.ARCADE:
                                {
                                    // タイトル画面に遷移
                                    GameManagerLoadAds.ShowAdLoadScene("Title");
                                }
                                break;
                        }
                    }
                    else
                    {
                        ResetAllMakimono();
                        counterDisplay = 330;
                        canvasResultButtonTitle.GetComponent<Image>().sprite = (Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100"));
                        typeButton = TYPE_BUTTON.TITLE;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 画像表示
    /// </summary>
    private void FixedUpdateDisplayImage()
    {
        instance.canvasResultImage.SetActive(true);
        // Every reveal step plays the same result sound through GameManagerSe.SoundResult01.
        GameManagerSe.SoundResult01();
    }

    /// <summary>
    /// 撃破数表示
    /// </summary>
    private void FixedUpdateDisplayDestroy()
    {
        // 活性化
        canvasResultMultiple.SetActive(true);

        // テキスト流し込み
        canvasResultMultiple1.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.countMultiple1.ToString();
        canvasResultMultiple2.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.countMultiple2.ToString();
        canvasResultMultiple3.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.countMultiple3.ToString();
        canvasResultMultiple4.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.countMultiple4.ToString();
        canvasResultMultiple5.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.countMultiple5.ToString();

        // SE再生
        GameManagerSe.SoundResult01();
    }

    /// <summary>
    /// その他情報表示
    /// </summary>
    private void FixedUpdateDisplayMisc()
    {
        // 有効化
        canvasResultMisc.SetActive(true);

        // 表示するステージ情報を種別ごとにオーバーライドする
        SaitamaUtilStageResult.SetStageSpecificParam();

        // テキスト流し込み
        canvasResultMiscStart.GetComponent<TextMeshProUGUI>().text = SaitamaUtilStageResult.GetResultTextStart();
        // These getters are read after SetStageSpecificParam, whose per-stage override they depend
        // on.
        canvasResultMiscSaitamaStage.GetComponent<TextMeshProUGUI>().text = SaitamaUtilStageResult.GetResultTextSaitamaStage();
        canvasResultMiscSaitamaBoss.GetComponent<TextMeshProUGUI>().text = SaitamaUtilStageResult.GetResultTextSaitamaBoss();
        canvasResultMiscBomb.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.countBomb.ToString();
        canvasResultMiscMiss.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.countMiss.ToString();
        canvasResultMiscContinue.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.countContinue.ToString();

        // SE再生
        GameManagerSe.SoundResult01();
    }

    /// <summary>
    /// スコア表示
    /// </summary>
    private void FixedUpdateDisplayScore()
    {
        // 有効化
        canvasResultScore.SetActive(true);

        // テキスト流し込み
        canvasResultScoreTotal.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.scoreCurrent.ToString("#,0");
        canvasResultScoreRankA.GetComponent<TextMeshProUGUI>().text = SaitamaUtilStageResult.GetResultTextRankA();
        canvasResultScoreRankB.GetComponent<TextMeshProUGUI>().text = SaitamaUtilStageResult.GetResultTextRankB();
        canvasResultScoreRankC.GetComponent<TextMeshProUGUI>().text = SaitamaUtilStageResult.GetResultTextRankC();
        // Stores the target for FixedUpdateDisplayRankBar, which starts on the next step. The
        // total above uses the "#,0" format, so 1234567 shows as 1,234,567 with the current
        // culture's group separator.
        resutlRankBarLength = SaitamaUtilStageResult.GetResultFloatRankBar();

        // SE再生
        GameManagerSe.SoundResult01();
    }

    /// <summary>
    /// ランクBar標示
    /// </summary>
    private void FixedUpdateDisplayRankBar()
    {
        // Bar表示
        if (resutlRankBarCurrent < resutlRankBarLength) { resutlRankBarCurrent += 0.02f; }
        // The fill grows by 0.02 per step while below the target and is written every step. For
        // example, a target of 0.5 takes about 25 steps, and the last step can pass the target by
        // up to 0.02. A target of 1 needs 50 steps, so any target up to 1 is reached inside the
        // 59-step window.
        canvasResutRankBarScore.GetComponent<Image>().fillAmount = resutlRankBarCurrent;
    }

    /// <summary>
    /// コメント標示
    /// </summary>
    private void FixedUpdateDisplayComment()
    {
        // コメント表示
        canvasResultComment.SetActive(true);

        // コメント反映
        canvasResultCommentStamp.GetComponent<Image>().sprite = Resources.Load<Sprite>(SaitamaUtilStageResult.GetResultTextRankStampPath());
        canvasResultCommentText.GetComponent<TextMeshProUGUI>().text = SaitamaUtilStageResult.GetResultTextRankComment();

        // SE再生
        GameManagerSe.SoundResult01();
    }

    /// <summary>
    /// ボタン表示
    /// </summary>
    private void FixedUpdateDisplayButton()
    {
        canvasResultButton.SetActive(true);
        GameManagerSe.SoundResult01();
    }

    /// <summary>
    /// 巻物演出
    /// </summary>
    private void FixedUpdateMakimono()
    {
        // 選択されている巻物を拡大縮小させる
        switch (typeButton)
        {
            case TYPE_BUTTON.NEXT:
                // The scale is 1.02 + 0.02 × cos(counterDisplay × π / 30), so it swings between
                // 1.00 and 1.04 with a period of 60 steps. For example, at 345 cos(11.5π) = 0
                // gives 1.02.
                canvasResultButtonNext.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterDisplay * Mathf.PI / 30.0f) * 0.02f);
                break;
            case TYPE_BUTTON.RETRY:
                canvasResultButtonRetry.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterDisplay * Mathf.PI / 30.0f) * 0.02f);
                break;
            case TYPE_BUTTON.TITLE:
                canvasResultButtonTitle.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterDisplay * Mathf.PI / 30.0f) * 0.02f);
                break;
        }
    }

    /// <summary>
    /// ノーミスボーナスかノーボムボーナスを獲得したときに、
    /// 表示させる。
    /// </summary>
    private void FixedUpdateDisplayBonus()
    {
        string bonusText;
        // A run with no misses wins over a run with no bombs: when both counts are zero, only the
        // No Miss text is used.
        if (SaveDataManager.saveData.countMiss == 0)
        {
            bonusText = "No Miss Bonus\n";
        }
        else if (SaveDataManager.saveData.countBomb == 0)
        {
            bonusText = "No Bomb Bonus\n";
        }
        else
        {
            // With no bonus, the bonus panel stays hidden and FixedUpdate leaves at count 360
            // instead of 420.
            isGetBonus = false;
            return;
        }
        // ボーナスのテキストを標示
        canvasResultBonus.SetActive(true);
        int current = SaveDataManager.saveData.playerLife;
        // The target life is capped at 5, so a life of 3 shows "3 => 4" and a life of 5 shows "5
        // => 5". The text is built from playerLife before IncreaseLifeCount runs, so current holds
        // the old value.
        int goal = Mathf.Min(current + 1, 5);
        bonusText += "Excended Life " + current + " => " + goal;
        canvasResultBonusText.GetComponent<TextMeshProUGUI>().text = bonusText;

        // ボーナスをセーブデータに仕込む
        isGetBonus = true;
        // This runs only on count 300, so the life increase happens once per result.
        GameManager.IncreaseLifeCount();

        // SE再生
        GameManagerSe.SoundResult01();
    }

    /// <summary>
    /// Buttonの絵柄をすべてリセットする
    /// </summary>
    void ResetAllMakimono()
    {
        // Returns every scroll to green at unit scale, which clears any pulse left on the
        // previously selected one.
        canvasResultButtonNext.transform.localScale = Vector3.one;
        canvasResultButtonNext.GetComponent<Image>().sprite = (Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100"));

        canvasResultButtonRetry.transform.localScale = Vector3.one;
        canvasResultButtonRetry.GetComponent<Image>().sprite = (Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100"));

        canvasResultButtonTitle.transform.localScale = Vector3.one;
        canvasResultButtonTitle.GetComponent<Image>().sprite = (Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100"));
    }

    /// <summary>
    /// アーケードモードで次ステージに進むときの処理
    /// 最終ステージのいずれかをクリアした場合はオールクリア画面に遷移
    /// </summary>
    private void GoNextStageArcade()
    {
        // 最終ステージのいずれかでクリアの場合、オールクリア画面に遷移
        if (SaveDataManager.saveData.currentStage == 153 ||
            SaveDataManager.saveData.currentStage == 260 ||
            SaveDataManager.saveData.currentStage == 261
            )
        {
            // Sceneを変えるタイミングでセーブデータを再書き込み
            SaveDataManager.WriteSaveData();
            // Clearing stage 153, 260 or 261 ends the arcade run: the save is written and AllClear
            // loads directly, without UpdateSaveDataArcadeStageClear. Any other stage runs that
            // update first, then writes and reloads StageBattle. Both paths write the save before
            // LoadScene.
            SceneManager.LoadScene("AllClear");
        }
        // それ以外の場合
        else
        {
            // ゲーム終了時に呼び出すセーブデータ枠
            SaitamaUtilSaveDataManage.UpdateSaveDataArcadeStageClear();
            // Sceneを変えるタイミングでセーブデータを再書き込み
            SaveDataManager.WriteSaveData();
            // 次のステージのロード画面に遷移
            SceneManager.LoadScene("StageBattle");
        }
    }

    /// <summary>
    /// 列挙型：ボタンの状態用
    /// </summary>
    enum TYPE_BUTTON
    {
        /// <summary>
        /// NULL is the starting value and means no scroll is selected, so the first tap on any
        /// button only selects it.
        /// </summary>
        NEXT,
        RETRY,
        TITLE,
        NULL
    }
}
