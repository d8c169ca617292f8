/*
 * Prepares what the stage result screen shows (texts, rank stamp path, comment and bar length) and
 * the rank label for stage select. SetStageSpecificParam fills static fields from the save data:
 * the Saitama maxima, the start-variant letter and, through SetStageSpecificParamRankBourder, the
 * four score borders. Every getter reads those fields, so it must run first. Scores are compared
 * with strict greater-than, so a score equal to a border gets the lower rank.
 */
using UnityEngine;

public static class SaitamaUtilStageResult
{
  //  スコアの目安と画面表示の割合(バーの長さ)
  private const float CANVA_RESULT_RANKBAR_S  = 1.0f;
  /// <summary>
  /// Bar fractions reached at each border: C at 0.32, B at 0.55, A at 0.78, and S at the full 1.0.
  /// Between borders, GetResultFloatRankBar interpolates linearly.
  /// </summary>
  private const float CANVA_RESULT_RANKBAR_A  = 0.78f;
  private const float CANVA_RESULT_RANKBAR_B  = 0.55f;
  private const float CANVA_RESULT_RANKBAR_C  = 0.32f;

  //  表示文字列
  private static string     stageStart;
  /// <summary>
  /// Maximum counts shown after the slash on the result screen.
  /// </summary>
  private static int        stageSaitamaStageMax;
  private static int        stageSaitamaBossMax;
  private static int        stageBorderRankC;
  private static int        stageBorderRankB;
  private static int        stageBorderRankA;
  /// <summary>
  /// Rank borders of the last stage set, ascending C &lt; B &lt; A &lt; S for every stage listed.
  /// They stay 0 until a stage code has matched.
  /// </summary>
  private static int        stageBorderRankS;

  public static void SetStageSpecificParam ()
  {
    // Borders and maxima come from currentStage, while the letter below comes from startStage.
    SetStageSpecificParamRankBourder( SaveDataManager.saveData.currentStage );
    //  1面の表示文字列を決定
    switch (SaveDataManager.saveData.currentStage)
    {
      // Stage 26 shows a maximum of 0; every other stage shows 3.
      case SaveData.STAGE_26A:
      case SaveData.STAGE_26B:
        stageSaitamaStageMax = (0);
        stageSaitamaBossMax = (0);
        break;
      default:
        stageSaitamaStageMax = (3);
        stageSaitamaBossMax = (3);
        break;
    }
    //  2面の表示文字列を決定
    switch (SaveDataManager.saveData.startStage)
    {
      // A startStage matching no case leaves stageStart at its previous value, which is null
      // before the first match.
      case SaveData.STAGE_15A: //  クリアステージ除外
      case SaveData.STAGE_24A:
      case SaveData.STAGE_25A:
      case SaveData.STAGE_13A:
      case SaveData.STAGE_11A:
      case SaveData.STAGE_12A:
      case SaveData.STAGE_14A:
      case SaveData.STAGE_21A:
      case SaveData.STAGE_22A:
      case SaveData.STAGE_23A:
      case SaveData.STAGE_26A:
        stageStart = "A";
        break;
      case SaveData.STAGE_15B: //  クリアステージ除外
      case SaveData.STAGE_25B:
      case SaveData.STAGE_24B:
      case SaveData.STAGE_11B:
      case SaveData.STAGE_12B: //  クリアステージ除外
      case SaveData.STAGE_13B:
      case SaveData.STAGE_14B:
      case SaveData.STAGE_21B: //  クリアステージ除外
      case SaveData.STAGE_22B:
      case SaveData.STAGE_23B:
      case SaveData.STAGE_26B: //  クリアステージ除外
        stageStart = "B";
        break;
      case SaveData.STAGE_15C: //  クリアステージ除外
      case SaveData.STAGE_25C:
      case SaveData.STAGE_24C:
        stageStart = "C";
        break;
      case SaveData.STAGE_15D: //  クリアステージ除外
      case SaveData.STAGE_25D:
        stageStart = "D";
        break;
    }
  }

  /// <summary>
  /// Public so a stage code can be passed in directly before GetStageSelectRankText ranks that
  /// stage's score. A code not listed keeps the previous borders.
  /// </summary>
  public static void SetStageSpecificParamRankBourder(int stage)
  {
    switch (stage)
    {
      case SaveData.STAGE_11A:
      case SaveData.STAGE_11B:
        stageBorderRankC =  30000;
        stageBorderRankB =  80000;
        stageBorderRankA = 300000;
        stageBorderRankS = 400000;
        break;
      case SaveData.STAGE_12A:
      case SaveData.STAGE_12B:
        stageBorderRankC =  40000;
        stageBorderRankB =  80000;
        stageBorderRankA = 250000;
        stageBorderRankS = 300000;
        break;
      case SaveData.STAGE_13A:
      case SaveData.STAGE_13B:
      case SaveData.STAGE_13C:
        stageBorderRankC =  50000;
        stageBorderRankB = 120000;
        stageBorderRankA = 320000;
        stageBorderRankS = 450000;
        break;
      case SaveData.STAGE_14A:
      case SaveData.STAGE_14B:
        stageBorderRankC =  80000;
        stageBorderRankB = 150000;
        stageBorderRankA = 400000;
        stageBorderRankS = 600000;
        break;
      case SaveData.STAGE_15A:
      case SaveData.STAGE_15B:
      case SaveData.STAGE_15C:
      case SaveData.STAGE_15D:
        stageBorderRankC = 100000;
        stageBorderRankB = 300000;
        stageBorderRankA =1000000;
        stageBorderRankS =1400000;
        break;
      case SaveData.STAGE_21A:
      case SaveData.STAGE_21B:
        stageBorderRankC =  30000;
        stageBorderRankB =  60000;
        stageBorderRankA = 200000;
        stageBorderRankS = 300000;
        break;
      case SaveData.STAGE_22A:
      case SaveData.STAGE_22B:
        stageBorderRankC =  40000;
        stageBorderRankB =  80000;
        stageBorderRankA = 120000;
        stageBorderRankS = 200000;
        break;
      case SaveData.STAGE_23A:
      case SaveData.STAGE_23B:
      case SaveData.STAGE_23C:
        stageBorderRankC =  50000;
        stageBorderRankB = 120000;
        stageBorderRankA = 320000;
        stageBorderRankS = 450000;
        break;
      case SaveData.STAGE_24A:
      case SaveData.STAGE_24B:
      case SaveData.STAGE_24C:
        stageBorderRankC =  80000;
        stageBorderRankB = 150000;
        stageBorderRankA = 350000;
        stageBorderRankS = 500000;
        break;
      case SaveData.STAGE_25A:
      case SaveData.STAGE_25B:
      case SaveData.STAGE_25C:
      case SaveData.STAGE_25D:
        stageBorderRankC = 100000;
        stageBorderRankB = 300000;
        stageBorderRankA = 800000;
        stageBorderRankS =1000000;
        break;
      case SaveData.STAGE_26A:
      case SaveData.STAGE_26B:
        stageBorderRankC = 100000;
        stageBorderRankB = 200000;
        stageBorderRankA = 300000;
        stageBorderRankS = 400000;
        break;
    }
  }

  //  左側のテキスト
  public static string GetResultTextStart()
  {
    return stageStart;
  }

  //  左側のテキスト
  public static string GetResultTextSaitamaStage()
  {
    // For example, 2 collected with a maximum of 3 gives "2/3".
    string tmp = SaveDataManager.saveData.countSaitamaStage.ToString();
    tmp += "/";
    tmp += stageSaitamaStageMax;
    return tmp;
  }

  //  左側のテキスト
  public static string GetResultTextSaitamaBoss()
  {
    string tmp = SaveDataManager.saveData.countSaitamaBoss.ToString();
    tmp += "/";
    tmp += stageSaitamaBossMax;
    return tmp;
  }

  //  左側のテキスト
  public static string GetResultTextRankA()
  {
    // The "#,0" format groups thousands with the current culture's separator; for example, 300000
    // becomes "300,000" where commas group digits.
    return stageBorderRankA.ToString("#,0");
  }
  //  左側のテキスト
  public static string GetResultTextRankB()
  {
    return stageBorderRankB.ToString("#,0");
  }
  //  左側のテキスト
  public static string GetResultTextRankC()
  {
    return stageBorderRankC.ToString("#,0");
  }

  //  バーの長さを取得
  public static float GetResultFloatRankBar()
  {
    // Held as float so the rates below divide in floating point rather than integer arithmetic.
    float curScore = SaveDataManager.saveData.scoreCurrent;
    float retBarLength = 0.0f;

    if (curScore > stageBorderRankS)
    {
      retBarLength = CANVA_RESULT_RANKBAR_S;
    }
    else if (curScore > stageBorderRankA)
    {
      // For example, stage 1-1 (A 300,000, S 400,000) with 350,000 gives rate 0.5 and length 0.5 ×
      // 0.22 + 0.78 = 0.89.
      float rate = (curScore - stageBorderRankA) / (stageBorderRankS - stageBorderRankA);
      retBarLength = ( rate * (CANVA_RESULT_RANKBAR_S - CANVA_RESULT_RANKBAR_A) ) + CANVA_RESULT_RANKBAR_A;
    }
    else if (curScore > stageBorderRankB)
    {
      // For example, stage 1-1 with 190,000 gives (190,000 − 80,000) / 220,000 = 0.5 and length
      // 0.5 × 0.23 + 0.55 = 0.665.
      float rate = (curScore - stageBorderRankB) / (stageBorderRankA - stageBorderRankB);
      retBarLength = ( rate * (CANVA_RESULT_RANKBAR_A - CANVA_RESULT_RANKBAR_B) ) + CANVA_RESULT_RANKBAR_B;
    }
    else if (curScore > stageBorderRankC)
    {
      float rate = (curScore - stageBorderRankC) / (stageBorderRankB - stageBorderRankC);
      retBarLength = ( rate * (CANVA_RESULT_RANKBAR_B - CANVA_RESULT_RANKBAR_C) ) + CANVA_RESULT_RANKBAR_C;
    }
    else
    {
      // Scores at or below C scale up from 0. For example, 15,000 on stage 1-1 gives 0.5 × 0.32 =
      // 0.16.
      float rate = curScore / stageBorderRankC;
      retBarLength = CANVA_RESULT_RANKBAR_C * rate;
    }

    return retBarLength;
  }

  //  パスを取得
  public static string GetResultTextRankStampPath()
  {
    // Stamp names sit one step above the border passed: beating S shows the SS stamp, beating A
    // shows S, and so on down to C.
    float curScore = SaveDataManager.saveData.scoreCurrent;
    string retPath = "";

    if (curScore > stageBorderRankS)
    {
      retPath = "Images/CanvasResult/StageResultRankSS";
    }
    else if (curScore > stageBorderRankA)
    {
      retPath = "Images/CanvasResult/StageResultRankS";
    }
    else if (curScore > stageBorderRankB)
    {
      retPath = "Images/CanvasResult/StageResultRankA";
    }
    else if (curScore > stageBorderRankC)
    {
      retPath = "Images/CanvasResult/StageResultRankB";
    }
    else
    {
      retPath = "Images/CanvasResult/StageResultRankC";
    }

    return retPath;
  }

  //  コメント
  public static string GetResultTextRankComment()
  {
    // Uses the same thresholds as the stamp; the B, C and lowest bands return the same text.
    float curScore = SaveDataManager.saveData.scoreCurrent;
    string retComment = "";

    if (curScore > stageBorderRankS)
    {
      retComment = "((((;0Д0))))ガクガクブルブル\nSTG初心者へプレッシャーを与えないよう、初心者への配慮を忘れないで下さい";
    }
    else if (curScore > stageBorderRankA)
    {
      retComment = "東京国への入国を許可する";
    }
    else if (curScore > stageBorderRankB)
    {
      retComment = "埼玉県民はそこら辺の草でも喰ってろ";
    }
    else if (curScore > stageBorderRankC)
    {
      retComment = "埼玉県民はそこら辺の草でも喰ってろ";
    }
    else
    {
      retComment = "埼玉県民はそこら辺の草でも喰ってろ";
    }

    return retComment;
  }

  //  ステージ選択画面のハイスコアランク
  public static string GetStageSelectRankText(int score)
  {
    // Reads the borders from the last SetStageSpecificParamRankBourder call, so the stage must be
    // set before each score is ranked. For example, 300,000 on stage 1-1 is not above A (300,000)
    // but is above B, so it returns "A".
    if (score > stageBorderRankS)
    {
      return "S+";
    }
    if (score > stageBorderRankA)
    {
      return "S";
    }
    if (score > stageBorderRankB)
    {
      return "A";
    }
    if (score > stageBorderRankC)
    {
      return "B";
    }

    // At or below the C border, including a score of 0.
    return "C";
  }
}
