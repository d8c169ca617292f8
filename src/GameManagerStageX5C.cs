/*
 * Spawns another stage's enemies on a stgFrameCount timeline. Fixed frames and windows spawn
 * Pirania at random x near the top, Detteiu at frame 850 and Madam at frame 3780, and frame 600
 * loads the navigator's voice list. The public static flags isDestroyedDetteiu and
 * isDestroyedMadam, cleared in Start, gate the Atsubei waves and the hand-over: once
 * isDestroyedMadam is true, counterNextArea steps each frame and times the BGM fade, the warning
 * and the derived class's GenerateNewArea.
 */
using UnityEngine;


/// <summary>
/// 8面ベータテスト用ステージ進行制御クラス
/// </summary>
public abstract class GameManagerStageX5C : MonoBehaviourEx
{
    // バグ見つけて偉い人しか通過できない道
    public static bool isDestroyedDetteiu = false;
    public static bool isDestroyedMadam = false;

    // サブステージで出てくる可能性がある敵オブジェクトたちのPrefab
    protected GameObject enemyAtsubei = null;
    /// <summary>
    /// Prefabs start null and must be assigned by a derived class before their spawn frames.
    /// </summary>
    protected GameObject enemyPirania = null;
    protected GameObject enemyDetteiu = null;
    protected GameObject enemyMadam = null;

    /// <summary>
    /// Counts only the frames after isDestroyedMadam turns true; 0 is the first of those frames.
    /// </summary>
    protected int counterNextArea = 0;

    // 次のエリアの生成は派生クラスで実装
    protected abstract void GenerateNewArea();

    // 乱数
    protected System.Random rnd = new System.Random(0);


    // Use this for initialization
    protected void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);
        // ステージフラグを初期化
        isDestroyedDetteiu = false;
        isDestroyedMadam = false;

    }



    // 毎フレーム行う処理
    public override void StgFixedUpdate()
    {
        // カウント600で無線機からのメッセージリストを読み込み
        if (stgFrameCount == 600)
        {
            // チュートリアルモードから戻ってきたりすると、入力受付モードフラグが true になってしまうので明示的に false へ
            CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.STAGE;
            // ページ数を1 冒頭から再生するように
            CanvasInformationNavigate.ResetAllParam();
            CanvasInformationNavigate.ReadVoiceListFile();
        }



        // ピラニアの細かい演出
        if (stgFrameCount >= 50 && stgFrameCount < 250 && stgFrameCount % 50 == 0)
        {
            GenerateEnemyPiraniaLeft();
        }
        // From 350 to 899, right spawns fall on 10 mod 40 (370 to 890, 14 spawns) and left spawns
        // on 20 mod 40 (380 to 860, 13 spawns), so the sides alternate 10 frames apart.
        if (stgFrameCount >= 350 && stgFrameCount < 900 &&  stgFrameCount % 40 == 10)
        {
            GenerateEnemyPiraniaRight();
        }
        if (stgFrameCount >= 350 && stgFrameCount < 900 &&  stgFrameCount % 40 == 20)
        {
            GenerateEnemyPiraniaLeft();
        }
        if (stgFrameCount == 850)
        {
            GenerateDetteiu();
        }


        // 遅漏あとべーの猛攻
        if (stgFrameCount >= 1500 && stgFrameCount < 3900 && stgFrameCount % 300 <= 180 && stgFrameCount % 10 == 7)
        {
            // Spawns happen only in the first 181 frames of each 300; 1500 has remainder 0, so
            // windows start at 1500, 1800 and so on up to 3600. The helpers return before drawing
            // from rnd while isDestroyedDetteiu is false.
            GenerateEnemyIfQuickAtsubeiRight();
        }
        if (stgFrameCount >= 1500 && stgFrameCount < 3900 && stgFrameCount % 300 <= 180 && stgFrameCount % 10 == 5)
        {
            GenerateEnemyIfQuickAtsubeiLeft();
        }



        // ピラニアの細かい演出
        if (stgFrameCount >= 3950 && stgFrameCount < 4100 &&  stgFrameCount % 50 == 10)
        {
            GenerateEnemyPiraniaRight();
        }
        if (stgFrameCount >= 4150 && stgFrameCount < 4350 &&  stgFrameCount % 50 == 20)
        {
            GenerateEnemyPiraniaLeft();
        }
        if (stgFrameCount >= 4350 && stgFrameCount < 4550 &&  stgFrameCount % 25 == 10)
        {
            GenerateEnemyPiraniaRight();
        }
        if (stgFrameCount >= 4350 && stgFrameCount < 4550 &&  stgFrameCount % 25 == 20)
        {
            GenerateEnemyPiraniaLeft();
        }


        // Madam spawns at 3780, before the later Pirania windows, even though this check is
        // written after them.
        if (stgFrameCount == 3780)
        {
            GenerateMadam();
        }

        // Because counterNextArea keeps rising past 360, each step fires once: the BGM fade at 0,
        // the warning at 60 and the new area at 360.
        if (isDestroyedMadam) 
        {
            if (counterNextArea == 0) 
            {
                GameManagerAudio.StopBgmgradually();
            }
            if (counterNextArea == 60) 
            {
                CanvasWarningCall.ActivateWarningCall();
            }
            if (counterNextArea == 360) 
            {
                GenerateNewArea();
            }
            counterNextArea++;
        }


    }



    private void GenerateEnemyIfQuickAtsubeiLeft()
    {
        // デッテイウ動向に合わせる
        if (!isDestroyedDetteiu) return;

        switch (rnd.Next(0, 2))
        {
            case 0:
                GenerateEnemyAtsubei(-2.0f + (float)rnd.NextDouble() * -1.5f, 6.0f);
                break;
            case 1:
                GenerateEnemyAtsubei(-3.5f, 4.0f + (float)rnd.NextDouble() * 3.5f);
                break;
        }
    }


    private void GenerateEnemyIfQuickAtsubeiRight()
    {
        // デッテイウ動向に合わせる
        if (!isDestroyedDetteiu) return;

        switch (rnd.Next(0, 2))
        {
            case 0:
                GenerateEnemyAtsubei(2.0f + (float)rnd.NextDouble() * 1.5f, 6.0f);
                break;
            case 1:
                GenerateEnemyAtsubei(3.5f, 4.0f + (float)rnd.NextDouble() * 3.5f);
                break;
        }
    }

    private void GenerateEnemyPiraniaLeft()
    {
        // Negating NextDouble * 2 puts left Pirania at x in (-2, 0]; right ones land in [0, 2),
        // all at y 6.
        GeneratePirania(-(float)rnd.NextDouble() * 2f, 6.0f);
    }

    private void GenerateEnemyPiraniaRight()
    {
        GeneratePirania((float)rnd.NextDouble() * 2f, 6.0f);
    }

    private void GenerateEnemyAtsubei(float posX, float posY)
    {
        GameObject enemy = Instantiate(enemyAtsubei);
        enemy.transform.position = new Vector3(posX, posY, 0);
        enemy.name = "EnemyKobatonAtsubei";
    }

    private void GeneratePirania(float posX, float posY)
    {
        GameObject enemy = Instantiate(enemyPirania);
        enemy.transform.position = new Vector3(posX, posY, 0);
        enemy.name = "EnemyPirania";
    }

    private void GenerateDetteiu()
    {
        // No position is set, so Detteiu and Madam appear at their prefabs' own positions.
        GameObject enemy = Instantiate(enemyDetteiu);
        enemy.name = "EnemyDetteiu";
    }

    private void GenerateMadam()
    {
        GameObject enemy = Instantiate(enemyMadam);
        enemy.name = "EnemyMadam";
    }

}
