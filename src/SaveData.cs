/*
 * Holds the game state kept in save data: scene names, numeric stage codes, progress, high scores,
 * config, credit, shot and partner choices, life, bombs, and per-run scores and counters. The
 * stage codes pack stage and variant into one integer, so the save helpers can order and group
 * stages with plain comparisons.
 */
using UnityEngine;

/// <summary>
/// A plain class of public fields. SaveDataManager.saveData is the instance the helpers read and
/// change.
/// </summary>
public class SaveData
{
  //  シーン
  public const string SCENE_TITLE          = "Title";
  public const string SCENE_STAGE_SELECT   = "StageSelect";
  /// <summary>
  /// PoolBulletPlayer matches the battle scene by this same text when choosing the shot setup.
  /// </summary>
  public const string SCENE_STAGE_BATTLE   = "StageBattle";
  /// <summary>
  /// Compared with the active scene name in SaitamaUtil.DestroyPlayer, so the player is never
  /// destroyed in this scene.
  /// </summary>
  public const string SCENE_TUTORIAL_PLAY  = "TutorialPlay";
  public const string SCENE_ALL_CLEAR      = "AllClear";

  //  ステージ
  public const int STAGE_11A = 110;
  /// <summary>
  /// Each code is the stage number × 10 plus the variant (A 0, B 1, C 2, D 3), so 11A is 110 and
  /// 15D is 153. The 1-x stages fall in 110–153 and the 2-x stages in 210–261. The loop split and
  /// the progress comparison rely on this ordering.
  /// </summary>
  public const int STAGE_11B = 111;
  public const int STAGE_12A = 120;
  public const int STAGE_12B = 121;
  public const int STAGE_13A = 130;
  public const int STAGE_13B = 131;
  public const int STAGE_13C = 132;
  public const int STAGE_14A = 140;
  public const int STAGE_14B = 141;
  public const int STAGE_15A = 150;
  public const int STAGE_15B = 151;
  public const int STAGE_15C = 152;
  public const int STAGE_15D = 153;
  public const int STAGE_21A = 210;
  public const int STAGE_21B = 211;
  public const int STAGE_22A = 220;
  public const int STAGE_22B = 221;
  public const int STAGE_23A = 230;
  public const int STAGE_23B = 231;
  public const int STAGE_23C = 232;
  public const int STAGE_24A = 240;
  public const int STAGE_24B = 241;
  public const int STAGE_24C = 242;
  public const int STAGE_25A = 250;
  public const int STAGE_25B = 251;
  public const int STAGE_25C = 252;
  public const int STAGE_25D = 253;
  public const int STAGE_26A = 260;
  public const int STAGE_26B = 261;

  //  プレイ回数
  public int countPlay;
  //  進捗度
  public int progressStage;
  public int progressArcade;
  //  チュートリアル番号
  public int tutorialNum;
  //  シーン
  public string scenePrev; //  前のシーン
  public string sceneCur;  //  現在のシーン
  public string sceneNext; //  遷移するシーン

  //  ハイスコア
  public int maxScore11;
  public int maxScore12;

  public int maxScore13;
	public int maxCombo13;
	public string maxRank13;

  public int maxScore14;
	public int maxCombo14;
	public string maxRank14;

  public int maxScore15;
	public int maxCombo15;
	public string maxRank15;

  public int maxScore21;
  public int maxScore22;
  public int maxScore23;

  public int maxScore24;

  public int maxScore25;

  public int maxScore26;

  //  ループは倍率が上がるたびに値が上がる
  public int maxScoreLoop01;
  /// <summary>
  /// Arcade loop bests: loop 01 for the 1-x stages and loop 02 for the 2-x stages. Each holds a
  /// score summed across the loop's stages.
  /// </summary>
  public int maxScoreLoop02;


  //  システム系

  //  コンティニュー情報
  public int credit;

  //  コンフィグ情報
  public bool configAutoShot;
  public bool configBombQuick;
  public bool configBombDouble;

  //  プレイ時間
  public int playTimeBattle;
  public int playTimeTitle;


  //  プレイヤー関連

  //  ショットタイプ
  public enum TYPE_SHOT
  {
    LINNER,
    WIDE
  };
  /// <summary>
  /// LINNER is the enum's first value, so a SaveData whose typeShot was never set uses the LINNER
  /// setup in battle.
  /// </summary>
  public TYPE_SHOT typeShot;

  //  プレイヤータイプ(o≧▽゜)o
  public enum TYPE_PARTNER
  {
    TOURIST,
    WALKTHROUGH,
    AIRPLAY,
    SCORE
  };
  public TYPE_PARTNER typePartner;

  //  バトルモード
  public enum TYPE_BATTLE_MODE
  {
    STAGE,
    ARCADE
  };
  public TYPE_BATTLE_MODE typeBattleMode;

  //  プレイヤー生命
  public int playerLife;
  /// <summary>
  /// Reset to 3 with a zero bonus by ResetLifeBombMisc and by the stage continue.
  /// </summary>
  public int playerLifeMax;
  public int playerLifeBonus;

  //  プレイヤー爆弾
  public int playerBomb;
  /// <summary>
  /// Bomb counterpart of the life values, reset to 3 with a zero bonus at the same points.
  /// </summary>
  public int playerBombBonus;

  //  始めたステージ
  public int startStage;

  //  現在のステージ
  public int currentStage;

  //  チュートリアル番号
  public int currentTutorial;

  //  現在のスコア
  public int scoreCurrent;
  //  前ステージのスコア
  public int scorePrev;

  //  現在倍率(x5 コインゴールド獲得時)
  public int countMultiple5;
  //  現在倍率(x4 コインゴールド獲得時)
  public int countMultiple4;
  //  現在倍率(x3 コインゴールド獲得時)
  public int countMultiple3;
  //  現在倍率(x2 コインゴールド獲得時)
  public int countMultiple2;
  //  現在倍率(x1 コインゴールド獲得時)
  public int countMultiple1;

  //  カウント数
  public int countCoinSilverGet;
  public int countCoinSilverLost;
  public int countCoinGoldGet;
  public int countCoinGoldLost;

  /// <summary>
  /// Counts shown over the maxima of 3, or 0 on stage 26, on the result screen. Both are zeroed at
  /// each arcade stage clear.
  /// </summary>
  public int countSaitamaStage;
  public int countSaitamaBoss;
  public int countBomb;
  public int countMiss;
  public int countContinue;
  /// <summary>
  /// Running total of continues across arcade stages: countContinue is added in at each stage
  /// clear. ResetAllTemporaryData zeroes both.
  /// </summary>
  public int countContinueTotal;
}
