/// <summary>
/// Static container of compile-time constants; because they are const, a changed value takes effect
/// only in assemblies rebuilt against it.
/// </summary>
public static class SaitamaConst
{
    /// <summary>
    /// At 60 FPS, 300 frames keeps the barrier up for 5 seconds.
    /// </summary>
    public const int PLAYER_BARRIER_FRAME = 300;            // バリア持続フレーム数
    public const int BOMB_DAMAGE = 50;                      // ボムダメージ量
    public const float DISPLAY_TOP_POS = 5.0f;              // 画面端上（World）
    /// <summary>
    /// Top and bottom edges are symmetric around world Y 0, giving a visible height of 10 units.
    /// </summary>
    public const float DISPLAY_BOTTOM_POS = -5.0f;          // 画面端下（World）
    /// <summary>
    /// Sits above the bottom edge by 1.5 units so information shown there stays on screen.
    /// </summary>
    public const float DISPLAY_BOTTOM_INFO_POS = -3.5f;     // 画面下（取得情報等の表示調整用）
    /// <summary>
    /// Used as the X offset for enemy and item spawn positions; keep it within the visible width
    /// for the camera aspect.
    /// </summary>
    public const float DISPLAY_SIDE_POS = 2.8f;             // 画面端横（敵・アイテム出現X位置調整用）

    // <Constant.HitOwnShipのため>
    public const float HIT_DEPTH_DEFAULT_LOOP1 = 0.120f;    // 初回ループのhitDrprhデフォルト値 12.0cm
    /// <summary>
    /// Later loops use a smaller default hit depth than the first loop, 0.100 against 0.120.
    /// </summary>
    public const float HIT_DEPTH_DEFAULT_LOOP2 = 0.100f;    // 2周目ループ以降のhitDrprhデフォルト値 10.0cm
                                                            // (川越ガチャ上部背景4 320×2501px 4,380cm)

    // <スクロール速度の定義>
    // ・画像高さ732px
    // ・ステージの長さ7320m
    // ・60FPS・4分（直進 300sec）・CameraのProjectionがOrthographic・ Aspcect:1.78
    //    => 5.5(m/sec. width 10m) => 5.5/60 = 0.0916(m/frame)  ※ずれ脱却確認
    // ・ステージ背景画像を時間と速度によって割り出した枚数 7320m / 0.09
    public const float STAGE01_SCROLL_SPEED_PER_FRAME = 0.01169f;   // 獅子ノ咆哮
    /// <summary>
    /// Counted in frames like the barrier time, so 300 frames is 5 seconds at 60 FPS.
    /// </summary>
    public const int STAGE01_SCROLL_STOP_FRAME = 300;               // スクロール停止フレーム数
    /// <summary>
    /// The boss scroll is 20 times the stage 1 scroll: 0.01169 * 20 = 0.2338.
    /// </summary>
    public const float BOSS01_SCROLL_SPEED_PER_FRAME = 0.2338f;     // 獅子ノ咆哮

    // <ユメノカイラン>（2095m=ループ1回）
    public const float STAGE02_SCROLL_SPEED_PER_FRAME_UP_A = 0.014306334f;      // Ａ（上へループ）
    /// <summary>
    /// Stage 2 has two scroll directions with separate speeds, one for the upward loop and one for
    /// the leftward loop.
    /// </summary>
    public const float STAGE02_SCROLL_SPEED_PER_FRAME_LEFT_B = 0.080000006f;    // Ｂ（左へループ）
    /// <summary>
    /// Written as distance over loop time, 3.5 / 20.0 = 0.175 per frame.
    /// </summary>
    public const float STAGE03_SCROLL_SPEED_PER_FRAME_UP_A = 3.5f / 20.0f;      // がんばる（20sec/loop）
    public const float STAGE03_SCROLL_SPEED_PER_FRAME_LEFT_A = 0.05f;           // 左へループ
    public const float STAGE03_SCROLL_SPEED_PER_FRAME_RIGHT_A = 0.05f;          // 右へループ

    // <喉炎ノ梵鐘>（451m=ループ1回）
    public const float STAGE04_SCROLL_SPEED_PER_FRAME_UP = 0.022266665f;    // 上へループ
    public const float STAGE04_SCROLL_SPEED_PER_FRAME_LEFT = 0.01336f;      // 左へループ

    public const float BOSS04_SCROLL_SPEED_PER_FRAME = 0.1002f;  // 喉炎ノ梵鐘

    // <コラボ>（2025m[1000m+1020m+5m]=ループ1回）
    public const float STAGE05_SCROLL_SPEED_PER_FRAME_UP_A = 0.01f * 1;     // がんばる
    /// <summary>
    /// The 1 and 8 multipliers scale a 0.01 base step, so UP_G scrolls 8 times as fast as UP_A and
    /// UP_C.
    /// </summary>
    public const float STAGE05_SCROLL_SPEED_PER_FRAME_UP_C = 0.01f * 1;     // UP
    public const float STAGE05_SCROLL_SPEED_PER_FRAME_DOWN_E = 0.05f;       // DOWN
    public const float STAGE05_SCROLL_SPEED_PER_FRAME_UP_G = 0.01f * 8;     // UP

    // <ＳＯＡＰチャン>（2160m=ループ1回）
    public const float STAGE06_SCROLL_SPEED_PER_FRAME_UP_A = 0.12f;         // がんばる

    /// <summary>
    /// <EventComponent.cs用>
    /// </summary>
    public const string KEY_SHOT_TYPE = "SHOT_TYPE";        // 選択したショットタイプ
    /// <summary>
    /// Key for the stored temporary stage choice; the VALUE_TMP_STAGE strings below are the values
    /// written under it, so renaming any of them breaks matching against values already saved.
    /// </summary>
    public const string KEY_TMP_STAGE = "KEY_TMP_STAGE";                    // KEY_TMP_STAGEのValue

    /// <summary>
    /// Only A and B routes have temporary stage values, while progress codes also define C and D
    /// routes for 1-5, 2-4 and 2-5.
    /// </summary>
    public const string VALUE_TMP_STAGE_11A = "VALUE_TMP_STAGE_11A";        // ステージ11A
    public const string VALUE_TMP_STAGE_11B = "VALUE_TMP_STAGE_11B";        // ステージ11B
    public const string VALUE_TMP_STAGE_12A = "VALUE_TMP_STAGE_12A";        // ステージ12A
    public const string VALUE_TMP_STAGE_12B = "VALUE_TMP_STAGE_12B";        // ステージ12B
    public const string VALUE_TMP_STAGE_13A = "VALUE_TMP_STAGE_13A";        // ステージ13A
    public const string VALUE_TMP_STAGE_13B = "VALUE_TMP_STAGE_13B";        // ステージ13B
    public const string VALUE_TMP_STAGE_14A = "VALUE_TMP_STAGE_14A";        // ステージ14A
    public const string VALUE_TMP_STAGE_14B = "VALUE_TMP_STAGE_14B";        // ステージ14B
    public const string VALUE_TMP_STAGE_15A = "VALUE_TMP_STAGE_15A";        // ステージ15A
    public const string VALUE_TMP_STAGE_15B = "VALUE_TMP_STAGE_15B";        // ステージ15B

    public const string VALUE_TMP_STAGE_21A = "VALUE_TMP_STAGE_21A";        // ステージ21A
    public const string VALUE_TMP_STAGE_21B = "VALUE_TMP_STAGE_21B";        // ステージ21B
    public const string VALUE_TMP_STAGE_22A = "VALUE_TMP_STAGE_22A";        // ステージ22A
    public const string VALUE_TMP_STAGE_22B = "VALUE_TMP_STAGE_22B";        // ステージ22B
    public const string VALUE_TMP_STAGE_23A = "VALUE_TMP_STAGE_23A";        // ステージ23A
    public const string VALUE_TMP_STAGE_23B = "VALUE_TMP_STAGE_23B";        // ステージ23B
    public const string VALUE_TMP_STAGE_24A = "VALUE_TMP_STAGE_24A";        // ステージ24A
    public const string VALUE_TMP_STAGE_24B = "VALUE_TMP_STAGE_24B";        // ステージ24B
    public const string VALUE_TMP_STAGE_25A = "VALUE_TMP_STAGE_25A";        // ステージ25A
    public const string VALUE_TMP_STAGE_25B = "VALUE_TMP_STAGE_25B";        // ステージ25B

    /// <summary>
    /// Progress codes are stage number times 10 plus the route letter offset (A=0, B=1, C=2, D=3),
    /// e.g. 1-5C is 15*10+2 = 152, and tutorials use 1 to 10 so every tutorial value sorts below
    /// every stage value.
    /// </summary>
    public const int PROGRESS_STAGE_11A = 110;      // Stage 1-1A クリア
    public const int PROGRESS_STAGE_11B = 111;      // Stage 1-1B クリア
    public const int PROGRESS_STAGE_12A = 120;      // Stage 1-2A クリア
    public const int PROGRESS_STAGE_12B = 121;      // Stage 1-2B クリア
    public const int PROGRESS_STAGE_13A = 130;      // Stage 1-3A クリア
    public const int PROGRESS_STAGE_13B = 131;      // Stage 1-3B クリア
    public const int PROGRESS_STAGE_14A = 140;      // Stage 1-4A クリア
    public const int PROGRESS_STAGE_14B = 141;      // Stage 1-4B クリア
    public const int PROGRESS_STAGE_15A = 150;      // Stage 1-5A クリア
    public const int PROGRESS_STAGE_15B = 151;      // Stage 1-5B クリア
    public const int PROGRESS_STAGE_15C = 152;      // Stage 1-5C クリア
    public const int PROGRESS_STAGE_15D = 153;      // Stage 1-5D クリア

    public const int PROGRESS_STAGE_21A = 210;      // Stage 2-1A クリア
    public const int PROGRESS_STAGE_21B = 211;      // Stage 2-1B クリア
    public const int PROGRESS_STAGE_22A = 220;      // Stage 2-2A クリア
    public const int PROGRESS_STAGE_22B = 221;      // Stage 2-2B クリア
    public const int PROGRESS_STAGE_23A = 230;      // Stage 2-3A クリア
    public const int PROGRESS_STAGE_23B = 231;      // Stage 2-3B クリア
    public const int PROGRESS_STAGE_24A = 240;      // Stage 2-4A クリア
    public const int PROGRESS_STAGE_24B = 241;      // Stage 2-4B クリア
    public const int PROGRESS_STAGE_24C = 242;      // Stage 2-4C クリア
    public const int PROGRESS_STAGE_25A = 250;      // Stage 2-5A クリア
    public const int PROGRESS_STAGE_25B = 251;      // Stage 2-5B クリア
    public const int PROGRESS_STAGE_25C = 252;      // Stage 2-5C クリア
    public const int PROGRESS_STAGE_25D = 253;      // Stage 2-5D クリア
    /// <summary>
    /// The epilogue follows the 2-5 values as 26*10+0 = 260, keeping the sequence ordered after the
    /// last stage.
    /// </summary>
    public const int PROGRESS_STAGE_26A = 260;      // エピローグ
    public const int PROGRESS_TUTORIAL_01 = 1;      // チュートリアル01
    public const int PROGRESS_TUTORIAL_02 = 2;      // チュートリアル02
    public const int PROGRESS_TUTORIAL_03 = 3;      // チュートリアル03
    public const int PROGRESS_TUTORIAL_04 = 4;      // チュートリアル04
    public const int PROGRESS_TUTORIAL_05 = 5;      // チュートリアル05
    public const int PROGRESS_TUTORIAL_06 = 6;      // チュートリアル06
    public const int PROGRESS_TUTORIAL_07 = 7;      // チュートリアル07
    public const int PROGRESS_TUTORIAL_08 = 8;      // チュートリアル08
    public const int PROGRESS_TUTORIAL_09 = 9;      // チュートリアル09
    public const int PROGRESS_TUTORIAL_10 = 10;     // チュートリアル10

    /// <summary>
    /// <CounterEnemyScript.cs用>
    /// PROGRESSと対になる数値
    /// </summary>
    public const int CURRENT_STAGE_11A = 110;
    public const int CURRENT_STAGE_11B = 111;
    public const int CURRENT_STAGE_12A = 120;
    public const int CURRENT_STAGE_12B = 121;
    public const int CURRENT_STAGE_13A = 130;
    public const int CURRENT_STAGE_13B = 131;
    public const int CURRENT_STAGE_14A = 140;
    public const int CURRENT_STAGE_14B = 141;
    public const int CURRENT_STAGE_15A = 150;
    public const int CURRENT_STAGE_15B = 151;
    public const int CURRENT_STAGE_15C = 152;
    public const int CURRENT_STAGE_15D = 153;

    public const int CURRENT_STAGE_21A = 210;
    public const int CURRENT_STAGE_21B = 211;
    public const int CURRENT_STAGE_22A = 220;
    public const int CURRENT_STAGE_22B = 221;
    public const int CURRENT_STAGE_23A = 230;
    public const int CURRENT_STAGE_23B = 231;
    public const int CURRENT_STAGE_24A = 240;
    public const int CURRENT_STAGE_24B = 241;
    public const int CURRENT_STAGE_24C = 242;
    public const int CURRENT_STAGE_25A = 250;
    public const int CURRENT_STAGE_25B = 251;
    public const int CURRENT_STAGE_25C = 252;
    public const int CURRENT_STAGE_25D = 253;
    public const int CURRENT_STAGE_26A = 260;      // エピローグ
}
