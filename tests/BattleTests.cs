using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Playing a stage: from the stage menu into StageBattle, the ship, enemies, lives, bombs, the
/// boss and the result. Every test starts from a save past the first ten plays (no tutorial
/// routing) with the three input configs on, as a new install has them.
/// </summary>
public class BattleTests : GameTest
{
    public BattleTests() => StartWith(s => s.countPlay = 10);

    static int Number(string screen, string name)
    {
        var m = Regex.Match(screen, "^" + name + ": ([0-9,]+)", RegexOptions.Multiline);
        Assert.True(m.Success, name + " not on screen:\n" + screen);
        return int.Parse(m.Groups[1].Value, NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
    }

    static Vector2 Player(string screen)
    {
        var m = Regex.Match(screen, @"^player: \((-?[0-9.]+), (-?[0-9.]+)\)", RegexOptions.Multiline);
        Assert.True(m.Success, "no ship on screen:\n" + screen);
        return new Vector2(float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture));
    }

    /// <summary>Keeps the ship under the boss's column (x 0, y -3) and bombs every 300 frames, as
    /// the barrier runs out; a game over is continued.</summary>
    static void HoldUnderBossAndBomb(int rounds)
    {
        Run("mouse down 168 256", "mouse move 360 256");
        for (int i = 0; i < rounds && !Run("screen").Contains("canvasResultScoreTotal"); i++)
            Run("frames 299", "touches 2", "frames 1", "touches 0",
                "tap CanvasGameOver.TapButton Yes", "tap CanvasGameOver.TapButton Yes");
    }

    [Fact]
    public void DraggingTheShipAndShootingRaiseTheScore()
    {
        StartStage("Button11A");
        string before = Run("screen");
        Assert.Contains("scene: StageBattle", before);
        Assert.Equal(new Vector2(-1.5f, -3f), Player(before));

        // Drag 60 pixels left: the ship follows the pointer's offset from where it was pressed.
        string after = Run("mouse down 360 300", "mouse move 300 300", "frames 100", "screen");
        Assert.Equal(-2.0f, Player(after).x, 1);
        after = Run("frames 500", "screen");

        Assert.True(Number(after, "canvasScoreStageCurNum") > 0, after);
        Assert.True(Save.countMultiple1 + Save.countMultiple2 + Save.countMultiple3 + Save.countMultiple4 + Save.countMultiple5 > 0);
    }

    [Theory]
    [InlineData("TOURIST", "canvasInformationVoiceText: ステージ1A 観光ナビ")]
    [InlineData("WALKTHROUGH", "canvasInformationVoiceText: ステージ1A 攻略ナビ")]
    [InlineData("AIRPLAY", "canvasInformationVoiceText: ステージ1A 実況ナビ")]
    [InlineData("SCORE", "canvasInformationScoreDestroy: ")]
    public void EachPartnerSpeaksItsOwnLinesAndScoreShowsItsPanelInstead(string partner, string shown)
    {
        StartStage("Button11A", partner: partner);
        string screen = Run("frames 300", "screen");
        Assert.Contains(shown, screen);
        Assert.Equal(partner != "SCORE", screen.Contains("canvasInformationVoiceText"));
    }

    [Fact]
    public void AnEnemyBulletCostsALifeAndTheShipComesBack()
    {
        StartStage("Button12A");
        Run("frames 60", "touches 2", "frames 1", "touches 0");   // a bomb first, so the miss has one to give back
        Assert.Equal(2, Save.playerBomb);
        Assert.Equal(3, Save.playerLife);

        // The ship stands still in the fire of stage 2's enemies; its barrier lasts 300 frames.
        int frames = 0;
        while (Save.playerLife == 3 && frames < 3000) { Run("frames 10"); frames += 10; }
        Assert.Equal(2, Save.playerLife);
        Assert.True(frames > 300);
        Assert.Equal(1, Save.countMiss);

        string screen = Run("frames 120", "screen");
        Assert.Equal(new Vector2(-1.5f, -3f), Player(screen));
        Assert.Equal(3, Save.playerBomb);
    }

    [Fact]
    public void Stage11ARunsThroughItsBossToTheResult()
    {
        StartStage("Button11A");
        HoldUnderBossAndBomb(13);
        // Area A hands over to B at frame 3460: the warning, the King and its bars.
        string screen = Run("screen");
        Assert.Equal(111, Save.currentStage);
        Assert.Contains("canvasBossLifeText: LIFE : ", screen);
        Assert.Contains("canvasBossTimeText: TIME : ", screen);

        HoldUnderBossAndBomb(20);
        screen = Run("frames 300", "screen");
        Assert.Contains("canvasBossLifeText: LIFE : 0 / 800", screen);
        Assert.Contains("canvasResultMiscStart: A", screen);
        Assert.Equal(Number(screen, "canvasScoreStageCurNum"), Number(screen, "canvasResultScoreTotal"));
        Assert.Contains("canvasResultCommentText: ", screen);
        Assert.True(PlayerManager.isCleared);
    }

    [Fact]
    public void TheBossHelpersThatFlyPastTheShipLeaveWithTheScreen()
    {
        // Auto-shot off and no touch: nothing shoots the 1-4 boss's helpers down.
        StartWith(NewSave(s =>
        {
            s.countPlay = 10; s.configAutoShot = false; s.credit = 9; s.playerLife = s.playerLifeMax = 3;
            s.startStage = s.currentStage = SaveData.STAGE_14B; s.sceneCur = "StageBattle";
        }), "StageBattle");
        for (int f = 0; f < 9000; f += 60)
            Run("frames 60", "tap CanvasGameOver.TapButton Yes", "tap CanvasGameOver.TapButton Yes");
        Assert.Equal("StageBattle", Scene);
        Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("EnemySmall"), g => g.transform.position.y < -6f);
    }

    [Fact]
    public void TheTopGunRowFiresItsRedFansDownAsItLeaves()
    {
        // Auto-shot off: the 2-6 kite's first two phases end on time, and its last sends two gun rows.
        StartWith(NewSave(s =>
        {
            s.countPlay = 10; s.configAutoShot = false; s.credit = 99; s.playerLife = s.playerLifeMax = 3;
            s.startStage = s.currentStage = SaveData.STAGE_26A; s.sceneCur = "StageBattle";
        }), "StageBattle");
        for (int f = 0; f < 40000 && !GameObject.FindGameObjectsWithTag("EnemySmall").Any(g =>
            g.GetComponent<EnemyX6ShimonitaGun>()?.stateMove == EnemyX6ShimonitaGun.STATE_MOVE.ESCAPE_TOP); f += 10)
            Run("frames 10", "tap CanvasGameOver.TapButton Yes", "tap CanvasGameOver.TapButton Yes");
        Run("frames 60");
        Assert.Contains(GameObject.FindGameObjectsWithTag("BulletEnemy"), g => g.GetComponent<EnemyBullet>().bulletAngle > 180
            && g.GetComponent<SpriteRenderer>().sprite?.name == "Images/EnemyBullet/BulletNeedleRed");
    }

    [Fact]
    public void QuickDoubleTapAndTwoTouchesBomb()
    {
        StartStage("Button11A");
        Run("frames 60");   // bombs are locked for the first 60 frames

        // A second press 3 to 18 frames after the first is a bomb; one 30 frames later is not.
        Run("mouse down 360 300", "frames 1", "mouse up", "frames 29", "mouse down 360 300", "frames 1", "mouse up", "frames 70");
        Assert.Equal(3, Save.playerBomb);
        Run("mouse down 360 300", "frames 1", "mouse up", "frames 9", "mouse down 360 300", "frames 1", "mouse up");
        Assert.Equal(2, Save.playerBomb);
        Assert.Equal(1, Save.countBomb);

        // Two touches bomb once the 60-frame lock is over, not before.
        Run("frames 30", "touches 2", "frames 1", "touches 0");
        Assert.Equal(2, Save.playerBomb);
        Run("frames 40", "touches 2", "frames 1", "touches 0");
        Assert.Equal(1, Save.playerBomb);
    }

    [Fact]
    public void EveryStageOfTheMenuStartsAndRuns3000Frames()
    {
        var buttons = new[] { "11A", "11B", "12A", "12B", "13A", "13B", "14A", "14B", "15A", "15B", "15C", "15D",
            "21A", "21B", "22A", "22B", "23A", "23B", "24A", "24B", "24C", "25A", "25B", "25C", "25D", "26A", "26B" };
        var failures = new List<string>();
        foreach (string b in buttons)
        {
            StartWith(s => s.countPlay = 10);
            StartStage("Button" + b);
            bool started = Scene == "StageBattle" && Engine.SceneObjects().Any(g => g.name == "PlayerManager");
            int stage = Save.currentStage;
            Run("frames 3000");
            if (!started || stage / 10 != int.Parse(b.Substring(0, 2)) || Engine.ErrorCount != 0)
                failures.Add(b + ": started " + started + ", stage " + stage + ", errors " + Engine.ErrorCount);
        }
        Assert.Empty(failures);
    }
}
