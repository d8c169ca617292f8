/*
 * These tests play the stage-select screen through Run scripts of "frames", "tap" and "screen"
 * commands, one after another, on a save prepared by StartWith. They then check the Scene, the
 * live Save and the copy read back by SavedOnDisk. The camera position in the screen dump shows
 * which panel is showing: x 0 is the weapon panel, 12 the stage panel and 24 the partner panel,
 * while the arcade panel sits at y −10. ChooseWeapon holds the shared path, in which every card is
 * tapped twice to confirm it. A later StartWith in the same test starts again from a new save.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Weapon, stage, partner and arcade loop on StageSelect, and the road into battle.</summary>
public class StageSelectTests : GameTest
{
    /// <summary>Title → the mode → StageSelect, then the weapon confirmed; returns the screen after the camera's move.</summary>
    static string ChooseWeapon(string mode, string shot) => Run(
        "frames 10", "tap CanvasTitle.TapModeSelect " + mode, "tap CanvasTitle.TapModeSelect " + mode, "frames 63",
        "tap CanvasMenuWeapon.TriggerCardSelect " + shot, "tap CanvasMenuWeapon.TriggerCardSelect " + shot, "frames 62", "screen");

    /// <summary>
    /// The first weapon tap only fills in the description, leaving the camera at x 0 and typeShot
    /// as it was. The second tap stores WIDE and moves the camera 12 units across to the stage
    /// panel.
    /// </summary>
    [Fact]
    public void WeaponFirstTapDescribesSecondSetsTheShotAndMovesToTheStagePanel()
    {
        // The steps are written out here instead of calling ChooseWeapon, so the two weapon taps
        // can be checked one at a time.
        Run("frames 10", "tap CanvasTitle.TapModeSelect Stage", "tap CanvasTitle.TapModeSelect Stage", "frames 63");

        string screen = Run("tap CanvasMenuWeapon.TriggerCardSelect WIDE", "frames 62", "screen");
        Assert.Contains("canvasMenuWeaponDescription: さいたま国南部が発祥とされる米菓子", screen);
        Assert.Contains("camera: (0.0, 0.0)", screen);
        Assert.Equal(SaveData.TYPE_SHOT.LINNER, Save.typeShot);

        screen = Run("tap CanvasMenuWeapon.TriggerCardSelect WIDE", "frames 62", "screen");
        Assert.Contains("camera: (12.0, 0.0)", screen);
        Assert.Equal(SaveData.TYPE_SHOT.WIDE, Save.typeShot);
    }

    [Fact]
    public void StagePanelShowsEachPlayedStagesHighScoreWithItsOwnRank()
    {
        // The same score ranks A on stage 11 and S on stage 12: the borders are per stage.
        StartWith(s => { s.maxScore11 = 260000; s.maxScore12 = 260000; s.maxScore26 = 1234567; });

        // The screen returned after the weapon confirm already shows the stage panel's high-score
        // lines.
        string screen = ChooseWeapon("Stage", "LINNER");

        // The score is right-aligned to 15 characters with thousands separators: "        260,000"
        // is 8 spaces and 7 characters, and "      1,234,567" is 6 spaces and 9 characters.
        Assert.Contains("InformationScore11: HiScore:        260,000 (Rank:A)", screen);
        Assert.Contains("InformationScore12: HiScore:        260,000 (Rank:S)", screen);
        Assert.Contains("InformationScore26: HiScore:      1,234,567 (Rank:S+)", screen);
        Assert.DoesNotContain("InformationScore13", screen);   // never played: no text
    }

    [Fact]
    public void LoopOneStageGoesOnToThePartnerPanel()
    {
        ChooseWeapon("Stage", "LINNER");

        // A single tap on a loop-one stage card confirms it. In these tests the card name maps to
        // a stage number as digits then letter, where A adds 0 and D adds 3: 15D gives 153, 12A
        // gives 120 and 21A gives 210.
        string screen = Run("tap CanvasMenuStage.TriggerCardSelect Button15D", "frames 62", "screen");

        Assert.Equal("StageSelect", Scene);
        Assert.Contains("camera: (24.0, 0.0)", screen);
        Assert.Equal(153, Save.currentStage);
    }

    [Fact]
    public void LoopTwoStageStartsAtOnceWithTheScorePartner()
    {
        // TOURIST is set beforehand to show that a loop-two stage replaces the partner with SCORE.
        StartWith(s => { s.countPlay = 10; s.typePartner = SaveData.TYPE_PARTNER.TOURIST; });
        ChooseWeapon("Stage", "LINNER");

        // One frame is enough: a loop-two card skips the partner panel and goes straight into
        // battle, with the play count left at 10.
        Run("tap CanvasMenuStage.TriggerCardSelect Button21A", "frames 1");

        Assert.Equal("StageBattle", Scene);
        var saved = SavedOnDisk();
        Assert.Equal(210, saved.currentStage);
        Assert.Equal(210, saved.startStage);
        Assert.Equal(SaveData.TYPE_PARTNER.SCORE, saved.typePartner);
        Assert.Equal(SaveData.TYPE_BATTLE_MODE.STAGE, saved.typeBattleMode);
        Assert.Equal(10, saved.countPlay);
    }

    [Fact]
    public void PartnerConfirmDuringTheFirstPlaysLeadsToTheTutorial()
    {
        // The preset WIDE and SCORE prove that the choices made in this run overwrite the save.
        StartWith(s => { s.typeShot = SaveData.TYPE_SHOT.WIDE; s.typePartner = SaveData.TYPE_PARTNER.SCORE; });
        ChooseWeapon("Stage", "LINNER");

        Run("tap CanvasMenuStage.TriggerCardSelect Button12A", "frames 62",
            "tap CanvasMenuPartner.TriggerCardSelect TOURIST", "tap CanvasMenuPartner.TriggerCardSelect TOURIST", "frames 2");

        Assert.Equal("TutorialPlay", Scene);
        var saved = SavedOnDisk();
        Assert.Equal(120, saved.currentStage);
        Assert.Equal(120, saved.startStage);
        Assert.Equal(SaveData.TYPE_SHOT.LINNER, saved.typeShot);
        Assert.Equal(SaveData.TYPE_PARTNER.TOURIST, saved.typePartner);
        // A confirm from a fresh save counts as the first play, and the tutorial it opens is
        // lesson (1).
        Assert.Equal(1, saved.countPlay);
        Assert.Contains("CanvasTutorialTitleSub: (1)", Run("frames 60", "screen"));
    }

    [Theory]
    [InlineData("AIRPLAY")]
    [InlineData("SCORE")]
    public void AirplayAndScoreAreRefusedBelowTenPlaysAndLeadToStageBattleAtTen(string partner)
    {
        // The same tap script is used at nine and at ten plays, so only the play count differs.
        string[] confirm = { "tap CanvasMenuStage.TriggerCardSelect Button12A", "frames 62",
            "tap CanvasMenuPartner.TriggerCardSelect " + partner, "tap CanvasMenuPartner.TriggerCardSelect " + partner, "frames 2" };
        StartWith(s => s.countPlay = 9);
        ChooseWeapon("Stage", "LINNER");
        Run(confirm);
        Assert.Equal("StageSelect", Scene);
        Assert.Equal(9, SavedOnDisk().countPlay);

        // StartWith replaces the save, so the refused attempt above does not carry over.
        StartWith(s => s.countPlay = 10);
        ChooseWeapon("Stage", "LINNER");
        Run(confirm);
        Assert.Equal("StageBattle", Scene);
        var saved = SavedOnDisk();
        Assert.Equal(120, saved.currentStage);
        Assert.Equal(partner, saved.typePartner.ToString());
        Assert.Equal(10, saved.countPlay);
        Assert.Equal("StageBattle", saved.sceneCur);
    }

    [Fact]
    public void WalkthroughIsRefusedWhileLockedAndALockedTapDropsTheSelection()
    {
        StartWith(s => s.countPlay = 4);
        string screen = ChooseWeapon("Stage", "LINNER");
        // With four plays, 5 − 4 = 1 and 10 − 4 = 6 plays remain to reach the five-play and
        // ten-play thresholds.
        Assert.Contains("canvasUnlockText02: あと1回のプレーで解放", screen);
        Assert.Contains("canvasUnlockText04: あと6回のプレーで解放", screen);
        Run("tap CanvasMenuStage.TriggerCardSelect Button11A", "frames 62");

        // Two taps on a locked card do not leave the screen.
        Run("tap CanvasMenuPartner.TriggerCardSelect WALKTHROUGH", "tap CanvasMenuPartner.TriggerCardSelect WALKTHROUGH", "frames 2");
        Assert.Equal("StageSelect", Scene);

        // TOURIST chosen, then a locked card: the next TOURIST tap only chooses it again.
        Run("tap CanvasMenuPartner.TriggerCardSelect TOURIST", "tap CanvasMenuPartner.TriggerCardSelect SCORE",
            "tap CanvasMenuPartner.TriggerCardSelect TOURIST", "frames 2");
        Assert.Equal("StageSelect", Scene);
        // A refused confirm does not add to the play count on disk.
        Assert.Equal(4, SavedOnDisk().countPlay);
    }

    [Fact]
    public void WalkthroughOpensAtFivePlays()
    {
        StartWith(s => s.countPlay = 5);
        string screen = ChooseWeapon("Stage", "LINNER");
        // At five plays the countdown text for the five-play threshold is gone.
        Assert.DoesNotContain("canvasUnlockText02", screen);

        Run("tap CanvasMenuStage.TriggerCardSelect Button11A", "frames 62",
            "tap CanvasMenuPartner.TriggerCardSelect WALKTHROUGH", "tap CanvasMenuPartner.TriggerCardSelect WALKTHROUGH", "frames 2");

        Assert.Equal("TutorialPlay", Scene);
        Assert.Equal(SaveData.TYPE_PARTNER.WALKTHROUGH, SavedOnDisk().typePartner);
        // The confirm counts this play, taking the count from 5 to 6, before the tutorial starts.
        Assert.Equal(6, SavedOnDisk().countPlay);
    }

    [Fact]
    public void ArcadeLoopTwoStartsAtStage210InArcadeMode()
    {
        // The loop-one best score is shown on the arcade panel and is carried into the battle as
        // scorePrev.
        StartWith(s => s.maxScoreLoop01 = 5000);

        string screen = ChooseWeapon("Arcade", "WIDE");
        Assert.Contains("camera: (0.0, -10.0)", screen);
        Assert.Contains("informationScore01: HiScore:          5,000", screen);

        // Arcade cards, unlike stage cards, need a second tap to confirm.
        Run("tap CanvasMenuArcade.TriggerCardSelect Loop02", "tap CanvasMenuArcade.TriggerCardSelect Loop02", "frames 2");

        Assert.Equal("StageBattle", Scene);
        var saved = SavedOnDisk();
        Assert.Equal(210, saved.currentStage);
        Assert.Equal(SaveData.TYPE_BATTLE_MODE.ARCADE, saved.typeBattleMode);
        Assert.Equal(SaveData.TYPE_SHOT.WIDE, saved.typeShot);
        Assert.Equal(SaveData.TYPE_PARTNER.SCORE, saved.typePartner);
        Assert.Equal(5000, saved.scorePrev);
        Assert.Equal(0, saved.countPlay);   // the arcade skips the tutorial
    }
}
