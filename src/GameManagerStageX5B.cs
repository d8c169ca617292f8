/*
 * Spawns one stage's enemies on a timeline driven by stgFrameCount. Each StgFixedUpdate compares
 * the count with fixed frames or frame windows and calls helpers that instantiate one of the
 * protected prefabs at a position and name it. A derived class supplies those prefabs,
 * ResetBackGroundColor and GenerateNewArea; GenerateNewArea is called at frame 6962. The public
 * static isDestroyedYamada, cleared in Start, gates the gold Atsubei and the SaitamaFly spawns.
 * Random positions come from a System.Random seeded with 0, so a run repeats exactly as long as
 * the order of rnd calls stays the same.
 */
using UnityEngine;


/// <summary>
/// 7面ベータテスト用ステージ進行制御クラス
/// </summary>
public abstract class GameManagerStageX5B : MonoBehaviourEx 
{
    // バグ見つけて偉い人しか通過できない道
    public static bool isDestroyedYamada = false;

    // サブステージで出てくる可能性がある敵オブジェクトたちのPrefab
    protected GameObject enemyAtsubei = null;
    /// <summary>
    /// All prefab fields start null; if a spawn frame is reached before a derived class assigns the
    /// matching prefab, Instantiate throws.
    /// </summary>
    protected GameObject enemyAtsubeiGold = null;
    protected GameObject enemyMararia = null;
    protected GameObject enemyGobo = null;
    protected GameObject enemyMiso = null;
    protected GameObject enemyJumangokuA = null;
    protected GameObject enemyJumangokuB = null;
    protected GameObject enemyKobatonFemale = null;
    protected GameObject enemyYamada = null;
    protected GameObject enemySaitamaFly = null;

    // 背景色のリセットは派生クラスで実装
    protected abstract void ResetBackGroundColor();
    // 次のエリアの生成は派生クラスで実装
    protected abstract void GenerateNewArea();

    // 乱数
    protected System.Random rnd = new System.Random(0);



    // Use this for initialization
    protected void Start()
    {
        // Start also clears isDestroyedYamada, because a static keeps its value between plays and
        // would otherwise enable the gated spawns at once.
        SaitamaUtil.RegisterGameObject(this.gameObject);
        // ステージフラグを初期化
        isDestroyedYamada = false;

    }



    // 毎フレーム行う処理
    public override void StgFixedUpdate()
    {
        // カウント1で無線機からのメッセージリストを読み込み
        if (stgFrameCount == 1)
        {
            // チュートリアルモードから戻ってきたりすると、入力受付モードフラグが true になってしまうので明示的に false へ
            CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.STAGE;
            // ページ数を1 冒頭から再生するように
            CanvasInformationNavigate.ResetAllParam();
            CanvasInformationNavigate.ReadVoiceListFile();
        }



        // 無線機からも消去
        if (stgFrameCount == 10)
        {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
        }

        // 無線機を再出現
        if (stgFrameCount == 80)
        {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;
        }



        if (stgFrameCount == 240)
        {
            GenerateJumangokuA(-1.2f, 6.5f);
        }
        if (stgFrameCount == 241)
        {
            GenerateJumangokuA(1.2f, 6.5f);
        }

        // 豆乳救済のマラリア 中央へ6発
        if (stgFrameCount >= 750 && stgFrameCount <= 800 && stgFrameCount % 10 == 0)
        {
            // Frames 750 to 800 in steps of 10 make six calls.
            GenerateMarariaRandomPosCenter();
        }



        // 味噌
        if (stgFrameCount == 1050)
        {
            GenerateMiso(-0.1f);
        }



        // 途中で固定砲台編に入っておく
        if (stgFrameCount == 1300)
        {
            PlayerManager.isTransitFly = true;
        }



        // 3始
        if (stgFrameCount == 1500)
        {
            GenerateEnemiesKobatonFemaleRight();
        }
        if (stgFrameCount == 1800)
        {
            GenerateEnemiesKobatonFemaleLeft();
        }
        if (stgFrameCount >= 2100 && stgFrameCount <= 2125 && stgFrameCount % 5 == 0)
        {
            // Frames 2100 to 2125 with remainder 0 mod 5 give six right-side spawns; 2200 to 2225
            // gives six left ones, and three Gobo come in between at frames 2210 to 2212.
            GenerateEnemiesAtsubeiRight();
        }
        if (stgFrameCount >= 2200 && stgFrameCount <= 2225 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        if (stgFrameCount == 2210)
        {
            GenerateGobo(0);
        }
        if (stgFrameCount == 2211)
        {
            GenerateGobo(+2.5f);
        }
        if (stgFrameCount == 2212)
        {
            GenerateGobo(-2.5f);
        }
        if (stgFrameCount >= 2300 && stgFrameCount <= 2325 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiRight();
        }
        // This left series uses remainder 1, frames 2301 to 2326, so each left spawn lands one
        // frame after its right partner.
        if (stgFrameCount >= 2300 && stgFrameCount <= 2326 && stgFrameCount % 5 == 1)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        if (stgFrameCount == 2350)
        {
            GenerateGobo(1.4f);
        }
        if (stgFrameCount == 2351)
        {
            GenerateGobo(-1.4f);
        }



        // 後悔しないように2回出す
        if (stgFrameCount == 2700)
        {
            GenerateJumangokuB(-3.0f, 6.5f);
        }
        // Between 2700 and 2859, right spawns fall on 10 mod 20 and left spawns on 5 mod 20, eight
        // of each; the same block repeats from 3000.
        if (stgFrameCount >= 2700 && stgFrameCount < 2860 && stgFrameCount % 20 == 10)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (stgFrameCount >= 2700 && stgFrameCount < 2860 && stgFrameCount % 20 == 5)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        if (stgFrameCount == 3000)
        {
            GenerateJumangokuB(3.0f, 6.5f);
        }
        if (stgFrameCount >= 3000 && stgFrameCount < 3160 && stgFrameCount % 20 == 10)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (stgFrameCount >= 3000 && stgFrameCount < 3160 && stgFrameCount % 20 == 5)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        if (stgFrameCount >= 3000 && stgFrameCount <= 3600)
        {
            // ResetBackGroundColor runs on every frame from 3000 to 3600 inclusive, 601 calls, so
            // the derived implementation must tolerate repeated calls.
            ResetBackGroundColor();
        }



        // 細かい演出
        if (stgFrameCount == 3300)
        {
            GenerateJumangokuB(-3.0f, 6.5f);
        }
        if (stgFrameCount == 3450)
        {
            GenerateJumangokuB(3.0f, 6.5f);
        }
        if (stgFrameCount >= 3500 && stgFrameCount < 3600 && stgFrameCount % 10 == 7)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (stgFrameCount >= 3500 && stgFrameCount < 3600 && stgFrameCount % 10 == 5)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        if (stgFrameCount == 3700)
        {
            GenerateEnemyYamada(5.8f, 3.5f);
        }



        // 遅漏あとべーの猛攻
        if (stgFrameCount >= 5000 && stgFrameCount < 6600 && stgFrameCount % 300 <= 180 && stgFrameCount % 10 == 7)
        {
            // Gold waves spawn only while frame % 300 is 0 to 180. Frame 5000 has remainder 200,
            // so the windows are 5100-5280, 5400, 5700, 6000 and 6300; each gives 18 right spawns
            // on frames ending in 7 (5107 to 5277) and 18 left spawns on frames ending in 5.
            GenerateEnemyIfQuickAtsubeiRightGold();
        }
        if (stgFrameCount >= 5000 && stgFrameCount < 6600 && stgFrameCount % 300 <= 180 && stgFrameCount % 10 == 5)
        {
            GenerateEnemyIfQuickAtsubeiLeftGold();
        }
        if (stgFrameCount == 6000)
        {
            // A single SaitamaFly at frame 6000, also gated on isDestroyedYamada.
            GenerateIfQuickSaitamaFly();
        }



        if (stgFrameCount == 6600)
        {
            GenerateJumangokuB(-3.0f, 6.5f);
        }
        if (stgFrameCount >= 6600 && stgFrameCount < 6800 && stgFrameCount % 10 == 7)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (stgFrameCount >= 6600 && stgFrameCount < 6800 && stgFrameCount % 10 == 5)
        {
            GenerateEnemiesAtsubeiLeft();
        }



        if (stgFrameCount == 6962)
        {
            // Frame 6962 hands over to the derived class's next area; no spawn frame in this class
            // comes after it.
            GenerateNewArea();
        }

    }



    /// <summary>
    /// ルール追加
    /// </summary>
    private void GenerateEnemiesKobatonFemaleRight()
    {
        // The Right group is placed at negative x, from -2 to -4, with angle 120; the Left group
        // mirrors it at positive x with angle 60.
        GenerateKobatonFemale(-2.0f, 1.0f, 120.0f);
        GenerateKobatonFemale(-3.0f, 1.2f, 120.0f);
        GenerateKobatonFemale(-4.0f, 1.4f, 120.0f);
        GenerateKobatonFemale(-2.4f, 0.0f, 120.0f);
        GenerateKobatonFemale(-3.6f, 0.2f, 120.0f);

    }
    private void GenerateEnemiesKobatonFemaleLeft()
    {
        GenerateKobatonFemale(+2.0f, 1.0f, 60.0f);
        GenerateKobatonFemale(+3.0f, 1.2f, 60.0f);
        GenerateKobatonFemale(+4.0f, 1.4f, 60.0f);
        GenerateKobatonFemale(+2.4f, 0.0f, 60.0f);
        GenerateKobatonFemale(+3.6f, 0.2f, 60.0f);

    }


    private void GenerateEnemiesAtsubeiRight()
    {
        // rnd.Next(0, 2) returns 0 or 1. Case 0 spawns at y 6 with x in [2.0, 3.5); case 1 spawns
        // at x 3.5 with y in [4.0, 7.5). Every call draws twice from rnd, so each spawn shifts all
        // later random positions.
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

    private void GenerateEnemiesAtsubeiLeft()
    {
        switch (rnd.Next(0, 2))
        {
            case 0:
                // This mirrors the right helper: NextDouble times -1.5 puts x in (-3.5, -2.0].
                GenerateEnemyAtsubei(-2.0f + (float)rnd.NextDouble() * -1.5f, 6.0f);
                break;
            case 1:
                GenerateEnemyAtsubei(-3.5f, 4.0f + (float)rnd.NextDouble() * 3.5f);
                break;
        }
    }

    private void GenerateEnemyIfQuickAtsubeiLeftGold()
    {
        // ヤマダ動向に合わせる
        if (!isDestroyedYamada) return;

        // The guard returns before any draw, so rnd is untouched while the flag is false, and
        // whether the flag is set changes every later random position.
        switch (rnd.Next(0, 2))
        {
            case 0:
                GenerateEnemyAtsubeiGold(-2.0f + (float)rnd.NextDouble() * -1.5f, 6.0f);
                break;
            case 1:
                GenerateEnemyAtsubeiGold(-3.5f, 4.0f + (float)rnd.NextDouble() * 3.5f);
                break;
        }
    }


    private void GenerateEnemyIfQuickAtsubeiRightGold()
    {
        // ヤマダ動向に合わせる
        if (!isDestroyedYamada) return;

        switch (rnd.Next(0, 2))
        {
            case 0:
                GenerateEnemyAtsubeiGold(2.0f + (float)rnd.NextDouble() * 1.5f, 6.0f);
                break;
            case 1:
                GenerateEnemyAtsubeiGold(3.5f, 4.0f + (float)rnd.NextDouble() * 3.5f);
                break;
        }
    }

    protected void GenerateMarariaRandomPosCenter()
    {
        // NextDouble is in [0, 1), so x lands in [-0.5, 0.5), spawned at y 5.5.
        float posX = (float)rnd.NextDouble() * 1f - 0.5f;
        GenerateMararia(posX, 5.5f);
    }

    protected void GenerateMararia(float posX, float posY)
    {
        GameObject enemy = Instantiate(enemyMararia);
        enemy.transform.position = new Vector3(posX, posY, 0);
        enemy.name = "EnemyMararia";
    }

    protected void GenerateGobo(float posX)
    {
        GameObject enemy = Instantiate(enemyGobo);
        enemy.transform.position = new Vector3(posX, 0, 0);
        enemy.name = "EnemyGobo";
    }

    protected void GenerateMiso(float posX)
    {
        GameObject enemy = Instantiate(enemyMiso);
        // The world position is set before parenting; assigning transform.parent keeps that world
        // position, and from then on the enemy moves with BackGroundManager.instance.
        enemy.transform.position = new Vector3(posX, 6, 0);
        // 背景の速度に引っ張られてほしいので、親子付けする
        enemy.transform.parent = BackGroundManager.instance.transform;
        enemy.name = "EnemyMiso";
    }

    private void GenerateJumangokuA(float posX, float posY)
    {
        GameObject enemy = Instantiate(enemyJumangokuA);
        enemy.transform.position = new Vector3(posX, posY, 0);
        enemy.name = "EnemyJumangokuA";
    }

    private void GenerateJumangokuB(float posX, float posY)
    {
        GameObject enemy = Instantiate(enemyJumangokuB);
        enemy.transform.position = new Vector3(posX, posY, 0);
        enemy.name = "EnemyJumangokuB";
    }

    private void GenerateKobatonFemale(float posX, float posY, float angle)
    {
        GameObject enemy = Instantiate(enemyKobatonFemale);
        // The instance has no parent, so localPosition here equals the world position.
        enemy.transform.localPosition = new Vector3(posX, posY, 0);
        enemy.GetComponent<EnemyX4SmallKobatonFemale>().moveRotateAngle = angle;
        enemy.name = "EnemyKobatonFemale";
    }

    private void GenerateEnemyAtsubei(float posX, float posY)
    {
        GameObject enemy = Instantiate(enemyAtsubei);
        enemy.transform.position = new Vector3(posX, posY, 0);
        enemy.name = "EnemyKobatonAtsubei";
    }

    private void GenerateEnemyAtsubeiGold(float posX, float posY)
    {
        GameObject enemy = Instantiate(enemyAtsubeiGold);
        enemy.transform.position = new Vector3(posX, posY, 0);
        enemy.name = "EnemyKobatonAtsubeiGold";
    }

    private void GenerateEnemyYamada(float posX, float posY)
    {
        GameObject enemy = Instantiate(enemyYamada);
        enemy.transform.position = new Vector3(posX, posY, 0);
        enemy.name = "EnemyKobatonYamada";
    }


    // ヤマダを破壊した後しか出てこない
    private void GenerateIfQuickSaitamaFly()
    {
        // ヤマダ動向に合わせる
        if (!isDestroyedYamada) return;
        // No position is set, so the enemy appears wherever the prefab's own transform places it.
        GameObject enemy = Instantiate(enemySaitamaFly);
        enemy.name = "EnemySaitamaFly";
    }

}
