/*
 * Runs a fixed spawn schedule keyed to stgFrameCount. Subclasses fill the protected prefab fields
 * in their Start, and the helpers instantiate those prefabs. Cars, vanillas and the hidden enemy
 * are parented to BackGroundManager.instance so they scroll with the background. Saiboku, Malaria
 * and Jumangoku are placed in plain world coordinates. The schedule ends by stopping the BGM,
 * showing a warning and calling GenerateNewArea, which subclasses use to hand over to the next
 * manager.
 */
using UnityEngine;

public abstract class GameManagerStageX2A : MonoBehaviourEx
{

    /// <summary>
    /// These are null until a subclass Start loads them, and every generator here instantiates one
    /// of them.
    /// </summary>
    protected GameObject enemyCarBlue;
    protected GameObject enemyCarRed;
    protected GameObject enemyVainilla;
    protected GameObject enemySaiboku;
    protected GameObject enemyMalaria;
    protected GameObject enemyJumangoku;
    protected GameObject enemySaitamaKakure;

    /**
     * 次のマップを生成する
     */
    protected abstract void GenerateNewArea();

    /// <summary>
    /// Subclass Start methods call this first so the object is registered before they load prefabs.
    /// </summary>
    protected void Start ()
    {
        // SaitamaUtil 登録
        SaitamaUtil.RegisterGameObject(this.gameObject);
    }

    /// <summary>
    /// Each block tests for equality, so it fires only on the call where the counter equals its
    /// value; the order of the blocks does not matter. The navigation reset at frame 10 comes after
    /// the spawns at frames 1 and 2.
    /// </summary>
    public override void StgFixedUpdate()
    {
        if (stgFrameCount == 10)
        {
            CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.STAGE;
            CanvasInformationNavigate.ResetAllParam();
            CanvasInformationNavigate.ReadVoiceListFile();
        }
        // ① 青車
        if (stgFrameCount == 1)
        {
            GenerateBlueCarLocalPos(3.1f, -28.8f, 10f, 0f); // 左1
        }
        // This is a second block on frame 1, so both blue cars appear on the same step.
        if (stgFrameCount == 1)
        {
            GenerateBlueCarLocalPos(1.3f, -29.8f, 15f, 0f); // 左2
        }
        // 貞ボク
        if (stgFrameCount == 2)
        {
            GenerateSaiboku(-1.5f, 5.6f);
        }
        if (stgFrameCount == 100)
        {
            GenerateVanilla(2f, -21f, 21f, EnemyX1SmallVanilla.TYPE_DIRECTION.RIGHT);
        }
        // ⑦ 青車
        if (stgFrameCount == 200)
        {
            // Diagonal line of six cars: i = 0 sits at (-3.1, -20) and i = 5 at (3.1, -17.5), each
            // 1.24 right and 0.5 higher than the last.
            for(int i=0; i<6;i++)
            {
                GenerateBlueCarLocalPos(-3.1f + 1.24f * i, -20f + 0.5f * i, 200f, 0f);
            }
        }
        // 隠れボスとマラリアおばさん
        if (stgFrameCount == 300)
        {
            GenerateEnemiesSaitamaKakure(-2.2f, 6.92f);
        }
        // ⑪ ジュマンゴク
        if (stgFrameCount == 500)
        {
            GenerateJumangoku(2f, 10f);
        }
        // ⑫ 青車
        if (stgFrameCount == 1000)
        {
            // Two rows of five cars with angles 200 and 20 and speed 0.005: the right row spans x
            // from -0.6 to 5.52, the left row from -4.4 to 1.72, and each car is 0.52 higher than
            // the previous one.
            for (int i = 0; i < 5; i++)
            {
                GenerateBlueCarLocalPos(-0.6f + i * 1.53f, -5.3f + i * 0.52f, 200f, 0.005f); // 右
            }
            for (int i = 0; i < 5; i++)
            {
                GenerateBlueCarLocalPos(-4.4f + i * 1.53f, -5.9f + i * 0.52f, 20f, 0.005f); // 左
            }
        }
        // ⑬ マラリア
        if (stgFrameCount == 1420)
        {
            // Twelve Malaria in three waves of four. Each wave is 0.5 higher and stops 0.5 further
            // than the last, so stop positions run from 2 to 4.5.
            for (int i = 0; i < 3; i++)
            {
                GenerateMararia(2.5f, 6.5f + i * 0.5f, 2f + i * 0.5f);
                GenerateMararia(2f, 7f + i * 0.5f, 2.5f + i * 0.5f);
                GenerateMararia(1.5f, 7.5f + i * 0.5f, 3f + i * 0.5f);
                GenerateMararia(1f, 7.5f + i * 0.5f, 3.5f + i * 0.5f);
            }
        }
        // ジュマンゴク
        if (stgFrameCount == 1600)
        {
            GenerateJumangoku(-1.3f, 10f);
        }
        // ジュマンゴク2
        if (stgFrameCount == 1610)
        {
            GenerateJumangoku(-0.1f, 12.4f);
        }
        // 隠れボスとマラリアおばさん
        if (stgFrameCount == 1700)
        {
            GenerateEnemiesSaitamaKakure(-2.2f, 7.4f);
        }
        // ⑭ 青車、赤車
        if (stgFrameCount == 2000)
        {
            // All cars in these waves use angle 270 and speed 0, so they only move as the
            // background scrolls.
            GenerateBlueCarLocalPos(-1.5f, 13f, 270f, 0f);
            GenerateBlueCarLocalPos(-0.8f, 13f, 270f, 0f);
            GenerateBlueCarLocalPos(0f, 13f, 270f, 0f);
            GenerateBlueCarLocalPos(0.8f, 13f, 270f, 0f);
            GenerateBlueCarLocalPos(1.5f, 13f, 270f, 0f);
        }
        if (stgFrameCount == 2100)
        {
            GenerateBlueCarLocalPos(-2.3f, 15.6f, 270f, 0f);
            GenerateBlueCarLocalPos(-0.8f, 15.6f, 270f, 0f);
            GenerateBlueCarLocalPos(0f, 15.6f, 270f, 0f);
            GenerateBlueCarLocalPos(0.8f, 15.6f, 270f, 0f);
            GenerateBlueCarLocalPos(0.8f, 15.6f, 270f, 0f);
            GenerateBlueCarLocalPos(2.3f, 15.6f, 270f, 0f);
        }
        if (stgFrameCount == 2200)
        {
            GenerateBlueCarLocalPos(-1.5f, 18.6f, 270f, 0f);
            GenerateBlueCarLocalPos(-0.8f, 18.6f, 270f, 0f);
            GenerateRedCarLocalPos(0f, 18.6f, 270f);
        }
        if (stgFrameCount == 2250)
        {
            // GenerateVanilla returns the instance so this one can be given a bomb after creation.
            GameObject p = GenerateVanilla(1.7f, 20.5f, 0f, EnemyX1SmallVanilla.TYPE_DIRECTION.RIGHT);
            p.GetComponent<EnemyX1SmallVanilla>().hasBomb = true;
        }
        if (stgFrameCount == 2800)
        {
            GenerateJumangoku(-1.8f, 8f);
        }
        // BGM 停止
        if (stgFrameCount == 3180)
        {
            StopBgmgradually();
        }
        // 警告
        if (stgFrameCount == 3300)
        {
            CallWarning();
        }
        // 新しいマップ
        if (stgFrameCount == 3600)
        {
            // In subclasses this creates the next manager and destroys this object, so the
            // schedule stops here.
            GenerateNewArea();
        }
    }

    /**
     * ステージの BGM をゆっくり止める
     */
    private void StopBgmgradually()
    {
        GameManagerAudio.StopBgmgradually();
    }

    /**
     * 警告を呼びかける
     */
    private void CallWarning()
    {
        CanvasWarningCall.ActivateWarningCall();
    }

    /**
     * 強制スクロールゾーンで降ってくる青車
     * @param posx 
	 * @param posy  
     * @param angle 
     */
    private void GenerateBlueCarLocalPos(float posx, float posy, float angle, float speed)
    {
        GameObject carBlue = Instantiate(this.enemyCarBlue);
        // Parenting to BackGroundManager.instance makes the position below relative to the
        // background and carries the car along with its scroll; instance must already exist.
        carBlue.transform.parent = BackGroundManager.instance.transform;
        carBlue.transform.localPosition = new Vector3(posx, posy, 0);
        // eulerAngles sets world rotation, so the angle does not depend on the parent's rotation.
        carBlue.transform.eulerAngles = new Vector3(0, 0, angle);
        // The prefab must carry EnemyX2SmallCarBlue, or GetComponent returns null and this line
        // throws.
        carBlue.GetComponent<EnemyX2SmallCarBlue>().moveSpeed = speed;
        carBlue.name = "EnemyCarBlue";
    }

    /**
     * 強制スクロールゾーンで降ってくる赤車
     * @param posx 
	 * @param posy  
     * @param angle 
     */
    private void GenerateRedCarLocalPos(float posx, float posy, float angle)
    {
        GameObject carRed = Instantiate(this.enemyCarRed);
        carRed.transform.parent = BackGroundManager.instance.transform;
        carRed.transform.localPosition = new Vector3(posx, posy, 0);
        carRed.transform.eulerAngles = new Vector3(0, 0, angle);
        // Red cars always get speed 0, unlike blue cars, which take it as a parameter.
        carRed.GetComponent<EnemyX2SmallCarRed>().moveSpeed = 0f;
        carRed.name = "EnemyCarRed";
    }

    /**
     * 強制スクロールゾーンで降ってくるバニラ
     * @param posX 自分の座標X
     * @param posY 自分の座標Y
     * @param angleZ 自分の角度Z （向きを変えたい場合に使う）
     */
    private GameObject GenerateVanilla(float posX, float posY, float angleZ, EnemyX1SmallVanilla.TYPE_DIRECTION type)
    {
        GameObject returnObj = Instantiate(this.enemyVainilla);
        returnObj.transform.parent = BackGroundManager.instance.transform;
        returnObj.transform.localPosition = new Vector3(posX, posY, 0);
        returnObj.transform.eulerAngles = new Vector3(0, 0, angleZ);
        returnObj.GetComponent<EnemyX1SmallVanilla>().typeDirection = type;

        returnObj.name = "EnemyVanilla";

        return returnObj;
    }

    /**
     * 隠れしボスとマラリアおばさん
     * @param posX 自分の座標X
     * @param posY 自分の座標Y
     */
    private void GenerateEnemiesSaitamaKakure(float posX, float posY)
    {
        GameObject saitamaKakure = Instantiate(this.enemySaitamaKakure);
        // World position is set before parenting, so the enemy keeps these world coordinates and
        // then moves with the background; the cars set local coordinates instead.
        saitamaKakure.transform.position = new Vector3(posX, posY, 0);
        saitamaKakure.transform.parent = BackGroundManager.instance.transform;
    }

    /**
     * 強制スクロールゾーンで降ってくる貞ボク
     * @param posX 自分の座標X
     * @param posY 自分の座標Y
     */
    private void GenerateSaiboku(float posx, float posy)
    {
        GameObject saiboku = Instantiate(this.enemySaiboku);
        // Not parented, so these coordinates are world ones and the enemy does not ride the
        // background scroll.
        saiboku.transform.position = new Vector3(posx, posy, 0);
        saiboku.name = "EnemySaiboku";
    }

    /**
     * マラリア
     * @param posX 自分の座標X
     * @param posY 自分の座標Y
     * @param stopPos 進行方向に対して垂直な座標
     */
    private void GenerateMararia(float posx, float posy, float stopPos)
    {
        GameObject mararia = Instantiate(this.enemyMalaria);
        mararia.transform.position = new Vector3(posx, posy, 0);
        // The prefab must carry EnemyX2SmallMalaria for the stop position to be applied.
        mararia.GetComponent<EnemyX2SmallMalaria>().setStopPos(stopPos);
    }

    /**
     * ジュマンゴク
     * @param posX 自分の座標X
     * @param posY 自分の座標Y
     */
    private void GenerateJumangoku(float posx, float posy)
    {
        GameObject jumangoku = Instantiate(this.enemyJumangoku);
        jumangoku.transform.position = new Vector3(posx, posy, 0);
    }
}
