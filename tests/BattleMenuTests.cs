/*
 * Drives the battle scene through its menus with GameTest's command runner, then checks the
 * printed screen, the static pause flag, and the save both in memory and on disk. Each test
 * reaches StageBattle either through the stage menu with the WIDE shot or through Arcade, then
 * sends taps, pointer moves and frame runs in order. Buttons that leave a menu, such as Restart,
 * Retry, Yes, No or Next, take two taps: the first only selects and turns its scroll red, and the
 * second acts. The result tests share ClearStage11B, which continues every game over until the
 * result's Next button shows.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// In battle: pause and resume, the config toggles, game over and continue, the result screen's
/// buttons. Each test starts from a save that has played ten times (no forced tutorial).
/// </summary>
public class BattleMenuTests : GameTest
{
    /// <summary>
    /// StartWith writes this save to the test's prefs file and boots the program again, so every
    /// test begins at Title with countPlay 10.
    /// </summary>
    public BattleMenuTests() => StartWith(s => s.countPlay = 10);

    /// <summary>
    /// Picks the WIDE shot for every stage start here; the partner stays at the base default,
    /// TOURIST.
    /// </summary>
    static void StartStage(string card) => StartStage(card, "WIDE");

    /// <summary>Runs 10 frames at a time until the screen holds the text (at most max frames); returns the screen.</summary>
    static string RunUntilScreen(string text, int max, params string[] eachStep)
    {
        // The screen is checked before any frames run, so text already shown returns at once. With
        // max 6000 there are at most 600 rounds of 10 frames, and the returned screen can be up to
        // 10 frames after the text first appeared.
        for (int n = 0; n < max; n += 10)
        {
            string screen = Run("screen");
            if (screen.Contains(text)) return screen;
            // The extra commands run every round before the frames, whether or not they apply yet;
            // ClearStage11B uses this to continue whenever a game over comes up.
            Run(eachStep);
            Run("frames 10");
        }
        throw new Exception("not shown within " + max + " frames: " + text);
    }

    /// <summary>
    /// Reads the stage score from the screen and strips the thousands separators, so "1,234"
    /// becomes 1234. If the label is absent, the group is empty and int.Parse throws.
    /// </summary>
    static int Score(string screen) =>
        int.Parse(Regex.Match(screen, @"canvasScoreStageCurNum: ([\d,]+)").Groups[1].Value.Replace(",", ""));

    /// <summary>
    /// Multiline lets ^ and $ match one screen line, and Escape makes the prefix literal. The Value
    /// is empty when no line starts with it.
    /// </summary>
    static string Line(string screen, string start) => Regex.Match(screen, "^" + Regex.Escape(start) + ".*$", RegexOptions.Multiline).Value;

    /// <summary>
    /// The credit line is on screen only while the game-over panel is up, so the tests use it as
    /// the game-over marker.
    /// </summary>
    const string GameOverShown = "canvasGameOverCredit: CREDIT";

    // ------------------------------------------------------------------ pause
    [Fact]
    public void StopFreezesTheStageUntilTheRestartCountdownEnds()
    {
        StartStage("Button11A");
        // Waits in 10-frame steps, up to 1500 frames, for the first points, so the frozen score
        // compares against a non-zero value.
        for (int n = 0; n < 1500 && Score(Run("screen")) == 0; n += 10) Run("frames 10");
        string before = Run("screen");
        Assert.True(Score(before) > 0);

        // The pointer is pressed and moved during the pause, 300 frames in all. The later position
        // check shows this drag takes effect only after the countdown.
        Run("tap CanvasInformation.TapButton Stop", "mouse down 360 300", "frames 1", "mouse move 500 400", "frames 299");
        string paused = Run("screen");
        // Green is the Restart scroll before it is selected; the tap below turns it red.
        Assert.Contains("canvasStopRestert: [Images/Makimono/MakimonoGreen800x100]", paused);
        Assert.Equal(Score(before), Score(paused));
        Assert.Equal(Line(before, "player:"), Line(paused, "player:"));
        Assert.Equal(Line(before, "tags:"), Line(paused, "tags:"));

        // A first tap only selects; the second starts the countdown 3-2-1, still frozen.
        Run("tap CanvasGameStop.TapButton Restart", "frames 30");
        Assert.Contains("canvasStopRestert: [Images/Makimono/MakimonoRed800x100]", Run("screen"));
        Run("tap CanvasGameStop.TapButton Restart", "frames 30");
        Assert.Contains("canvasStopCircleCountDown: [Images/StopImage/StopCountDown03]", Run("screen"));
        // 150 frames after the second Restart tap the countdown shows 1 and the ship still has not
        // moved.
        Run("frames 120");
        string counting = Run("screen");
        Assert.Contains("canvasStopCircleCountDown: [Images/StopImage/StopCountDown01]", counting);
        Assert.Equal(Line(before, "player:"), Line(counting, "player:"));

        // At 210 play goes on: the ship follows the pointer held during the pause.
        Run("frames 70");
        string resumed = Run("screen");
        Assert.DoesNotContain("canvasStopCircleCountDown", resumed);
        // The ship's new position comes from the pointer moved while paused, not from anything
        // after the resume.
        Assert.Contains("player: (1.1, -1.9)", resumed);
        Assert.False(FrameManager.isStop);
    }

    [Fact]
    public void ExitRetryRestartsTheStageAndExitTitleSavesTheHighScore()
    {
        StartStage("Button11B");
        // The pointer is dragged 192 pixels right and held for 900 frames, long enough to score.
        Run("mouse down 360 300", "frames 1", "mouse move 552 300", "frames 900");
        int score = Score(Run("screen"));
        Assert.True(score > 0);

        Run("tap CanvasInformation.TapButton Exit", "frames 40");
        string menu = Run("screen");
        Assert.Contains("canvasStopRetry: [", menu);
        Assert.Contains("canvasStopTitle: [", menu);
        // Two Retry taps reload the stage. The high score reaches the file first, while the
        // current score is cleared and the stage stays 111, the 11B that was started.
        Run("tap CanvasGameStop.TapButton Retry", "tap CanvasGameStop.TapButton Retry", "frames 2");
        Assert.Equal("StageBattle", Scene);
        Assert.Equal(0, Save.scoreCurrent);
        Assert.Equal(111, Save.currentStage);
        Assert.Equal(score, SavedOnDisk().maxScore11);
        Assert.False(FrameManager.isStop);

        // In the reloaded stage the menu comes back with nothing selected: one Retry tap only selects.
        Run("frames 5", "tap CanvasInformation.TapButton Exit", "tap CanvasGameStop.TapButton Retry", "frames 2");
        Assert.True(FrameManager.isStop);
        Assert.Contains("canvasStopRetry: [Images/Makimono/MakimonoRed800x100]", Run("screen"));

        Run("tap CanvasGameStop.TapButton Title", "tap CanvasGameStop.TapButton Title", "frames 2");
        Assert.Equal("Title", Scene);
        // Going to Title keeps the banked high score and writes the current score as 0.
        Assert.Equal(score, SavedOnDisk().maxScore11);
        Assert.Equal(0, SavedOnDisk().scoreCurrent);
    }

    [Fact]
    public void RetryIsOfferedAndActsOnlyInStageMode()
    {
        // Reaches StageBattle through Arcade with the Loop01 card, so the stop menu is built for
        // Arcade mode.
        Run("frames 160", "tap CanvasTitle.TapModeSelect Arcade", "tap CanvasTitle.TapModeSelect Arcade", "frames 5",
            "tap CanvasMenuWeapon.TriggerCardSelect WIDE", "tap CanvasMenuWeapon.TriggerCardSelect WIDE", "frames 60",
            "tap CanvasMenuArcade.TriggerCardSelect Loop01", "tap CanvasMenuArcade.TriggerCardSelect Loop01", "frames 100");
        Assert.Equal("StageBattle", Scene);

        Run("tap CanvasInformation.TapButton Exit", "frames 40");
        string menu = Run("screen");
        Assert.DoesNotContain("canvasStopRetry", menu);
        Assert.Contains("canvasStopTitle: [", menu);
        // Without a Retry button, the two taps change nothing: the scene stays and the game stays
        // stopped.
        Run("tap CanvasGameStop.TapButton Retry", "tap CanvasGameStop.TapButton Retry", "frames 2");
        Assert.Equal("StageBattle", Scene);
        Assert.True(FrameManager.isStop);
    }

    // ------------------------------------------------------------------ config
    [Fact]
    public void AutoButtonWritesAtOnceAndTheShipFiresOnlyWhilePressed()
    {
        StartStage("Button11A");
        // The save starts with auto-shot on. One tap on the in-battle Auto button turns it off and
        // writes the file immediately.
        Run("frames 60", "tap CanvasInformation.TapButton Auto");
        Assert.False(SavedOnDisk().configAutoShot);
        Assert.Contains("canvasButtonAutoShotText: AutoShot / Off", Run("screen"));

        Run("frames 120");
        // With auto-shot off, 120 idle frames leave no player bullets on screen.
        Assert.DoesNotContain("BulletPlayer", Run("screen"));
        Run("mouse down 360 300", "frames 10");
        Assert.Contains("BulletPlayer=", Run("screen"));
        // 120 frames after release is enough for the fired bullets to leave the screen.
        Run("mouse up", "frames 120");
        Assert.DoesNotContain("BulletPlayer", Run("screen"));

        Run("tap CanvasInformation.TapButton Auto", "frames 10");
        Assert.True(SavedOnDisk().configAutoShot);
        Assert.Contains("BulletPlayer=", Run("screen"));
    }

    [Fact]
    public void ConfigMenuSetsTheFlagsInMemoryAndTheShipFollowsThem()
    {
        StartStage("Button11A");
        Run("frames 60", "tap CanvasInformation.TapButton Config", "frames 40");
        Assert.Contains("canvasConfigExitImage: [", Run("screen"));

        // Config toggles take one tap each and change only the in-memory save; the file keeps the
        // old value until something else writes it.
        Run("tap CanvasGameStop.TapButton ConfigAutoShotOff", "tap CanvasGameStop.TapButton ConfigBombDoubleOff");
        Assert.Contains("canvasConfigAutoShotImageOff: [Images/Makimono/MakimonoRed800x300]", Run("screen"));
        Assert.False(Save.configAutoShot);
        Assert.True(SavedOnDisk().configAutoShot);   // no write from this menu
        // The Auto button's label follows the in-memory flag set from the config menu.
        Assert.Contains("canvasButtonAutoShotText: AutoShot / Off", Run("screen"));

        // Leaving the config menu runs the same 210-frame restart countdown as the pause, after
        // which play resumes.
        Run("tap CanvasGameStop.TapButton ConfigExit", "tap CanvasGameStop.TapButton ConfigExit", "frames 210");
        Assert.False(FrameManager.isStop);
        Run("frames 120");
        Assert.DoesNotContain("BulletPlayer", Run("screen"));

        // With BombDouble off, two fingers do not bomb.
        Run("touches 2", "frames 5", "touches 0");
        Assert.Equal(3, Save.playerBomb);
    }

    [Fact]
    public void QuickBombOffIgnoresTheDoubleTap()
    {
        StartStage("Button11A");
        Run("frames 60", "tap CanvasInformation.TapButton Config", "tap CanvasGameStop.TapButton ConfigBombQuickOff",
            "tap CanvasGameStop.TapButton ConfigExit", "tap CanvasGameStop.TapButton ConfigExit", "frames 210");
        // Two presses 6 frames apart would normally count as a quick double tap, but with
        // QuickBomb off the bomb count stays at 3.
        Run("mouse down 360 300", "frames 1", "mouse up", "frames 5", "mouse down 360 300", "frames 1", "mouse up", "frames 5");
        Assert.Equal(3, Save.playerBomb);
    }

    // ------------------------------------------------------------------ game over
    [Fact]
    public void GameOverYesBringsTheShipBackWithOneCreditFewer()
    {
        StartStage("Button11A");
        // No input is given, so the ship stands still until it is lost and the game-over panel
        // appears, within 6000 frames.
        RunUntilScreen(GameOverShown, 6000);
        string over = Run("frames 130", "screen");
        Assert.Contains("canvasGameOverCredit: CREDIT : 3", over);
        // 130 frames into the game over, the continue countdown shows 8 and the ship is gone.
        Assert.Contains("canvasGameOverCountDown: [Images/CountDown/CountDown08]", over);
        Assert.DoesNotContain("player:", over);

        Run("tap CanvasGameOver.TapButton Yes");
        Assert.Equal(3, Save.credit);   // the first tap only selects
        Run("tap CanvasGameOver.TapButton Yes", "frames 2");
        string back = Run("screen");
        Assert.Contains("player: ", back);
        Assert.DoesNotContain(GameOverShown, back);
        Assert.False(FrameManager.isStop);
        // The continue takes one credit (3 to 2), counts one continue, writes both to the file and
        // restores life to 3.
        Assert.Equal(2, SavedOnDisk().credit);
        Assert.Equal(1, SavedOnDisk().countContinue);
        Assert.Equal(3, Save.playerLife);
    }

    [Fact]
    public void GameOverNoGoesToTitle()
    {
        StartStage("Button11A");
        RunUntilScreen(GameOverShown, 6000);
        // The first No tap only selects, so the scene is still StageBattle.
        Run("tap CanvasGameOver.TapButton No", "frames 2");
        Assert.Equal("StageBattle", Scene);
        Run("tap CanvasGameOver.TapButton No", "frames 2");
        Assert.Equal("Title", Scene);
    }

    [Fact]
    public void GameOverCountdownRunningOutGoesToTitle()
    {
        StartStage("Button11A");
        RunUntilScreen(GameOverShown, 6000);
        // With no input the countdown reaches 0 about 1190 frames later, and within 15 more frames
        // the game goes to Title.
        Run("frames 1190");
        Assert.Contains("canvasGameOverCountDown: [Images/CountDown/CountDown00]", Run("screen"));
        Run("frames 15");
        Assert.Equal("Title", Scene);
    }

    [Fact]
    public void YesIsRefusedWithNoCreditLeft()
    {
        StartStage("Button15D");   // a start at the last area gives no credit
        Assert.Equal(0, Save.credit);
        string over = RunUntilScreen(GameOverShown, 6000);
        Assert.Contains("canvasGameOverCredit: CREDIT : 0", over);

        // With no credit, both Yes taps leave the panel up, the game stopped and the counters
        // unchanged.
        Run("tap CanvasGameOver.TapButton Yes", "tap CanvasGameOver.TapButton Yes", "frames 2");
        string still = Run("screen");
        Assert.Contains(GameOverShown, still);
        Assert.DoesNotContain("player:", still);
        Assert.Equal(0, Save.credit);
        Assert.Equal(0, Save.countContinue);
        Assert.True(FrameManager.isStop);
    }

    // ------------------------------------------------------------------ result
    /// <summary>11B with the ship under the King, continuing on game over, until the result's buttons show.</summary>
    static string ClearStage11B()
    {
        StartStage("Button11B");
        Run("mouse down 360 300", "frames 1", "mouse move 552 300");
        // Allows 9000 frames. Yes is tapped twice every round so each game over is continued, and
        // the screen is returned once the result's Next button shows.
        return RunUntilScreen("canvasResultButtonNext: [", 9000, "tap CanvasGameOver.TapButton Yes", "tap CanvasGameOver.TapButton Yes");
    }

    [Fact]
    public void ResultNextStartsTheNextStageAndSavesTheHighScore()
    {
        string result = ClearStage11B();
        // The result's total is read like Score, separators stripped, so it can be compared with
        // the banked high score.
        int total = int.Parse(Regex.Match(result, @"canvasResultScoreTotal: ([\d,]+)").Groups[1].Value.Replace(",", ""));

        Run("tap CanvasResult.TapButton Next", "frames 2");
        Assert.Contains("canvasResultButtonNext: [Images/Makimono/MakimonoRed800x100]", Run("screen"));
        Run("tap CanvasResult.TapButton Next", "frames 2");
        Assert.Equal("StageBattle", Scene);
        // After Next the file holds the 11B total as the stage high score, 120 as the current,
        // start and progress stage, a cleared score and 3 credits.
        SaveData disk = SavedOnDisk();
        Assert.Equal(total, disk.maxScore11);
        Assert.Equal(120, disk.currentStage);   // 11B's Next is 12A
        Assert.Equal(120, disk.startStage);
        Assert.Equal(120, disk.progressStage);   // progress is taken after the move to the next stage
        Assert.Equal(0, disk.scoreCurrent);
        Assert.Equal(3, disk.credit);
        Run("frames 30");
        // The 12A manager object only exists once the next stage has built it, 30 frames after
        // loading; if it is missing, ?. gives null and the assert fails.
        Assert.Equal("GameManagerStage12A", GameObject.Find("GameManagerStage12A")?.name);
    }

    [Fact]
    public void ResultRetryReplaysTheStage()
    {
        ClearStage11B();
        // Retry reloads 11B itself and clears the continue count written during the clear.
        Run("tap CanvasResult.TapButton Retry", "tap CanvasResult.TapButton Retry", "frames 2");
        Assert.Equal("StageBattle", Scene);
        Assert.Equal(111, SavedOnDisk().currentStage);
        Assert.Equal(0, SavedOnDisk().countContinue);
        Run("frames 30");
        Assert.NotNull(GameObject.Find("GameManagerStage11B"));
    }

    [Fact]
    public void ResultTitleReturnsWithTheHighScoreSaved()
    {
        string result = ClearStage11B();
        int total = int.Parse(Regex.Match(result, @"canvasResultScoreTotal: ([\d,]+)").Groups[1].Value.Replace(",", ""));
        // Title keeps the result total as the high score, the stage at 111 and the current score
        // at 0.
        Run("tap CanvasResult.TapButton Title", "tap CanvasResult.TapButton Title", "frames 2");
        Assert.Equal("Title", Scene);
        Assert.Equal(total, SavedOnDisk().maxScore11);
        Assert.Equal(111, SavedOnDisk().currentStage);
        Assert.Equal(0, SavedOnDisk().scoreCurrent);
    }
}
