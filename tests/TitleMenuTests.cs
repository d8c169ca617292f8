/*
 * Drives the title screen through GameTest's Run commands (frame steps, taps on named handlers,
 * screen dumps) and checks the resulting scene, screen text, camera position, music and the save
 * written to disk. A mode is confirmed by tapping it twice in a row, while a single tap only shows
 * its description and the re-tap prompt. Stage and Arcade both lead to StageSelect and differ only
 * in the saved battle mode. Tutorial, Collection, Thanks and Privacy stay in Title and slide the
 * camera up to their own canvases.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The title's modes, its Tutorial/Collection/Thanks/Privacy sub-screens and links.</summary>
public class TitleMenuTests : GameTest
{
    [Fact]
    public void TwoTapsOnStageOpenStageSelectWithTheStageModeSaved()
    {
        StartWith(s => s.typeBattleMode = SaveData.TYPE_BATTLE_MODE.ARCADE);

        string screen = Run("frames 10", "tap CanvasTitle.TapModeSelect Stage", "tap CanvasTitle.TapModeSelect Stage", "frames 2", "screen");

        Assert.Equal("StageSelect", Scene);
        Assert.Contains("music: Sounds/Bgm/Cyber44", screen);
        // Reads the save file rather than Save in memory, so this holds only if the chosen mode
        // was written out on the way to StageSelect.
        Assert.Equal(SaveData.TYPE_BATTLE_MODE.STAGE, SavedOnDisk().typeBattleMode);
        Assert.Equal("StageSelect", SavedOnDisk().sceneCur);
    }

    [Fact]
    public void TwoTapsOnArcadeOpenStageSelectWithTheArcadeModeSaved()
    {
        Run("frames 10", "tap CanvasTitle.TapModeSelect Arcade", "tap CanvasTitle.TapModeSelect Arcade", "frames 1");

        Assert.Equal("StageSelect", Scene);
        Assert.Equal(SaveData.TYPE_BATTLE_MODE.ARCADE, SavedOnDisk().typeBattleMode);
        // scenePrev records the scene StageSelect was entered from.
        Assert.Equal("Title", SavedOnDisk().scenePrev);
    }

    [Theory]
    [InlineData("Tutorial", "CanvasTutorialTitle")]
    [InlineData("Collection", "CanvasTitleCollection")]
    [InlineData("Thanks", "CanvasTitleThanks")]
    [InlineData("Privacy", "CanvasTitlePrivacy")]
    public void SubScreenModeSlidesTheCameraUpAndBackToTitleSlidesItBack(string mode, string canvas)
    {
        // After one tap and 60 frames the camera has not moved and the sub-screen's canvas does
        // not exist yet.
        string one = Run("frames 10", "tap CanvasTitle.TapModeSelect " + mode, "frames 60", "screen");
        Assert.Contains("camera: (0.0, 0.0)", one);
        Assert.Null(GameObject.Find(canvas));

        // The second tap confirms the mode, and two snapshots 30 frames apart catch the slide
        // halfway, at 6, and finished, at 12.
        string there = Run("tap CanvasTitle.TapModeSelect " + mode, "frames 30", "screen", "frames 30", "screen");
        Assert.Contains("camera: (0.0, 6.0)", there);
        Assert.Contains("camera: (0.0, 12.0)", there);
        Assert.NotNull(GameObject.Find(canvas));

        string back = Run("tap CanvasTitleManager.BackToTitle", "frames 60", "screen");
        Assert.Contains("camera: (0.0, 0.0)", back);

        // Going there cleared the chosen mode, so one tap now only describes it again.
        Assert.Contains("camera: (0.0, 0.0)", Run("tap CanvasTitle.TapModeSelect " + mode, "frames 60", "screen"));
        Assert.Equal("Title", Scene);
    }

    [Fact]
    public void CollectionKeyShowsItsDescriptionAndHidesTheOthers()
    {
        Run("frames 10", "tap CanvasTitle.TapModeSelect Collection", "tap CanvasTitle.TapModeSelect Collection", "frames 60");
        // The collection opens with 11CarBlue's description already shown.
        Assert.Contains("description11CarBlue: Enemy 11CarBlue", Run("screen"));

        // Each key tap replaces the shown description, so only one is on screen at a time.
        string screen = Run("tap CanvasTitleCollection.TapMenu 14HomoBig", "screen");
        Assert.Contains("description14HomoBig: Enemy 14HomoBig", screen);
        Assert.DoesNotContain("description11CarBlue", screen);

        screen = Run("tap CanvasTitleCollection.TapMenu 12Musashino", "screen");
        Assert.Contains("description12Musashino: Enemy 12Musashino", screen);
        Assert.DoesNotContain("description14HomoBig", screen);
    }

    [Fact]
    public void ThanksPageShowsItsTextAndTapMusicPlaysTheTrack()
    {
        Run("frames 160", "tap CanvasTitle.TapModeSelect Thanks", "tap CanvasTitle.TapModeSelect Thanks", "frames 60");

        string screen = Run("tap CanvasTitleThanks.TapMenu menuMusic", "screen");
        Assert.Contains("descriptionMusic: Music:", screen);
        Assert.DoesNotContain("descriptionShootingCave", screen);
        Assert.Contains("music: Sounds/Bgm/OnigiriWashoi", screen);

        screen = Run("tap CanvasTitleThanks.TapMusic stage6B", "frames 1", "screen");
        Assert.Contains("music: Sounds/Bgm/ouka_haku", screen);

        // After a track that loops at 48 s, the title and a lesson's music play on past 48 s.
        Run("tap CanvasTitleThanks.TapMusic stage3B", "tap CanvasTitleThanks.TapMusic stageTitle", "frames 2940");
        // 2940 frames must carry the playback position past 48 s, so this fails if the track
        // wrapped back at the previous track's loop point.
        Assert.True(MusicTime() > 48f);
        Run("tap CanvasTitleThanks.TapMusic stage3B", "tap CanvasTitle.TapModeSelect Tutorial", "tap CanvasTitle.TapModeSelect Tutorial",
            "frames 30", "tap CanvasTitleTutorial.StartTutorial 2", "tap CanvasTitleTutorial.StartTutorial 2", "frames 2940");
        Assert.Equal("TutorialPlay", Scene);
        Assert.True(MusicTime() > 48f);
    }

    static float MusicTime()
    {
        // GameManagerAudio's first two children hold the music sources, and the time comes from
        // whichever one is playing, checking the first before the second.
        Transform audio = GameObject.Find("GameManagerAudio").transform;
        AudioSource playing = audio.GetChild(0).GetComponent<AudioSource>();
        return playing.isPlaying ? playing.time : audio.GetChild(1).GetComponent<AudioSource>().time;
    }

    [Fact]
    public void LinkClickOpensItsAddress()
    {
        Run("frames 10", "tap CanvasTitle.TapModeSelect Thanks", "tap CanvasTitle.TapModeSelect Thanks", "frames 60");
        // Printed returns the text a command writes. Its line endings are normalised so the
        // comparison does not depend on the platform's newline.
        Assert.Equal("OpenURL https://example.com/inspiration-1\n", Printed("tap OpenHyperlinks.OnPointerClick").Replace("\r\n", "\n"));
    }

    [Fact]
    public void UnknownModeChangesNothingButThePrompt()
    {
        // An unknown mode name still brings up the re-tap prompt but shows no description and
        // leaves the camera at the origin.
        string screen = Run("frames 10", "tap CanvasTitle.TapModeSelect Ranking", "frames 60", "screen");
        Assert.Contains("TextReTap: もう1度タップで確定！", screen);
        Assert.DoesNotContain("TextDescription", screen);
        Assert.Contains("camera: (0.0, 0.0)", screen);

        // The mode chosen before stays chosen: Stage, an unknown name, Stage confirms.
        screen = Run("tap CanvasTitle.TapModeSelect Stage", "tap CanvasTitle.TapModeSelect Ranking", "screen");
        Assert.Contains("TextDescription: ステージ別モード", screen);
        // This third Stage tap confirms because the unknown name in between did not clear the
        // earlier selection.
        Run("tap CanvasTitle.TapModeSelect Stage", "frames 1");
        Assert.Equal("StageSelect", Scene);
    }
}
