/*
 * Shows the running score and the high score during play, in one of two layouts chosen by battle
 * mode. Start hides the other mode's panel, loads the high score for the current stage or arcade
 * loop and the previous stage's score, and zeroes the shown score. Each StgFixedUpdate then plays
 * the score-loss slide, adds any bomb and life bonus to saveData.scoreCurrent every third frame
 * until clear, and moves the shown score toward the saved one, raising the high score when it is
 * passed. DecreaseScore is the static entry point that cuts the score for a bomb or a miss and
 * starts the 120-frame orange slide.
 */
using TMPro;
using UnityEngine;

/// <summary>
/// スコアCanvasのクラス
/// </summary>
public class CanvasScore : MonoBehaviourEx
{
    /// <summary>
    /// 自分
    /// </summary>
    private static CanvasScore instance;

    /// <summary>
    /// ステージモード情報
    /// </summary>
    public GameObject canvasScoreStage;

    /// <summary>
    /// ハイスコア
    /// </summary>
    public GameObject canvasScoreStageHighNum;

    /// <summary>
    /// 現在のスコア
    /// </summary>
    public GameObject canvasScoreStageCurNum;

    /// <summary>
    /// アーケードモード情報
    /// </summary>
    public GameObject canvacsScoreArcade;

    /// <summary>
    /// ハイスコア
    /// </summary>
    public GameObject canvasScoreArcadeHighNum;

    /// <summary>
    /// 前ステージのスコア
    /// </summary>
    public GameObject canvasScoreArcadePrevNum;

    /// <summary>
    /// 現在のスコア
    /// </summary>
    public GameObject canvasScoreArcadeCurNum;

    /// <summary>
    /// toatlスコア
    /// </summary>
    public GameObject canvasScoreArcadeTotalNum;

    /// <summary>
    /// 減算標示
    /// </summary>
    public GameObject canvasScoreDecrease;

    /// <summary>
    /// canvasScoreDecreaseの初期座標
    /// </summary>
    private static Vector3 initLocalPosCanvasScoreDecrease;

    /// <summary>
    /// 標示用スコア
    /// </summary>
    private static int displayCurrentScore;

    /// <summary>
    /// ハイスコア
    /// </summary>
    private static int highScore;
    
    /// <summary>
    /// ハイスコアテキスト格納用
    /// </summary>
    private static TextMeshProUGUI highScoreTMPro;

    /// <summary>
    /// ハイスコアか否か
    /// </summary>
    private static bool isHighScore;

    /// <summary>
    /// 減算表示用フレーム管理
    /// </summary>
    private static int countDecrease;

    /// <summary>
    /// Canvas減算を標示する列挙型
    /// </summary>
    public enum TYPE_DECREASE { BOMB, MISS }

    /// <summary>
    /// 減算標示用の色データ
    /// </summary>
    private static Color colorDcrease = new Color(188.0f / 255.0f, 90.0f / 255.0f, 43.0f / 255.0f, 1.0f);

    // 以下コード
    private void Start()
    {
        // インスタンス取得
        instance = GetComponent<CanvasScore>();

        // 座標のリセット
        canvasScoreDecrease.transform.localPosition = new Vector3(600.0f, 670.0f, 0.0f);
        // Stores the reset position as the rest point that DisplayAnimationDescrease offsets from
        // on every frame.
        initLocalPosCanvasScoreDecrease = canvasScoreDecrease.transform.localPosition;

        // オブジェクト管理リストに登録
        SaitamaUtil.RegisterGameObject(gameObject);

        // ハイスコアは別処理にしておく
        DisplayScoreHighInit();
        // The high score and the previous-stage score are set once here; the current score is
        // redrawn every frame in StgFixedUpdate.
        DisplayScorePrev();

        // 初期化
        displayCurrentScore = 0;
        // The shown score starts at 0, so the first updates move it from 0 toward scoreCurrent. A
        // countDecrease of 0 means no slide is running.
        countDecrease = 0;

        // モードに応じて適切でない表示を非表示にする
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE)
        {
            // Stage mode keeps the stage panel; any other mode keeps the arcade panel.
            canvacsScoreArcade.SetActive(false);
        }
        else
        {
            canvasScoreStage.SetActive(false);
        }
    }

    /// <summary>
    /// ゲームモードに応じてスコアCanvasの標示をセーブデータに基づいて更新する。
    /// </summary>
    public override void StgFixedUpdate()
    {
        // The slide runs first, then the bonus is added, then the text is redrawn, so a bonus
        // added this frame already appears in this frame's text.
        DisplayAnimationDescrease();
        StgFixedUpdateMaximumBobus();

        // モードごとにCanvasの標示をセーブデータに基づいて更新する。
        switch (SaveDataManager.saveData.typeBattleMode)
        {
            case SaveData.TYPE_BATTLE_MODE.STAGE:
                {
                    DisplayScoreStage();
                }
                break;
            case SaveData.TYPE_BATTLE_MODE.ARCADE:
                {
                    DisplayScoreArcade();
                }
                break;
        }
    }

    /// <summary>
    /// クリア前に、3フレームごとにボーナス分のスコアを加算させる。
    /// </summary>
    protected void StgFixedUpdateMaximumBobus()
    {
        // ゲームをクリアしたら実行しない
        if (PlayerManager.isCleared) { return; }

        // フレームカウントが3で割り切れる場合だけ処理
        if (stgFrameCount % 3 != 0) { return; }

        //  スコアに加算
        int reduceBonusBomb = SaveDataManager.saveData.playerBombBonus;
        int reduceBonusLife = SaveDataManager.saveData.playerLifeBonus;
        if (reduceBonusBomb > 0 || reduceBonusLife > 0)
        {
            // Adds (bomb bonus + life bonus) × 10 every third frame; for example, bonuses of 2 and
            // 3 add 50 each time. The two bonus values are only read here, never lowered.
            SaveDataManager.saveData.scoreCurrent += (reduceBonusBomb + reduceBonusLife) * 10;
        }
    }

    /// <summary>
    /// スコアを減算するときは、このメソッドを呼び出す
    /// 例）ボムを使ったとき、ミスをしたとき
    /// </summary>
    public static void DecreaseScore(TYPE_DECREASE typeDecrease)
    {
        // 一の位を除いた減算後のスコア
        int remainderWithoutUnit;
        // 現在のスコアの一の位
        int currentScoreUnit;
        // Both cases scale the part of the score above the ones digit and then add back the old
        // ones digit, so a decrease never changes that digit.
        switch (typeDecrease)
        {
            case TYPE_DECREASE.BOMB:
                {
                    // スコアを1%減算し、一の位は元の値を保つ
                    remainderWithoutUnit = (int)System.Math.Round(SaveDataManager.saveData.scoreCurrent * 0.99 / 10.0) * 10;
                    // Bomb example for 12345: 12345 × 0.99 / 10 = 1222.155, which rounds to 1222;
                    // times 10 gives 12220, and adding the ones digit 5 gives 12225.
                    // System.Math.Round rounds exact halves to the even neighbour.
                    currentScoreUnit = SaveDataManager.saveData.scoreCurrent % 10;
                    SaveDataManager.saveData.scoreCurrent = remainderWithoutUnit + currentScoreUnit;

                    // 減算表示のカウントをスタート
                    countDecrease = 120;
                }
                break;
            case TYPE_DECREASE.MISS:
                {
                    // スコアを5%減算し、一の位は元の値を保つ
                    remainderWithoutUnit = (int)System.Math.Round(SaveDataManager.saveData.scoreCurrent * 0.95 / 10.0) * 10;
                    // Miss example for 12345: 12345 × 0.95 / 10 = 1172.775, which rounds to 1173,
                    // giving 11730 + 5 = 11735.
                    currentScoreUnit = SaveDataManager.saveData.scoreCurrent % 10;
                    SaveDataManager.saveData.scoreCurrent = remainderWithoutUnit + currentScoreUnit;

                    // 減算表示のカウントをスタート
                    countDecrease = 120;
                }
                break;
            default:
                // Thrown for any value outside the two enum members, before the score or any
                // colour has changed.
                throw new CaseNotDefineException();
        }
        // モードごとに色をオレンジにして減算が分かるようにする。
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE)
        {
            // スコアテキストをオレンジ色に変更する
            instance.canvasScoreStageCurNum.GetComponent<TextMeshProUGUI>().color = colorDcrease;
        }
        else
        {
            // スコアテキストをオレンジ色に変更する
            instance.canvasScoreArcadeCurNum.GetComponent<TextMeshProUGUI>().color = colorDcrease;
            // In arcade mode both the stage score and the total turn orange, and
            // DisplayAnimationDescrease turns them white again when countDecrease reaches 0. This
            // uses the static instance, so Start must have run first.
            instance.canvasScoreArcadeTotalNum.GetComponent<TextMeshProUGUI>().color = colorDcrease;
        }
    }

    /// <summary>
    /// 一番点数の高い点数をあらかじめ決めておく
    /// </summary>
    private void DisplayScoreHighInit()
    {
        // ゲームモード、ステージ情報を得る
        SaveData.TYPE_BATTLE_MODE modeBattle = SaveDataManager.saveData.typeBattleMode;
        // In stage mode each stage code maps to one saved best per stage group. A code not listed
        // throws CaseNotDefineException, which makes Start fail for an unknown stage.
        int currentStage = SaveDataManager.saveData.currentStage;

        // ゲームモードがステージ攻略の場合は、ステージ進捗からハイスコアを取得する
        if (modeBattle == SaveData.TYPE_BATTLE_MODE.STAGE)
        {
            // ハイスコア取得
            switch (currentStage)
            {
                // Several codes share one record; for example, codes 150 to 153 all read
                // maxScore15.
                case 110: case 111: highScore = SaveDataManager.saveData.maxScore11; break;
                case 120: case 121: highScore = SaveDataManager.saveData.maxScore12; break;
                case 130: case 131: case 132: highScore = SaveDataManager.saveData.maxScore13; break;
                case 140: case 141: highScore = SaveDataManager.saveData.maxScore14; break;
                case 150: case 151: case 152: case 153: highScore = SaveDataManager.saveData.maxScore15; break;
                case 210: case 211: highScore = SaveDataManager.saveData.maxScore21; break;
                case 220: case 221: highScore = SaveDataManager.saveData.maxScore22; break;
                case 230: case 231: case 232: highScore = SaveDataManager.saveData.maxScore23; break;
                case 240: case 241: case 242: highScore = SaveDataManager.saveData.maxScore24; break;
                case 250: case 251: case 252: case 253: highScore = SaveDataManager.saveData.maxScore25; break;
                case 260: case 261: highScore = SaveDataManager.saveData.maxScore26; break;
                default: throw new CaseNotDefineException();
            }

            // ハイスコアのテキストを探す
            highScoreTMPro = canvasScoreStageHighNum.GetComponent<TextMeshProUGUI>();

            // テキストを流し込む
            highScoreTMPro.text = highScore.ToString("#,0");
        }

        else if (modeBattle == SaveData.TYPE_BATTLE_MODE.ARCADE && currentStage < 210)
        {
            // In arcade mode before stage 210, the display shows the better of both loop records;
            // from 210 onward only maxScoreLoop02 is used.
            highScore = System.Math.Max(SaveDataManager.saveData.maxScoreLoop01, SaveDataManager.saveData.maxScoreLoop02);
            // ハイスコアのテキストを探す
            highScoreTMPro = canvasScoreArcadeHighNum.GetComponent<TextMeshProUGUI>();
            // テキストを流し込む
            highScoreTMPro.text = highScore.ToString("#,0");
        }
        // アーケードモードの2周目以降は、2周目のハイスコアを表示する
        else if (modeBattle == SaveData.TYPE_BATTLE_MODE.ARCADE && currentStage >= 210)
        {
            highScore = SaveDataManager.saveData.maxScoreLoop02;
            // ハイスコアのテキストを探す
            highScoreTMPro = canvasScoreArcadeHighNum.GetComponent<TextMeshProUGUI>();
            // テキストを流し込む
            highScoreTMPro.text = highScore.ToString("#,0");
        }
    }

    /// <summary>
    /// アーケードモードの前ステージのスコア更新
    /// </summary>
    private void DisplayScorePrev()
    {
        // Only arcade mode has a previous-stage field; stage mode leaves it untouched.
        if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.ARCADE)
        {
            // 前ステージのスコアを格納
            canvasScoreArcadePrevNum.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.scorePrev.ToString("#,0");
        }
    }

    /// <summary>
    /// ゲームモードがステージ攻略モードのとき、スコア標示を更新する
    /// </summary>
    private void DisplayScoreStage()
    {
        // スコアチェック
        int currentScore = SaveDataManager.saveData.scoreCurrent;
        // The steps run in sequence and each one re-reads the gap: -100 when the shown score is at
        // least 1000 above the saved one, then -10, then a snap to the saved score if the gap is
        // still more than 10. Example: shown 5000 and saved 0 go to 4900, then 4890, then snap to
        // 0.
        if (currentScore - displayCurrentScore <= -1000)
        {
            displayCurrentScore -= 100;
        }
        if (currentScore - displayCurrentScore <= -10)
        {
            displayCurrentScore -= 10;
        }
        // 差が残っている場合は現在のスコアに合わせる
        if (currentScore - displayCurrentScore < -10)
        {
            displayCurrentScore = currentScore;
        }
        // The upward mirror: saved 5000 and shown 0 go to 100, then 110, then snap to 5000 in the
        // same call. Only a gap from 10 to 20 finishes short; for example, a gap of 15 becomes 5.
        // A gap under 10 is left as it is.
        if (currentScore - displayCurrentScore >= 1000)
        {
            displayCurrentScore += 100;
        }
        if (currentScore - displayCurrentScore >= 10)
        {
            displayCurrentScore += 10;
        }
        // 差が残っている場合は現在のスコアに合わせる
        if (currentScore - displayCurrentScore > 10)
        {
            displayCurrentScore = currentScore;
        }

        //  スコアを更新する
        instance.canvasScoreStageCurNum.GetComponent<TextMeshProUGUI>().text = displayCurrentScore.ToString("#,0");

        // ベストスコア更新したとき
        if (highScore <= displayCurrentScore)
        {
            // ハイスコアに加算
            highScore = displayCurrentScore;

            // テキストを流し込む
            instance.canvasScoreStageHighNum.GetComponent<TextMeshProUGUI>().text = highScore.ToString("#,0");
        }
    }

    /// <summary>
    /// ゲームモードがアーケードモードのとき、スコア標示を更新する
    /// </summary>
    private void DisplayScoreArcade()
    {
        // スコアチェック
        int currentScore = SaveDataManager.saveData.scoreCurrent;
        // Uses the same stepping as DisplayScoreStage, applied to this stage's score alone. The
        // high-score check below compares against the total, the shown score plus scorePrev.
        if (currentScore - displayCurrentScore <= -1000)
        {
            displayCurrentScore -= 100;
        }
        if (currentScore - displayCurrentScore <= -10)
        {
            displayCurrentScore -= 10;
        }
        // 差が残っている場合は現在のスコアに合わせる
        if (currentScore - displayCurrentScore < -10)
        {
            displayCurrentScore = currentScore;
        }
        if (currentScore - displayCurrentScore >= 1000)
        {
            displayCurrentScore += 100;
        }
        if (currentScore - displayCurrentScore >= 10)
        {
            displayCurrentScore += 10;
        }
        // 差が残っている場合は現在のスコアに合わせる
        if (currentScore - displayCurrentScore > 10)
        {
            displayCurrentScore = currentScore;
        }

        // 前スコアとの合計計算
        int scoreTotal = displayCurrentScore + SaveDataManager.saveData.scorePrev;

        //  スコアを更新する
        instance.canvasScoreArcadeCurNum.GetComponent<TextMeshProUGUI>().text = displayCurrentScore.ToString("#,0");

        //  スコアを更新する
        instance.canvasScoreArcadeTotalNum.GetComponent<TextMeshProUGUI>().text = scoreTotal.ToString("#,0");

        // ベストスコア更新したとき
        if (highScore <= scoreTotal)
        {
            // ハイスコアに加算
            highScore = scoreTotal;

            // テキストを流し込む
            instance.canvasScoreArcadeHighNum.GetComponent<TextMeshProUGUI>().text = highScore.ToString("#,0");
        }
    }

    /// <summary>
    /// 減算表示を制御する
    /// </summary>
    private void DisplayAnimationDescrease()
    {
        // Countしてない場合は処理しない
        if (countDecrease == 0) { return; }

        // カウンタを減少
        countDecrease--;

        // カウントダウン中に減算表示を左へ動かして戻す。
        canvasScoreDecrease.transform.localPosition = initLocalPosCanvasScoreDecrease + Vector3.left * Mathf.Sin(countDecrease * Mathf.Deg2Rad * 180f / 120f) * 200f;

        // カウントが0になった時の処理
        if (countDecrease == 0)
        {
            // モードごとに色を白に戻す。
            if (SaveDataManager.saveData.typeBattleMode == SaveData.TYPE_BATTLE_MODE.STAGE)
            {
                // スコアテキストを白色に戻す
                instance.canvasScoreStageCurNum.GetComponent<TextMeshProUGUI>().color = Color.white;
            }
            else
            {
                // スコアテキストを白色に戻す
                instance.canvasScoreArcadeCurNum.GetComponent<TextMeshProUGUI>().color = Color.white;
                // Over the 120 frames the label shifts left by sin(count × π / 120) × 200, peaking
                // at 200 units at count 60 and returning to the rest point at 0, which is when the
                // colour turns white here. A new DecreaseScore during the slide restarts the count
                // at 120.
                instance.canvasScoreArcadeTotalNum.GetComponent<TextMeshProUGUI>().color = Color.white;
            }
        }
    }
}
