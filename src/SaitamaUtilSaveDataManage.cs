/*
 * Applies the save-data changes for each game event: autosave, continue, retry, return to title,
 * advancing in stage or arcade mode, checkpoints, and arcade stage clear. Every event method
 * except the arcade stage clear ends by writing the save. The private steps run in a fixed order.
 * High scores are recorded first because they read currentStage and scoreCurrent, which later
 * steps overwrite. The stage is advanced before progress is updated, so progress records the new
 * stage. Life, bomb and credit resets and the counter wipe come last.
 */
using System;

public static class SaitamaUtilSaveDataManage
{
  //  タイトルでオートセーブ
  public static void UpdateSaveDataTitleAutoSave()
  {
    // At the title nothing is changed before writing.
    SaveDataManager.WriteSaveData();
  }

  //  ステージでオートセーブ
  public static void UpdateSaveDataStageAutoSave()
  {
    //  ハイスコア
    UpdateHighScoreStage();

    //  セーブ
    SaveDataManager.WriteSaveData();
  }

  //  アーケードでオートセーブ
  public static void UpdateSaveDataArcadeAutoSave()
  {
    //  ハイスコア
    UpdateHighScoreArcade();

    //  セーブ
    SaveDataManager.WriteSaveData();
  }

  //  ステージでコンティニュー時(ステージパート)
  public static void UpdateSaveDataStageContinue()
  {
    //  ハイスコア
    UpdateHighScoreStage();

    //  生命・爆弾
    SaveDataManager.saveData.playerBomb = 3;
    // Continue restores three lives and three bombs and clears both bonuses. It keeps score,
    // counters, stage and credit as they were, unlike ResetLifeBombMisc, which also sets credit
    // from startStage.
    SaveDataManager.saveData.playerBombBonus = 0;
    SaveDataManager.saveData.playerLife = 3;
    SaveDataManager.saveData.playerLifeMax = 3;
    SaveDataManager.saveData.playerLifeBonus = 0;

    //  セーブ
    SaveDataManager.WriteSaveData();
  }

  //  ステージでリトライ時
  public static void UpdateSaveDataStageRetry()
  {
    //  ハイスコア
    UpdateHighScoreStage();

    //  リトライ
    SaveDataManager.saveData.currentStage = SaveDataManager.saveData.startStage;

    //  生命・爆弾・その他
    ResetLifeBombMisc();

    //  その他リセット
    ResetAllTemporaryData();

    //  セーブ
    SaveDataManager.WriteSaveData();
  }

  //  ステージでタイトルへ戻る時
  public static void UpdateSaveDataStageTitle()
  {
    //  ハイスコア
    UpdateHighScoreStage();

    //  生命・爆弾
    ResetLifeBombMisc();

    //  その他リセット
    ResetAllTemporaryData();

    //  セーブ
    SaveDataManager.WriteSaveData();
  }

  //  アーケードでタイトルへ戻る時
  public static void UpdateSaveDataArcadeTitle()
  {
    //  ハイスコア
    UpdateHighScoreArcade();

    //  生命・爆弾
    ResetLifeBombMisc();

    //  その他リセット
    ResetAllTemporaryData();

    //  セーブ
    SaveDataManager.WriteSaveData();
  }

  //  ステージ制でNEXTへ
  public static void UpdateSaveDataNextWhenModeStage()
  {
    //  ハイスコア
    UpdateHighScoreStage();

    //  次のステージ
    UpdateNextStage();

    //  進捗度
    UpdateProgressStage();

    //  生命・爆弾
    ResetLifeBombMisc();

    //  その他リセット
    ResetAllTemporaryData();

    //  セーブ
    SaveDataManager.WriteSaveData();
  }

  //  アーケード制でNEXTへ
  public static void UpdateSaveDataNextWhenModeArcade()
  {
    //  ハイスコア
    UpdateHighScoreStage();
    // Arcade mode records both the per-stage and the loop high score. It skips ResetLifeBombMisc,
    // so lives, bombs and credit carry into the next stage, but ResetAllTemporaryData still zeroes
    // scoreCurrent and scorePrev.
    UpdateHighScoreArcade();

    //  次のステージ
    UpdateNextStage();

    //  進捗度
    UpdateProgressStage();

    //  その他リセット
    ResetAllTemporaryData();

    //  セーブ
    SaveDataManager.WriteSaveData();
  }

  //  チェックポイント制でNEXTへ
  public static void UpdateSaveDataCheckPoint()
  {
    //  ハイスコア
    UpdateHighScoreStage();

    //  進捗度
    UpdateProgressStage();
    
    //  セーブ
    SaveDataManager.WriteSaveData();
  }

  // ---------------------------------------------------------

  //  保存
  private static void UpdateHighScoreStage()
  {
    // Keyed on currentStage, so callers run this before the stage changes. For example, retry
    // calls it before currentStage is set back to startStage, which credits the score to the stage
    // just played. All variants of a stage share one best; an unlisted code such as 0 changes
    // nothing.
    switch (SaveDataManager.saveData.currentStage)
    {
      case SaveData.STAGE_11A:
      case SaveData.STAGE_11B:
        if (SaveDataManager.saveData.maxScore11 < SaveDataManager.saveData.scoreCurrent){
          SaveDataManager.saveData.maxScore11 = SaveDataManager.saveData.scoreCurrent;
        }
        break;
      case SaveData.STAGE_12A:
      case SaveData.STAGE_12B:
        if (SaveDataManager.saveData.maxScore12 < SaveDataManager.saveData.scoreCurrent){
          SaveDataManager.saveData.maxScore12 = SaveDataManager.saveData.scoreCurrent;
        }
        break;
      case SaveData.STAGE_13A:
      case SaveData.STAGE_13B:
      case SaveData.STAGE_13C:
        if (SaveDataManager.saveData.maxScore13 < SaveDataManager.saveData.scoreCurrent){
          SaveDataManager.saveData.maxScore13 = SaveDataManager.saveData.scoreCurrent;
        }
        break;
      case SaveData.STAGE_14A:
      case SaveData.STAGE_14B:
        if (SaveDataManager.saveData.maxScore14 < SaveDataManager.saveData.scoreCurrent){
          SaveDataManager.saveData.maxScore14 = SaveDataManager.saveData.scoreCurrent;
        }
        break;
      case SaveData.STAGE_15A:
      case SaveData.STAGE_15B:
      case SaveData.STAGE_15C:
      case SaveData.STAGE_15D:
        if (SaveDataManager.saveData.maxScore15 < SaveDataManager.saveData.scoreCurrent){
          SaveDataManager.saveData.maxScore15 = SaveDataManager.saveData.scoreCurrent;
        }
      break;
      case SaveData.STAGE_21A:
      case SaveData.STAGE_21B:
        if (SaveDataManager.saveData.maxScore21 < SaveDataManager.saveData.scoreCurrent){
          SaveDataManager.saveData.maxScore21 = SaveDataManager.saveData.scoreCurrent;
        }
        break;
      case SaveData.STAGE_22A:
      case SaveData.STAGE_22B:
        if (SaveDataManager.saveData.maxScore22 < SaveDataManager.saveData.scoreCurrent){
          SaveDataManager.saveData.maxScore22 = SaveDataManager.saveData.scoreCurrent;
        }
        break;
      case SaveData.STAGE_23A:
      case SaveData.STAGE_23B:
      case SaveData.STAGE_23C:
        if (SaveDataManager.saveData.maxScore23 < SaveDataManager.saveData.scoreCurrent){
          SaveDataManager.saveData.maxScore23 = SaveDataManager.saveData.scoreCurrent;
        }
        break;
      case SaveData.STAGE_24A:
      case SaveData.STAGE_24B:
      case SaveData.STAGE_24C:
        if (SaveDataManager.saveData.maxScore24 < SaveDataManager.saveData.scoreCurrent){
          SaveDataManager.saveData.maxScore24 = SaveDataManager.saveData.scoreCurrent;
        }
      break;
      case SaveData.STAGE_25A:
      case SaveData.STAGE_25B:
      case SaveData.STAGE_25C:
      case SaveData.STAGE_25D:
        if (SaveDataManager.saveData.maxScore25 < SaveDataManager.saveData.scoreCurrent){
          SaveDataManager.saveData.maxScore25 = SaveDataManager.saveData.scoreCurrent;
        }
      break;
      case SaveData.STAGE_26A:
      case SaveData.STAGE_26B:
        if (SaveDataManager.saveData.maxScore26 < SaveDataManager.saveData.scoreCurrent){
          SaveDataManager.saveData.maxScore26 = SaveDataManager.saveData.scoreCurrent;
        }
        break;
    }
  }

  /// <summary>
  /// Loop high score: the current stage's score plus the total carried from earlier arcade stages.
  /// </summary>
  private static void UpdateHighScoreArcade()
  {
    // For example, scoreCurrent 50,000 and scorePrev 120,000 give 170,000, which is stored only if
    // it beats the loop's best.
    int totalScore = SaveDataManager.saveData.scoreCurrent + SaveDataManager.saveData.scorePrev;
    // Codes up to STAGE_15D count toward the first loop; the 2-x codes from 210 upward count
    // toward the second.
    if (SaveDataManager.saveData.currentStage <= SaveData.STAGE_15D)
    {
      SaveDataManager.saveData.maxScoreLoop01 = Math.Max(
        SaveDataManager.saveData.maxScoreLoop01,
        totalScore
      );
    }
    else
    {
      SaveDataManager.saveData.maxScoreLoop02 = Math.Max(
        SaveDataManager.saveData.maxScoreLoop02,
        totalScore
      );
    }
  }

  //  次のステージ
  private static void UpdateNextStage()
  {
    // Advances only from the last variant of each stage (11B, 12B, 13C, 14B, 15D, 21B, 22B, 23C,
    // 24C, 25D) to the next stage's A variant. It also sets startStage, so a later retry begins
    // there; for example, 13C becomes 14A. Any other code, including 26A and 26B, is left
    // unchanged.
    switch (SaveDataManager.saveData.currentStage)
    {
      case SaveData.STAGE_11B:
        SaveDataManager.saveData.currentStage = SaveData.STAGE_12A;
        SaveDataManager.saveData.startStage = SaveData.STAGE_12A;
        break;
      case SaveData.STAGE_12B:
        SaveDataManager.saveData.currentStage = SaveData.STAGE_13A;
        SaveDataManager.saveData.startStage = SaveData.STAGE_13A;
        break;
      case SaveData.STAGE_13C:
        SaveDataManager.saveData.currentStage = SaveData.STAGE_14A;
        SaveDataManager.saveData.startStage = SaveData.STAGE_14A;
        break;
      case SaveData.STAGE_14B:
        SaveDataManager.saveData.currentStage = SaveData.STAGE_15A;
        SaveDataManager.saveData.startStage = SaveData.STAGE_15A;
        break;
      case SaveData.STAGE_15D:
        SaveDataManager.saveData.currentStage = SaveData.STAGE_21A;
        SaveDataManager.saveData.startStage = SaveData.STAGE_21A;
        break;
      case SaveData.STAGE_21B:
        SaveDataManager.saveData.currentStage = SaveData.STAGE_22A;
        SaveDataManager.saveData.startStage = SaveData.STAGE_22A;
        break;
      case SaveData.STAGE_22B:
        SaveDataManager.saveData.currentStage = SaveData.STAGE_23A;
        SaveDataManager.saveData.startStage = SaveData.STAGE_23A;
        break;
      case SaveData.STAGE_23C:
        SaveDataManager.saveData.currentStage = SaveData.STAGE_24A;
        SaveDataManager.saveData.startStage = SaveData.STAGE_24A;
        break;
      case SaveData.STAGE_24C:
        SaveDataManager.saveData.currentStage = SaveData.STAGE_25A;
        SaveDataManager.saveData.startStage = SaveData.STAGE_25A;
        break;
      case SaveData.STAGE_25D:
        SaveDataManager.saveData.currentStage = SaveData.STAGE_26A;
        SaveDataManager.saveData.startStage = SaveData.STAGE_26A;
        break;
    }
  }
  //  進捗度
  private static void UpdateProgressStage()
  {
    // A plain numeric comparison works because stage codes rise with stage and then variant. For
    // example, progress 132 (13C) is replaced by 140 (14A) but not by 131.
    if (SaveDataManager.saveData.currentStage > SaveDataManager.saveData.progressStage)
    {
      SaveDataManager.saveData.progressStage = SaveDataManager.saveData.currentStage;
    }
  }
  //  アーケードモード
  public static void UpdateSaveDataArcadeStageClear()
  {
    // Adds this stage's score to the running arcade total before clearing it. The loop best below
    // therefore compares the same sum UpdateHighScoreArcade would compute.
    SaveDataManager.saveData.scorePrev += SaveDataManager.saveData.scoreCurrent;
    SaveDataManager.saveData.scoreCurrent = 0;
UnityEngine.Debug.Log(SaveDataManager.saveData.scorePrev);
    // Codes below 210 belong to the first loop, the same split UpdateHighScoreArcade makes with
    // STAGE_15D.
    if (SaveDataManager.saveData.currentStage < SaveData.STAGE_21A)
    {
      SaveDataManager.saveData.maxScoreLoop01 = Math.Max(
        SaveDataManager.saveData.maxScoreLoop01,
        SaveDataManager.saveData.scorePrev
      );
    }
    else
    {
      SaveDataManager.saveData.maxScoreLoop02 = Math.Max(
        SaveDataManager.saveData.maxScoreLoop02,
        SaveDataManager.saveData.scorePrev
      );
    }

    //  ステージ、コンティニュー、さいたま、倍率は結果画面で加算
    //  爆弾、ミス、高極を初期化
    SaveDataManager.saveData.currentStage = GetNextStage();
    // The addition must come before countContinue is zeroed, or this stage's continues would be
    // lost from the total.
    SaveDataManager.saveData.countContinueTotal += SaveDataManager.saveData.countContinue;
    SaveDataManager.saveData.countContinue = 0;
    SaveDataManager.saveData.countMultiple5 = 0;
    SaveDataManager.saveData.countMultiple4 = 0;
    SaveDataManager.saveData.countMultiple3 = 0;
    SaveDataManager.saveData.countMultiple2 = 0;
    SaveDataManager.saveData.countMultiple1 = 0;
    SaveDataManager.saveData.countSaitamaStage = 0;
    SaveDataManager.saveData.countSaitamaBoss = 0;
    SaveDataManager.saveData.countBomb = 0;
    SaveDataManager.saveData.countMiss = 0;
  }

  /// <summary>
  /// Maps any variant of a stage to the next stage's A variant, for example 23B to 24A. Unlike
  /// UpdateNextStage, it advances from every variant.
  /// </summary>
  private static int GetNextStage()
  {
    // Every case either assigns next or throws, so 0 is never returned.
    int next = 0;
    switch (SaveDataManager.saveData.currentStage)
    {
      case SaveData.STAGE_25B:
      case SaveData.STAGE_25C:
      case SaveData.STAGE_25D:
      case SaveData.STAGE_25A:
        next = SaveData.STAGE_26A;
        break;
      case SaveData.STAGE_24A:
      case SaveData.STAGE_24B:
      case SaveData.STAGE_24C:
        next = SaveData.STAGE_25A;
        break;
      case SaveData.STAGE_23A:
      case SaveData.STAGE_23B:
      case SaveData.STAGE_23C:
        next = SaveData.STAGE_24A;
        break;
      case SaveData.STAGE_22A:
      case SaveData.STAGE_22B:
        next = SaveData.STAGE_23A;
        break;
      case SaveData.STAGE_21A:
      case SaveData.STAGE_21B:
        next = SaveData.STAGE_22A;
        break;
      case SaveData.STAGE_15C:
      case SaveData.STAGE_15D:
      case SaveData.STAGE_15B:
      case SaveData.STAGE_15A:
        next = SaveData.STAGE_21A;
        break;
      case SaveData.STAGE_14A:
      case SaveData.STAGE_14B:
        next = SaveData.STAGE_15A;
        break;
      case SaveData.STAGE_13A:
      case SaveData.STAGE_13B:
      case SaveData.STAGE_13C:
        next = SaveData.STAGE_14A;
        break;
      case SaveData.STAGE_12A:
      case SaveData.STAGE_12B:
        next = SaveData.STAGE_13A;
        break;
      case SaveData.STAGE_11A:
      case SaveData.STAGE_11B:
        next = SaveData.STAGE_12A;
        break;
      // 26A, 26B and any unlisted code throw, so the arcade stage clear must not run on the final
      // stage.
      default:
        throw new CaseNotDefineException();
    }

    return next;
  }

  //  残機・爆弾・その他
  public static void ResetLifeBombMisc()
  {
    // Shared by retry, return to title and stage-mode advance.
    SaveDataManager.saveData.playerBomb = 3;
    SaveDataManager.saveData.playerBombBonus = 0;
    SaveDataManager.saveData.playerLife = 3;
    SaveDataManager.saveData.playerLifeMax = 3;
    SaveDataManager.saveData.playerLifeBonus = 0;
    //  クレジット数
    switch (SaveDataManager.saveData.startStage)
    {
      // Credits depend on the stage the run began at, not currentStage. For example, a start at
      // 11A gives 3 credits, 15B gives 2, 24C gives 0 and 26A gives 4.
      case SaveData.STAGE_15A: //  クリアステージ除外
      case SaveData.STAGE_13A: //  クリアステージ除外
      case SaveData.STAGE_11A: //  クリアステージ除外
      case SaveData.STAGE_12A: //  クリアステージ除外
      case SaveData.STAGE_14A: //  クリアステージ除外
        SaveDataManager.saveData.credit = 3;
        break;
      case SaveData.STAGE_15B: //  クリアステージ除外
        SaveDataManager.saveData.credit = 2;
        break;
      case SaveData.STAGE_15C: //  クリアステージ除外
      case SaveData.STAGE_13B:
      case SaveData.STAGE_13C:
      case SaveData.STAGE_11B:
      case SaveData.STAGE_12B:
      case SaveData.STAGE_14B:
        SaveDataManager.saveData.credit = 1;
        break;
      case SaveData.STAGE_15D: //  クリアステージ除外
        SaveDataManager.saveData.credit = 0;
        break;
      case SaveData.STAGE_23A:
      case SaveData.STAGE_21A:
      case SaveData.STAGE_22A:
        SaveDataManager.saveData.credit = 2;
        break;
      case SaveData.STAGE_23B:
      case SaveData.STAGE_23C:
      case SaveData.STAGE_21B:
      case SaveData.STAGE_22B:
        SaveDataManager.saveData.credit = 1;
        break;
      case SaveData.STAGE_24A:
        SaveDataManager.saveData.credit = 2;
        break;
      case SaveData.STAGE_24B:
        SaveDataManager.saveData.credit = 1;
        break;
      case SaveData.STAGE_24C: //  クリアステージ除外
        SaveDataManager.saveData.credit = 0;
        break;
      case SaveData.STAGE_25A:
        SaveDataManager.saveData.credit = 3;
        break;
      case SaveData.STAGE_25B:
        SaveDataManager.saveData.credit = 2;
        break;
      case SaveData.STAGE_25C:
        SaveDataManager.saveData.credit = 1;
        break;
      case SaveData.STAGE_25D: //  クリアステージ除外
        SaveDataManager.saveData.credit = 0;
        break;
      case SaveData.STAGE_26A:
        SaveDataManager.saveData.credit = 4;
        break;
      case SaveData.STAGE_26B:
        SaveDataManager.saveData.credit = 2;
        break;
      // A startStage outside this list, such as one never set and still 0, throws, so startStage
      // must hold a known stage code first.
      default:
        throw new CaseNotDefineException();
    }
  }

  //  その他リセット
  public static void ResetAllTemporaryData()
  {
    // Clears scores and per-run counters. Stage, progress, high scores, life, bombs, credit and
    // the coin counts are left as they were.
    SaveDataManager.saveData.scoreCurrent = 0;
    SaveDataManager.saveData.scorePrev = 0;
    SaveDataManager.saveData.countMultiple5 = 0;
    SaveDataManager.saveData.countMultiple4 = 0;
    SaveDataManager.saveData.countMultiple3 = 0;
    SaveDataManager.saveData.countMultiple2 = 0;
    SaveDataManager.saveData.countMultiple1 = 0;
    SaveDataManager.saveData.countSaitamaStage = 0;
    SaveDataManager.saveData.countSaitamaBoss = 0;
    SaveDataManager.saveData.countBomb = 0;
    SaveDataManager.saveData.countMiss = 0;
    SaveDataManager.saveData.countContinue = 0;
    SaveDataManager.saveData.countContinueTotal = 0;
  }
}
