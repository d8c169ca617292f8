/*
 * Checks what the save keeps across launches, when autosave writes to the prefs file, and when
 * play-time counters trigger an ad and reset. Relaunch reboots without rewriting the file, unlike
 * StartWith, so memory is reloaded only from what the game wrote. Printed captures console output
 * so the ad line can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Save data kept between launches, autosave, the ads after play time and the Z key.
/// </summary>
public class SaveTests : GameTest
{
    /// <summary>A new launch of the program on this test's PlayerPrefs file: nothing left in memory.</summary>
    void Relaunch()
    {
        // Clearing the in-memory save makes Boot read the prefs file again, as a fresh launch
        // would.
        SaveDataManager.saveData = null;
        Program.Boot();
        Engine.Seed(1);
    }

    /// <summary>
    /// Title to Arcade to the Loop01 card, ending with 2 frames for the scene to load; the last
    /// test drops those frames.
    /// </summary>
    static readonly string[] ToArcadeBattle =
    {
        "frames 160", "tap CanvasTitle.TapModeSelect Arcade", "tap CanvasTitle.TapModeSelect Arcade", "frames 2",
        "tap CanvasMenuArcade.TriggerCardSelect Loop01", "tap CanvasMenuArcade.TriggerCardSelect Loop01", "frames 2",
    };

    [Fact]
    public void ArcadeAndAutoShotAreKeptForTheNextLaunch()
    {
        Run(ToArcadeBattle);
        Run("tap CanvasInformation.TapButton Auto");
        Assert.Equal("StageBattle", Scene);

        Relaunch();
        string screen = Run("frames 1", "screen");

        Assert.Contains("scene: Title", screen);
        Assert.Equal(SaveData.TYPE_BATTLE_MODE.ARCADE, Save.typeBattleMode);
        Assert.Equal(SaveData.TYPE_PARTNER.SCORE, Save.typePartner);
        Assert.Equal(110, Save.startStage);
        // Only the file could have kept these values: Arcade mode, the SCORE partner, start stage
        // 110 and auto-shot off came back after the relaunch.
        Assert.False(Save.configAutoShot);
        Assert.True(Save.configBombQuick);
        Assert.False(SavedOnDisk().configAutoShot);
    }

    [Fact]
    public void AutosaveAddsPlayTimeInTitleAndBanksTheArcadeHighScoreInBattle()
    {
        // Autosave writes Title play time at 300 frames, so 290 frames leave 0 on disk and 310
        // leave exactly 300.
        Run("frames 290");
        Assert.Equal(0, SavedOnDisk().playTimeTitle);
        Run("frames 20");
        Assert.Equal(300, SavedOnDisk().playTimeTitle);

        Run(ToArcadeBattle);
        Run("frames 1210");

        var disk = SavedOnDisk();
        // 1210 battle frames show up on disk as 1200, the last whole 300-frame autosave.
        Assert.Equal(1200, disk.playTimeBattle);
        Assert.True(disk.scoreCurrent > 0);
        Assert.True(disk.maxScoreLoop01 >= disk.scoreCurrent);   // a miss may have lowered the score since
        Assert.Equal(0, disk.maxScore11);
    }

    [Fact]
    public void AutosaveInStageModeBanksTheStageHighScore()
    {
        StartWith(s => s.countPlay = 10);
        StartStage("Button11A");
        Run("frames 1210");

        var disk = SavedOnDisk();
        Assert.Equal(1200, disk.playTimeBattle);
        Assert.True(disk.scoreCurrent > 0);
        // In Stage mode the autosave banks the score into the stage's high score and leaves the
        // Arcade one at 0.
        Assert.True(disk.maxScore11 >= disk.scoreCurrent);   // a miss may have lowered the score since
        Assert.Equal(0, disk.maxScoreLoop01);
    }

    [Fact]
    public void TitleIdlePastTheThresholdShowsTheAdAndResetsPlayTimeTitle()
    {
        StartWith(s => s.playTimeTitle = 35400);

        // 35400 + 310 frames is 35710, but the file holds 35700, the last autosave step.
        string under = Printed("frames 310");   // 35700: still under the 36000 frames
        Assert.DoesNotContain("Ad shown", under);
        Assert.Equal(35700, SavedOnDisk().playTimeTitle);

        string past = Printed("frames 300");    // 36000: the threshold itself shows the ad
        Assert.Contains("Ad shown: video", past);
        Assert.Equal(0, SavedOnDisk().playTimeTitle);
        Assert.Equal("Title", Scene);
    }

    [Fact]
    public void SceneChangePastTheBattleThresholdShowsTheAdThenTheNextChangeLoadsAtOnce()
    {
        // 18001 is past the battle threshold, so the next scene change shows the ad and resets the
        // battle counter.
        StartWith(s => s.playTimeBattle = 18001);

        string printed = Printed(ToArcadeBattle);
        Assert.Contains("Ad shown: video", printed);
        Assert.Equal("StageBattle", Scene);
        Assert.Equal(0, SavedOnDisk().playTimeBattle);

        // Back to Title: the counter is reset, so no second ad.
        string back = Printed("tap CanvasInformation.TapButton Exit", "frames 30",
            "tap CanvasGameStop.TapButton Title", "tap CanvasGameStop.TapButton Title", "frames 1");
        Assert.DoesNotContain("Ad shown", back);
        Assert.Equal("Title", Scene);
    }

    [Fact]
    public void AtTheBattleThresholdTheSceneLoadsAtOnceWithoutAd()
    {
        StartWith(s => s.playTimeBattle = 18000);

        // Exactly 18000 gives no ad, and the scene loads within one more frame with the counter
        // left unchanged on disk.
        string printed = Printed(ToArcadeBattle[..^1]);
        Assert.DoesNotContain("Ad shown", printed);
        Run("frames 1");
        Assert.Equal("StageBattle", Scene);
        Assert.Equal(18000, SavedOnDisk().playTimeBattle);
    }
}
