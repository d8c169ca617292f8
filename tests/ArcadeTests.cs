using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The arcade run: the result screen moves on by itself, banks the stage score and gives the life
/// bonus; after the loop's last stage comes the AllClear scene, which leaves for loop two or Title.
/// The tests start from a save in the middle of a run (arcade mode at a boss stage) to shorten it.
/// </summary>
public class ArcadeTests : GameTest
{
    static SaveData ArcadeSave(int startStage, int currentStage, int credit) => new SaveData
    {
        configAutoShot = true, configBombQuick = true, configBombDouble = true, countPlay = 20,
        typeBattleMode = SaveData.TYPE_BATTLE_MODE.ARCADE, typePartner = SaveData.TYPE_PARTNER.SCORE,
        typeShot = SaveData.TYPE_SHOT.WIDE, scenePrev = "StageSelect", sceneCur = "StageBattle",
        startStage = startStage, currentStage = currentStage, credit = credit,
        playerLife = 3, playerLifeMax = 3, playerBomb = 3, scorePrev = 50000,
    };

    /// <summary>Plays on (continuing on a game over) until done; returns every screen seen.</summary>
    static string PlayUntil(Func<string, bool> done, int maxFrames)
    {
        var seen = new System.Text.StringBuilder();
        string screen = "";
        for (int f = 0; f < maxFrames && !done(screen); f += 30)
        {
            screen = Run("frames 30", "screen");
            seen.Append(screen);
            if (screen.Contains("canvasGameOverCredit")) Run("tap CanvasGameOver.TapButton Yes", "tap CanvasGameOver.TapButton Yes");
        }
        Assert.True(done(screen), "not reached in " + maxFrames + " frames: " + screen);
        return seen.ToString();
    }

    [Fact]
    public void ResultScreenMovesOnByItselfBankingTheScoreAndTheNoBombLifeBonus()
    {
        StartWith(ArcadeSave(110, 111, 3), "StageBattle");   // 1-1's boss, the King
        int scoreAtResult = 0, lifeAtResult = 0;
        PlayUntil(screen => screen.Contains("canvasResultMiscMiss:"), 8000);
        scoreAtResult = Save.scoreCurrent; lifeAtResult = Save.playerLife;
        Assert.True(Save.countMiss > 0 && Save.countBomb == 0);

        string seen = PlayUntil(screen => Save.currentStage != 111, 600);

        Assert.Contains("canvasResultBonusText: No Bomb Bonus / Excended Life " + lifeAtResult + " => " + (lifeAtResult + 1), seen);
        Assert.Equal(120, Save.currentStage);
        Assert.Equal(50000 + scoreAtResult, Save.scorePrev);
        Assert.Equal(0, Save.scoreCurrent);
        Assert.Equal(0, Save.countMiss);
        Assert.Equal(lifeAtResult + 1, Save.playerLife);
        Assert.Equal(50000 + scoreAtResult, SavedOnDisk().maxScoreLoop01);
        string screen = Run("frames 5", "screen");
        Assert.Contains("scene: StageBattle", screen);
        Assert.Contains("canvasScoreArcadePrevNum: " + (50000 + scoreAtResult).ToString("#,0"), screen);
        Assert.Equal(120, SavedOnDisk().currentStage);
    }

    [Fact]
    public void NoLifeBonusAfterBothAMissAndABomb()
    {
        StartWith(ArcadeSave(110, 111, 3), "StageBattle");
        Run("touches 2");   // two fingers down: a bomb whenever one can go
        PlayUntil(screen => screen.Contains("canvasResultMiscMiss:"), 8000);
        Run("touches 0");
        int life = Save.playerLife;
        Assert.True(Save.countMiss > 0 && Save.countBomb > 0);

        string seen = PlayUntil(screen => Save.currentStage != 111, 600);

        Assert.DoesNotContain("canvasResultBonusText", seen);
        Assert.Equal(120, Save.currentStage);
        Assert.Equal(life, Save.playerLife);
    }

    [Fact]
    public void LoopOneEndsInAllClearWithTheTotalsThenGoesOnIntoLoopTwo()
    {
        StartWith(ArcadeSave(110, 153, 9), "StageBattle");   // 1-5's boss, Marimo
        Run("frames 2", "mouse down 360 300", "frames 1", "mouse move 420 800");   // the ship below the boss
        PlayUntil(screen => screen.Contains("canvasResultMiscMiss:"), 20000);
        Run("mouse up");   // a held press would leave AllClear at once
        for (int f = 0; f < 600 && Scene == "StageBattle"; f++) Run("frames 1");
        Assert.Equal("AllClear", Scene);
        SaveData run = SavedOnDisk();   // as the result screen left it
        Assert.Equal(153, run.currentStage);
        int total = run.scoreCurrent + run.scorePrev + run.playerLife * 20000 + run.playerLifeBonus * 10000 + run.playerBomb * 6000 + run.playerBombBonus * 3000;

        string screen = Run("frames 10", "screen");

        Assert.Contains("music: Sounds/Bgm/", screen);
        Assert.Contains("textLoogNum: Loop1", screen);
        Assert.Contains("textLifeRemain: Life Remain  " + run.playerLife + " x 20,000", screen);
        Assert.Contains("textLifeMax: Life Max     " + run.playerLifeBonus + " x 10,000", screen);
        Assert.Contains("textBombRemain: Bomb Remain  " + run.playerBomb + " x  6,000", screen);
        Assert.Contains("textBombMax: Bomb Max     " + run.playerBombBonus + " x  3,000", screen);
        Assert.Contains("textTotalScore: " + total.ToString("#,0"), screen);
        SaveData saved = SavedOnDisk();
        Assert.Equal(total, saved.maxScoreLoop01);
        Assert.Equal(total, saved.scorePrev);
        Assert.Equal(210, saved.currentStage);

        Run("mouse down 360 640", "frames 1", "mouse up", "frames 5");
        screen = Run("screen");
        Assert.Contains("scene: StageBattle", screen);
        Assert.Contains("canvasScoreArcadePrevNum: " + total.ToString("#,0"), screen);
        Assert.NotNull(GameObject.Find("GameManagerStage21A"));
        Assert.Equal(3, Save.playerLife);
    }

    [Fact]
    public void LoopTwoAllClearKeepsTheBetterHighScoreAndLeavesToTitleAtFrame900()
    {
        // As 2-6's result screen leaves it (the Kite and Ukita are fought under 260).
        SaveData run = ArcadeSave(210, 260, 2);
        run.scoreCurrent = 120000; run.scorePrev = 800000; run.playerLife = 2; run.playerBomb = 1;
        run.maxScoreLoop02 = 2000000;
        StartWith(run, "AllClear");

        string screen = Run("frames 10", "screen");

        Assert.Contains("textLoogNum: Loop2", screen);
        Assert.Contains("textTotalScore: 966,000", screen);   // 120,000 + 800,000 + 2·20,000 + 1·6,000
        Assert.Equal(2000000, SavedOnDisk().maxScoreLoop02);   // a weaker clear does not lower it
        Assert.Equal(260, SavedOnDisk().currentStage);
        Run("frames 890");   // its own count starts a frame late: 900 falls on the scene's frame 901
        Assert.Equal("AllClear", Scene);
        Run("frames 1");
        Assert.Equal("Title", Scene);
    }
}
