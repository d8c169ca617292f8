/*
 * Runs a scripted enemy schedule keyed to the frame number. Each StgFixedUpdate call compares
 * stgFrameCount with fixed frames and frame windows, then calls private spawners. The spawners
 * instantiate the prefabs held in the protected fields and set each enemy's position, speed,
 * rotation or cannon pattern. The schedule runs from frame 0 to 6660 and ends with a
 * StopBgmgradually call, a warning call and the subclass's GenerateNewArea. Several Malaria
 * spawners read the static isDestroyedGokabo flag, which Start clears, to choose between denser
 * and sparser waves. Atsubei spawns draw from a Random seeded with 0, so each instance repeats the
 * same positions in the same order.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class GameManagerStageX3A : MonoBehaviourEx
{
    
    /// <summary>
    /// Static, so the value outlives any single instance. The Malaria05 to Malaria11 spawners read
    /// it: when it is true they spawn three-enemy fans or extra waves.
    /// </summary>
    public static bool isDestroyedGokabo;
    protected GameObject backGround02;
    protected GameObject backGround03;
    /// <summary>
    /// None of these prefab fields is assigned in this class, so each must hold a prefab before the
    /// frame that instantiates it.
    /// </summary>
    protected GameObject enemyTabasaki;
    protected GameObject enemyMalaria;
    protected GameObject enemySaitamaFly;
    protected GameObject enemyAtsubei;
    protected GameObject enemyCarBlue;
    protected GameObject enemyCarRed;
    protected GameObject enemyYamada;
    
    /// <summary>
    /// The fixed seed 0 makes the side picks and offsets of the Atsubei spawners the same sequence
    /// on every run, as long as the calls come in the same order.
    /// </summary>
    protected System.Random rnd = new System.Random(0);

    /// <summary>
    /// Called once, at frame 6660, to hand over to the next area. The subclass decides what that
    /// creates.
    /// </summary>
    protected abstract void GenerateNewArea();

    protected void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);
        // Cleared here because the static value outlives instances. Without this, a true value
        // left from an earlier run would give this run the denser waves from the start.
        isDestroyedGokabo = false;
    }

    /// <summary>
    /// Each condition is tested on its own, so several spawns can fire in one call. For example,
    /// frame 2900 spawns two blue cars and frame 5520 spawns two Tabasaki.
    /// </summary>
    public override void StgFixedUpdate()
    {
        
        // Runs once, after the first two Tabasaki spawns at frames 0 and 5. It puts the navigator
        // into STAGE mode and reloads its voice list.
        if (stgFrameCount == 10)
        {
            CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.STAGE;
            CanvasInformationNavigate.ResetAllParam();
            CanvasInformationNavigate.ReadVoiceListFile();
        }
        if (stgFrameCount == 0)
        {
            // The opening pair differs: the left one starts at y 9 with speed 0.005, and the right
            // one starts at y 10 with speed 0.013.
            GenerateEnemyTabasaki(-1.5f, 9f, 0.005f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_B);
        }
        if (stgFrameCount == 5)
        {
            GenerateEnemyTabasaki(1.05f, 10f, 0.013f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_A);
        }
        if (stgFrameCount == 120)
        {
            GenerateEnemiesenemyMalaria01();
        }
        if (stgFrameCount == 300)
        {
            GenerateEnemiesenemyMalaria02();
        }
        if (stgFrameCount == 480)
        {
            GenerateEnemiesenemyMalaria03();
        }
        if (stgFrameCount == 660)
        {
            GenerateEnemiesenemyMalaria04();
        }
        // In the window 960 to 1439, the %240 tests fire at frames 1020 and 1260 for Malaria06 and
        // at 1140 and 1380 for Malaria08. Both spawners only create enemies when isDestroyedGokabo
        // is true.
        if (960 <= stgFrameCount && stgFrameCount <= 1439)
        {
            if (stgFrameCount % 240 == 60)
            {
                GenerateEnemiesenemyMalaria06();
            }
            if (stgFrameCount % 240 == 180)
            {
                GenerateEnemiesenemyMalaria08();
            }
        }
        // A four-step cycle repeats every 240 frames. Malaria05 fires at 1440, 1680, 1920 and
        // 2160, and 06, 07 and 08 follow 60, 120 and 180 frames later. Only 05 and 07 still spawn
        // an enemy when the flag is false.
        if (1440 <= stgFrameCount && stgFrameCount <= 2399)
        {
            if (stgFrameCount % 240 == 0)
            {
                GenerateEnemiesenemyMalaria05();
            }
            if (stgFrameCount % 240 == 60)
            {
                GenerateEnemiesenemyMalaria06();
            }
            if (stgFrameCount % 240 == 120)
            {
                GenerateEnemiesenemyMalaria07();
            }
            if (stgFrameCount % 240 == 180)
            {
                GenerateEnemiesenemyMalaria08();
            }
        }
        // These three extra waves fall near the ends of the Malaria windows, and each one does
        // nothing unless isDestroyedGokabo is true.
        if (stgFrameCount == 1410)
        {
            GenerateEnemiesenemyMalaria09IfQuick();
        }
        if (stgFrameCount == 1890)
        {
            GenerateEnemiesenemyMalaria10IfQuick();
        }
        if (stgFrameCount == 2370)
        {
            GenerateEnemiesenemyMalaria11IfQuick();
        }
        // Frames 2520 to 2555 in steps of 5 give a burst of eight Atsubei on one side, followed by
        // a pause before the next side's burst.
        if (2520 <= stgFrameCount && stgFrameCount < 2560 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (2640 <= stgFrameCount && stgFrameCount < 2680 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        if (2760 <= stgFrameCount && stgFrameCount < 2800 && stgFrameCount % 5 == 0) 
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (2820 <= stgFrameCount && stgFrameCount < 2860 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        // Both tests at 2900 pass in the same call, so two blue cars appear together at x -1.85
        // and -0.65.
        if (stgFrameCount == 2900)
        {
            GenerateEnemyCarBlueUp(-1.85f, 6f);
        }
        if (stgFrameCount == 2900)
        {
            GenerateEnemyCarBlueUp(-0.65f, 6f);
        }
        if (stgFrameCount == 3020)
        {
            GenerateEnemyCarBlueUp(-1.85f, 6f);
        }
        if (stgFrameCount == 3020)
        {
            GenerateEnemyCarRedUp(-0.65f, 6f);
        }
        // The %24 == 0 and %24 == 12 tests alternate the two downward lanes every 12 frames. The
        // window 3000 to 3239 gives ten cars per lane, the first at frame 3000 at x 0.5 and the
        // next at 3012 at x 1.6.
        if (3000 <= stgFrameCount && stgFrameCount < 3240 && stgFrameCount % 24 == 0)
        {
            GenerateEnemyCarBlueDown(0.5f, 6f);
        }
        if (3000 <= stgFrameCount && stgFrameCount < 3240 && stgFrameCount % 24 == 12)
        {
            GenerateEnemyCarBlueDown(1.6f, 6f);
        }
        if (3300 <= stgFrameCount && stgFrameCount < 3340 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (3360 <= stgFrameCount && stgFrameCount < 3400 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        if (3420 <= stgFrameCount && stgFrameCount < 3460 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (3480 <= stgFrameCount && stgFrameCount < 3520 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        if (3540 <= stgFrameCount && stgFrameCount < 3580 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (3600 <= stgFrameCount && stgFrameCount < 3640 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        if (3720 <= stgFrameCount && stgFrameCount < 3960 && stgFrameCount % 24 == 0)
        {
            GenerateEnemyCarBlueDown(0.5f, 6f);
        }
        if (3720 <= stgFrameCount && stgFrameCount < 3960 && stgFrameCount % 24 == 12)
        {
            GenerateEnemyCarBlueDown(1.6f, 6f);
        }
        if (3960 <= stgFrameCount && stgFrameCount < 4000 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (4020 <= stgFrameCount && stgFrameCount < 4060 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiLeft();
        }
         if (stgFrameCount == 4080)
        {
            GenerateEnemyYamada(-6f, 3.5f);
        }
       if (stgFrameCount == 4320)
        {
            // From here on, Tabasaki start higher (y 12, later y 15), all use speed 0.067, and
            // alternate between x 1.05 and x -1.5.
            GenerateEnemyTabasaki(1.05f, 12f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_C);
        }
        if (stgFrameCount == 4365)
        {
            GenerateEnemyTabasaki(-1.5f, 12f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_C);
        }
        if (stgFrameCount == 4515)
        {
            GenerateEnemyTabasaki(1.05f, 12f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_C);
        }
        if (stgFrameCount == 4590)
        {
            GenerateEnemyTabasaki(-1.5f, 12f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_D);
        }
        if (stgFrameCount == 4740)
        {
            GenerateEnemyTabasaki(1.05f, 12f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_C);
        }
        if (stgFrameCount == 4900)
        {
            GenerateEnemyTabasaki(-1.5f, 12f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_C);
        }
        if (stgFrameCount == 5040)
        {
            GenerateEnemyTabasaki(1.05f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_E);
        }
        if (stgFrameCount == 5115)
        {
            GenerateEnemyTabasaki(-1.5f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_E);
        }
        if (stgFrameCount == 5270)
        {
            GenerateEnemyTabasaki(1.05f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_E);
        }
        if (stgFrameCount == 5340)
        {
            GenerateEnemyTabasaki(-1.5f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_E);
        }
        // Within each of these windows, %5 == 0 spawns on the right and %5 == 2 on the left, so
        // the sides interleave: 5100 right, 5102 left, 5105 right, giving eight of each.
        if (5100 <= stgFrameCount && stgFrameCount < 5140 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (5100 <= stgFrameCount && stgFrameCount < 5140 && stgFrameCount % 5 == 2)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        if (5160 <= stgFrameCount && stgFrameCount < 5200 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (5160 <= stgFrameCount && stgFrameCount < 5200 && stgFrameCount % 5 == 2)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        // These windows are 60 frames wide, so they give twelve Atsubei per side.
        if (5400 <= stgFrameCount && stgFrameCount < 5460 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (5400 <= stgFrameCount && stgFrameCount < 5460 && stgFrameCount % 5 == 2)
        {
            GenerateEnemiesAtsubeiLeft();
        }
        if (5500 <= stgFrameCount && stgFrameCount < 5560 && stgFrameCount % 5 == 0)
        {
            GenerateEnemiesAtsubeiRight();
        }
        if (5500 <= stgFrameCount && stgFrameCount < 5560 && stgFrameCount % 5 == 2)
        {
            GenerateEnemiesAtsubeiLeft();
        }

        if (stgFrameCount == 5520)
        {
            GenerateEnemyTabasaki(1.05f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_F);
        }
        if (stgFrameCount == 5520)
        {
            GenerateEnemyTabasaki(-1.5f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_F);
        }
        if (stgFrameCount == 5750)
        {
            GenerateEnemyTabasaki(1.05f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_G);
        }
        if (stgFrameCount == 5750)
        {
            GenerateEnemyTabasaki(-1.5f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_C);
        }
        if (stgFrameCount == 6000)
        {
            GenerateEnemyTabasaki(1.05f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_C);
        }
        if (stgFrameCount == 6000)
        {
            GenerateEnemyTabasaki(-1.5f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_G);
        }
        if (stgFrameCount == 6250)
        {
            GenerateEnemyTabasaki(1.05f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_C);
        }
        if (stgFrameCount == 6250)
        {
            GenerateEnemyTabasaki(-1.5f, 15f, 0.067f, EnemyX3SmallTakasaki.CANNON_TYPE.PATTERN_G);
        }
        // The ending runs in order: StopBgmgradually at 6300, the warning at 6480, then
        // GenerateNewArea at 6660.
        if (stgFrameCount == 6300)
        {
            StopBgmgradually();
        }
        if (stgFrameCount == 6480)
        {
            CallWarning();
        }
        if (stgFrameCount == 6660)
        {
            GenerateNewArea();
        }
    }
    /// <summary>
    /// Builds a three-by-four formation. y takes 8, 9 and 10, and x takes -1, -0.7, -0.4 and -0.1;
    /// the next x, about 0.2, fails x &lt;= 0. That makes twelve enemies. angle is shared by both
    /// loops, so start angles run 170, 173, up to 203 in spawn order instead of restarting each
    /// row.
    /// </summary>
    private void GenerateEnemiesenemyMalaria01()
    {
        float angle = -10;
        for (float y = 8f; y <= 10f; y++)
        {
            for (float x = -1f; x <= 0f; x = x + 0.3f)
            {
                GenerateEnemyMararia(x, y, 1f, 6f, 180f + angle, 0.75f);
                angle = angle + 3f;
            }
        }
    }
    
    /// <summary>
    /// Uses the same twelve-step angle sweep, from 350 to 383, with lengthX 2 and angle speed
    /// -0.75. Each call passes 9 as the centre Y, so the outer loop only sets the count: three rows
    /// over the same four X values.
    /// </summary>
    private void GenerateEnemiesenemyMalaria02()
    {
        float angle = -10;
        for (float y = 8f; y <= 10f; y++)
        {
            for (float x = -1f; x <= -0f; x = x + 0.3f)
            {
                GenerateEnemyMararia(x, 9f, 2f,  6f, 360f + angle, -0.75f);
                angle = angle + 3f;
            }
        }
    }
    /// <summary>
    /// Same formation and angles as Malaria01, but with lengthX 3 and angle speed 0.67.
    /// </summary>
    private void GenerateEnemiesenemyMalaria03()
    {
        float angle = -10;
        for (float y = 8f; y <= 10f; y++)
        {
            for (float x = -1f; x <= 0f; x = x + 0.3f)
            {
                GenerateEnemyMararia(x, y, 3f, 6f, 180f + angle, 0.67f);
                angle = angle + 3f;
            }
        }
    }
    /// <summary>
    /// Same formation as Malaria01, with start angles 350 to 383 and angle speed -0.67.
    /// </summary>
    private void GenerateEnemiesenemyMalaria04()
    {
        float angle = -10;
        for (float y = 8f; y <= 10f; y++)
        {
            for (float x = -1f; x <= 0f; x = x + 0.3f)
            {
                GenerateEnemyMararia(x, y, 1f, 6f,  360f + angle, -0.67f);
                angle = angle + 3f;
            }
        }
    }
    /// <summary>
    /// When the flag is true, spawns a fan of three at x 2 with start angles 330, 360 and 390 and
    /// lengthY 11, 10 and 9. When it is false, spawns a single enemy at 360 with lengthY 8.
    /// </summary>
    private void GenerateEnemiesenemyMalaria05()
    {
        if (isDestroyedGokabo)
        {
            GenerateEnemyMararia(2f, 12f, 1, 11f, 330f, -0.67f);
            GenerateEnemyMararia(2f, 12f, 1, 10f, 360f, -0.67f);
            GenerateEnemyMararia(2f, 12f, 1, 9f, 390f, -0.67f);
        }
        else
        {
            GenerateEnemyMararia(2f, 12f, 1, 8f, 360f, -0.67f);
        }
    }
    /// <summary>
    /// Left-side counterpart of Malaria05: x -2, angles 210, 180 and 150, speed +0.67. It spawns
    /// nothing when the flag is false.
    /// </summary>
    private void GenerateEnemiesenemyMalaria06()
    {
        if (isDestroyedGokabo)
        {
            GenerateEnemyMararia(-2f, 12f, 1, 11f, 210f, 0.67f);
            GenerateEnemyMararia(-2f, 12f, 1, 10f,180f, 0.67f);
            GenerateEnemyMararia(-2f, 12f, 1, 9f, 150f,  0.67f);
        }
    }
    /// <summary>
    /// Same fan as Malaria05, centred at x 1. When the flag is false, the single enemy is placed at
    /// x 1.5 with lengthY 9.
    /// </summary>
    private void GenerateEnemiesenemyMalaria07()
    {
        if (isDestroyedGokabo)
        {
            GenerateEnemyMararia(1f, 12f, 1f, 11f, 330f, -0.67f);
            GenerateEnemyMararia(1f, 12f, 1f, 10f, 360f, -0.67f);
            GenerateEnemyMararia(1f, 12f, 1f, 9f, 390f, -0.67f);
        }
        else
        {
            GenerateEnemyMararia(1.5f, 12f, 1f, 9f, 360f, -0.67f);
        }
    }
    /// <summary>
    /// Left-side counterpart of Malaria07 at x -1. It spawns nothing when the flag is false.
    /// </summary>
    private void GenerateEnemiesenemyMalaria08()
    {
        if (isDestroyedGokabo)
        {
            GenerateEnemyMararia(-1f, 12f, 1f, 11f, 210f, 0.67f);
            GenerateEnemyMararia(-1f, 12f, 1f, 10f, 180f, 0.67f);
            GenerateEnemyMararia(-1f, 12f, 1f, 9f, 150f, 0.67f);
        }
    }
    /// <summary>
    /// x takes -0.5, 0 and 0.5; 0.5 is exact in float, so the last step still passes x &lt;= 0.5.
    /// Three rows give nine enemies with lengthX 4 and start angles 170 to 194.
    /// </summary>
    private void GenerateEnemiesenemyMalaria09IfQuick()
    {
        if (isDestroyedGokabo)
        {
            float angle = -10;
            for (float y = 8f; y <= 10f; y++)
            {
                for (float x = -0.5f; x <= 0.5f; x = x + 0.5f)
                {
                    GenerateEnemyMararia(x, y, 4f, 6f, 180f + angle, 0.5f);
                    angle = angle + 3f;
                }
            }
        }
    }
    /// <summary>
    /// Spawns one SaitamaFly at the position stored in its prefab, and only when the flag is true.
    /// </summary>
    private void GenerateEnemiesenemyMalaria10IfQuick()
    {
        if (isDestroyedGokabo)
        {
            GenerateEnemySaitamaFly();
        }
    }
    /// <summary>
    /// Uses the same nine centres as Malaria09IfQuick, with start angles 350 to 374 and angle speed
    /// -0.5.
    /// </summary>
    private void GenerateEnemiesenemyMalaria11IfQuick()
    {
        if (isDestroyedGokabo)
        {
            float angle = -10;
            for (float y = 8f; y <= 10f; y++)
            {
                for (float x = -0.5f; x <= 0.5f; x = x + 0.5f)
                {
                    GenerateEnemyMararia(x, y, 4f, 6f, 360f + angle, -0.5f);
                    angle = angle + 3f;
                }
            }
        }
    }
    /// <summary>
    /// Picks one of two placements with equal chance. Case 0 gives x in [2.0, 3.5) at y 6; case 1
    /// gives x 3.5 with y in [4.0, 7.5). Each call takes two values from rnd.
    /// </summary>
    private void GenerateEnemiesAtsubeiRight()
    {
        switch (rnd.Next(0, 2))
        {
            case 0:
                GenerateEnemyAtsubei(2.0f + (float)(rnd.NextDouble() * 1.5f), 6f);
                break;
            case 1:
                GenerateEnemyAtsubei(3.5f, 4.0f + (float)(rnd.NextDouble() * 3.5f));
                break;
        }
    }
    /// <summary>
    /// Mirrors the right-side spawner: multiplying by -1.5 gives x in (-3.5, -2.0] for case 0, and
    /// case 1 uses x -3.5.
    /// </summary>
    private void GenerateEnemiesAtsubeiLeft()
    {
        switch (rnd.Next(0, 2))
        {
            case 0:
                GenerateEnemyAtsubei(-2.0f + (float)(rnd.NextDouble() * -1.5f), 6f);
                break;
            case 1:
                GenerateEnemyAtsubei(-3.5f, 4.0f + (float)(rnd.NextDouble() * 3.5f));
                break;
        }
    }
    
    /// <summary>
    /// The prefab must carry an EnemyX3SmallTakasaki component. Otherwise GetComponent returns null
    /// and the field assignment throws.
    /// </summary>
    private void GenerateEnemyTabasaki(float posx, float posy, float _velocity, EnemyX3SmallTakasaki.CANNON_TYPE _cannonType)
    {
        var enemy = GameObject.Instantiate (enemyTabasaki);
        enemy.transform.position = new Vector3 (posx, posy, 0f);
        enemy.GetComponent<EnemyX3SmallTakasaki>().velocity = _velocity;
        enemy.GetComponent<EnemyX3SmallTakasaki>().cannonType = _cannonType;
    }
    /// <summary>
    /// Placement is left to setInitParam, which receives the centre, the two lengths, the start
    /// angle and the angle speed. The transform position is not set here.
    /// </summary>
    private void GenerateEnemyMararia(float _posCenterX, float _posCenterY, float _lengthX, float _lengthY,  float _posAngleInit, float _posAngleVelocity)
    {
        var enemy = GameObject.Instantiate (enemyMalaria);
        enemy.GetComponent<EnemyX3SmallMalaria> ().setInitParam(_posCenterX, _posCenterY, _lengthX, _lengthY, _posAngleInit, _posAngleVelocity);
    }
    private void GenerateEnemySaitamaFly()
    {
        GameObject.Instantiate (enemySaitamaFly);
    }
    private void GenerateEnemyAtsubei(float posx, float posy )
    {
        var enemy = GameObject.Instantiate (enemyAtsubei);
        enemy.transform.position = new Vector3 (posx, posy, 0f);
    }
    /// <summary>
    /// Sets z rotation 90 and moveSpeed -0.013, the same values as the blue Up spawner, on a red
    /// car.
    /// </summary>
    private void GenerateEnemyCarRedUp(float posx, float posy)
    {
        var enemy = GameObject.Instantiate(enemyCarRed);
        enemy.transform.position = new Vector3(posx, posy, 0f);
        enemy.transform.eulerAngles = new Vector3(0, 0, 90f);
        enemy.GetComponent<EnemyX2SmallCarRed>().moveSpeed = -0.013f;
        enemy.name = "EnemySmallCarRed";
    }
    private void GenerateEnemyCarBlueUp(float posx, float posy)
    {
        var enemy = GameObject.Instantiate (enemyCarBlue);
        enemy.transform.position = new Vector3 (posx, posy, 0f);
        enemy.transform.eulerAngles = new Vector3 (0, 0, 90f);
        enemy.GetComponent<EnemyX2SmallCarBlue> ().moveSpeed =  -0.013f;
        enemy.name = "EnemySmallCarBlue";
    }
    /// <summary>
    /// Differs from the Up spawner in rotation (270), speed (0.083) and the object name it assigns.
    /// </summary>
    private void GenerateEnemyCarBlueDown(float posx, float posy)
    {
        var enemy = GameObject.Instantiate (enemyCarBlue);
        enemy.transform.position = new Vector3 (posx, posy, 0f);
        enemy.transform.eulerAngles = new Vector3 (0, 0, 270f);
        enemy.GetComponent<EnemyX2SmallCarBlue> ().moveSpeed =  0.083f;
        enemy.name = "EnemyX3SmallCarBlue";
    }
    private void GenerateEnemyYamada(float posx, float posy)
    {
        var enemy = GameObject.Instantiate(enemyYamada);
        enemy.transform.position = new Vector3(posx, posy, 0f);
    }
    
    private void StopBgmgradually()
    {
        GameManagerAudio.StopBgmgradually();
    }
    private void CallWarning()
    {
        CanvasWarningCall.ActivateWarningCall();
    }
    private void GenerateNewBackGround()
    {
        backGround02 = (GameObject)Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage1_3_B"));
        backGround03 = (GameObject)Instantiate(Resources.Load("Prefabs/BackGround/BackGroundManagerStage1_3_C"));
    }
}
