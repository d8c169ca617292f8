/*
 * Scene controller for a battle stage. Start stores the static instance, spawns the player, then
 * picks the stage prefab, player display mode and music from the saved stage number. Each fixed
 * update watches the static playerManager reference. When it turns null, the frame is noted, and
 * more than 60 frames later a life is taken: the player respawns with full bombs, or the game
 * stops for game over once lives reach zero. Static helpers change lives and bombs in the save
 * data and refresh the top-bar icons. RestartPlayer continues after a game over with three lives.
 */
using UnityEngine;

public class GameManager : MonoBehaviourEx
{
    /// <summary>
    /// The static helpers reach this instance's flag through it, so Start must run before any
    /// GeneratePlayer call.
    /// </summary>
    private static GameManager instance;
    /// <summary>
    /// An unlisted stage number leaves this static reference unchanged.
    /// </summary>
    private static GameObject stageInstance;
    private static GameObject bossInstance;
    /// <summary>
    /// Unity's overloaded equality makes a destroyed GameObject compare equal to null, which is how
    /// StgFixedUpdate notices the player has died.
    /// </summary>
    private static GameObject playerManager;
    /// <summary>
    /// Static, so Start sets it back to true in each new scene.
    /// </summary>
    private static bool isAlivePlayer = true;
    private static int currentStageNum;
    /// <summary>
    /// Time.frameCount at which the player was found missing.
    /// </summary>
    private int framePlayerNotFound = 0;
    private const int RESTART_PLAYER_INTERVAL = 60;
    /// <summary>
    /// True only until this instance's first spawn, so that spawn is not counted as a miss.
    /// </summary>
    private bool flagGeneratePlayerInit = true;

    // Start is called before the first frame update
    void Start()
    {
        SaitamaUtil.RegisterGameObject(gameObject);

        // Set before GeneratePlayer, which reads flagGeneratePlayerInit through this reference.
        GameManager.instance = GetComponent<GameManager>();
        currentStageNum = SaveDataManager.saveData.currentStage;
        GameManager.isAlivePlayer = true;

        // The first call only clears the init flag; no miss is recorded.
        GeneratePlayer();

        // Each case loads the prefab named after its code and renames the clone to drop the
        // "(Clone)" suffix; for example, 152 loads GameManagerStage15C. There is no default
        // branch, so an unlisted code loads no stage and leaves modeDisplay unchanged without any
        // error.
        switch (currentStageNum)
        {
            // Music starts only in cases 110 to 150 and 210 to 250 ending in 0, plus 151, 251, 152
            // and 252; other cases call no GameManagerAudio method.
            case 110:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage11A"));
                stageInstance.name = "GameManagerStage11A";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                GameManagerAudio.PlayStage1A();
                break;
            case 210:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage21A"));
                stageInstance.name = "GameManagerStage21A";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                GameManagerAudio.PlayStage1A();
                break;
            // Variant cases such as this one set the display mode but start no track.
            case 111:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage11B"));
                stageInstance.name = "GameManagerStage11B";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                break;
            case 211:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage21B"));
                stageInstance.name = "GameManagerStage21B";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                break;
            case 120:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage12A"));
                stageInstance.name = "GameManagerStage12A";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                GameManagerAudio.PlayStage2A();
                break;
            case 220:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage22A"));
                stageInstance.name = "GameManagerStage22A";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                GameManagerAudio.PlayStage2A();
                break;
            case 121:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage12B"));
                stageInstance.name = "GameManagerStage12B";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                break;
            case 221:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage22B"));
                stageInstance.name = "GameManagerStage22B";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                break;
            // FLY mode is used by the 13x, 23x, 242, 152, 252, 153, 253, 260 and 261 cases; every
            // other case walks.
            case 130:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage13A"));
                stageInstance.name = "GameManagerStage13A";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.FLY;
                GameManagerAudio.PlayStage3A();
                break;
            case 230:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage23A"));
                stageInstance.name = "GameManagerStage23A";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.FLY;
                GameManagerAudio.PlayStage3A();
                break;
            case 131:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage13B"));
                stageInstance.name = "GameManagerStage13B";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.FLY;
                break;
            case 231:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage23B"));
                stageInstance.name = "GameManagerStage23B";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.FLY;
                break;
            case 140:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage14A"));
                stageInstance.name = "GameManagerStage14A";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                GameManagerAudio.PlayStage4A();
                break;
            case 240:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage24A"));
                stageInstance.name = "GameManagerStage24A";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                GameManagerAudio.PlayStage4A();
                break;
            case 141:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage14B"));
                stageInstance.name = "GameManagerStage14B";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                break;
            case 241:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage24B"));
                stageInstance.name = "GameManagerStage24B";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                break;
            case 242:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage24C"));
                stageInstance.name = "GameManagerStage24C";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.FLY;
                break;
            case 150:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage15A"));
                stageInstance.name = "GameManagerStage15A";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                GameManagerAudio.PlayStage5A();
                break;
            case 250:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage25A"));
                stageInstance.name = "GameManagerStage25A";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                GameManagerAudio.PlayStage5A();
                break;
            case 151:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage15B"));
                stageInstance.name = "GameManagerStage15B";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                GameManagerAudio.PlayStage5B();
                break;
            case 251:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage25B"));
                stageInstance.name = "GameManagerStage25B";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.WALK;
                GameManagerAudio.PlayStage5B();
                break;
            case 152:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage15C"));
                stageInstance.name = "GameManagerStage15C";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.FLY;
                GameManagerAudio.PlayStage5B();
                break;
            case 252:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage25C"));
                stageInstance.name = "GameManagerStage25C";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.FLY;
                GameManagerAudio.PlayStage5B();
                break;
            case 153:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage15D"));
                stageInstance.name = "GameManagerStage15D";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.FLY;
                break;
            case 253:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage25D"));
                stageInstance.name = "GameManagerStage25D";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.FLY;
                break;
            // The 26x codes appear only in the 2xx series, with no 16x counterpart here.
            case 260:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage26A"));
                stageInstance.name = "GameManagerStage26A";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.FLY;
                break;
            case 261:
                stageInstance = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage26B"));
                stageInstance.name = "GameManagerStage26B";
                PlayerManager.modeDisplay = PlayerManager.MODE_DISPLAY.FLY;
                break;
        }
    }

    override public void StgFixedUpdate()
    {
        // Runs once per death: the flag flips on the first update that finds the player gone, so
        // later updates fall to the branch below.
        if (GameManager.isAlivePlayer && null == GameManager.playerManager)
        {
            // The timer uses rendered frames rather than stgFrameCount. A death seen at frame 1000
            // respawns on the first update at frame 1061 or later.
            this.framePlayerNotFound = Time.frameCount;
            GameManager.isAlivePlayer = false;
        }
        else if (!GameManager.isAlivePlayer && Time.frameCount - this.framePlayerNotFound > RESTART_PLAYER_INTERVAL)
        {
            // Life is taken before the check, so a player with one life drops to 0 and reaches
            // game over.
            GameManager.DecrementLifeCount();
            if (SaveDataManager.saveData.playerLife > 0)
            {
                // Respawn refills bombs to 3 but does not touch lives beyond the decrement above.
                GameManager.GeneratePlayer();
                GameManager.ResetBombCount();
                GameManager.isAlivePlayer = true;
            }else
            {
                // isAlivePlayer stays false here; RestartPlayer is what sets it back to true.
                SaitamaUtil.StopForGameOver();
            }
        }
    }

    /// <summary>
    /// Replaces the static playerManager reference watched by StgFixedUpdate. Every call after this
    /// instance's first counts a miss in the save data and lowers the score.
    /// </summary>
    static private void GeneratePlayer()
    {
        if(GameManager.instance.flagGeneratePlayerInit) {
            GameManager.instance.flagGeneratePlayerInit = false;
        } else {
            SaveDataManager.saveData.countMiss++;
            CanvasScore.DecreaseScore(CanvasScore.TYPE_DECREASE.MISS);
        }

        playerManager = Instantiate((GameObject)Resources.Load("Prefabs/Player/PlayerManager"));
        // Mode is set to BATTLE on every spawn, not only the first.
        PlayerManager.modeStage = PlayerManager.MODE_STAGE.BATTLE;
        playerManager.name = "PlayerManager";
    }

    static public void IncreaseLifeCount()
    {
        // Lives cap at 5. Further gains go to playerLifeBonus, and playerLifeMax keeps the highest
        // count reached, so going from 4 to 5 raises the max while a gain at 5 adds 1 bonus.
        if (SaveDataManager.saveData.playerLife == 5)
        {
            SaveDataManager.saveData.playerLifeBonus++;
        }
        else
        {
            SaveDataManager.saveData.playerLife++;
            SaveDataManager.saveData.playerLifeMax = System.Math.Max(SaveDataManager.saveData.playerLifeMax, SaveDataManager.saveData.playerLife);
        }

        CanvasInformationTop.ChangeHeartIcon();
    }

    static public void IncreaseBombCount()
    {
        // Bombs cap at 3; further gains go to playerBombBonus.
        if (SaveDataManager.saveData.playerBomb == 3)
        {
            SaveDataManager.saveData.playerBombBonus++;
        }
        else
        {
            SaveDataManager.saveData.playerBomb++;
        }

        CanvasInformationTop.ChangeBombIcon();
    }

    static public void DecrementLifeCount()
    {
        // No lower bound here; StgFixedUpdate checks playerLife > 0 afterwards. Any life bonus
        // gathered so far is discarded.
        SaveDataManager.saveData.playerLife--;
        SaveDataManager.saveData.playerLifeBonus = 0;
        CanvasInformationTop.ChangeHeartIcon();
    }

    static public void DecrementBombCount()
    {
        // Using a bomb clears the bomb bonus, just as a death clears the life bonus.
        SaveDataManager.saveData.playerBomb--;
        SaveDataManager.saveData.playerBombBonus = 0;
        CanvasInformationTop.ChangeBombIcon();
    }

    static public void ResetBombCount()
    {
        // Refills to the same cap of 3 that IncreaseBombCount uses; called on every respawn.
        SaveDataManager.saveData.playerBomb = 3;
        SaveDataManager.saveData.playerBombBonus = 0;
        CanvasInformationTop.ChangeBombIcon();
    }

    static public void RestartPlayer()
    {
        // Continue after game over. The spawn below counts as a miss because the init flag was
        // already cleared by the first spawn.
        SaveDataManager.saveData.playerLife = 3;
        SaveDataManager.saveData.playerLifeBonus = 0;
        CanvasInformationTop.ChangeHeartIcon();
        GameManager.GeneratePlayer();
        GameManager.ResetBombCount();
        // Set before RestartForGameOver so the next fixed update watches the new player rather
        // than counting down another respawn.
        GameManager.isAlivePlayer = true;
        SaitamaUtil.RestartForGameOver();
    }


}
