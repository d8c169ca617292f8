using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : GameTest
{
    // Each lesson's title and the frame of its GoToNextScene (GameManagerTutorial01 … 12).
    static readonly (string title, int end)[] Lessons =
    {
        ("(1) 自機移動とボム操作", 3720), ("(2) 弾幕の避け方", 3200), ("(3) 奇数弾と偶数弾", 2600),
        ("(4) 自機狙いか固定か", 2600), ("(5) 至近 撃ち込み", 2600), ("(6) 切り返し", 2600),
        ("(7) 封印", 1800), ("(8) ステージ道中稼ぎ", 2350), ("(9) ステージボス稼ぎ", 1800),
        ("(10) 撃ち返し", 1700), ("(11) 早回し", 3150), ("(12) 総復習", 2100),
    };

    static string OpenLesson(int n)
    {
        // A first tap on another lesson and a first tap on this one only select it.
        Run("frames 160", "tap CanvasTitle.TapModeSelect Tutorial", "tap CanvasTitle.TapModeSelect Tutorial", "frames 30",
            "tap CanvasTitleTutorial.StartTutorial " + (n % 12 + 1), "tap CanvasTitleTutorial.StartTutorial " + n, "frames 1");
        Assert.Equal("Title", Scene);
        return Run("tap CanvasTitleTutorial.StartTutorial " + n, "frames 3", "screen");
    }

    static int GreyBombIcons() => Enumerable.Range(1, 3)
        .Count(i => GameObject.Find("CanvasInformationBomb0" + i).GetComponent<Image>().sprite?.name == "Images/Canvas/IconBomb02");

    // One case a lesson (1700–3720 frames each) keeps every test short.
    [Theory]
    [InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)] [InlineData(6)]
    [InlineData(7)] [InlineData(8)] [InlineData(9)] [InlineData(10)] [InlineData(11)] [InlineData(12)]
    public void ALessonFromTheTitleListShowsItsTitleAndRunsToItsEndBackToTitle(int n)
    {
        string start = OpenLesson(n);
        Assert.Contains("scene: TutorialPlay", start);
        Assert.Contains("CanvasTutorialTitleSub: " + Lessons[n - 1].title, start);
        Assert.Equal(n, SavedOnDisk().tutorialNum);

        // Halfway the ship fires at the lesson's enemies (or dodges their bullets).
        string half = Run("frames " + Lessons[n - 1].end / 2, "screen");
        Assert.Contains("BulletPlayer=", half);
        Assert.Matches("EnemySmall=|BulletEnemy=", half);

        string nearEnd = Run("frames " + (Lessons[n - 1].end - 10 - Lessons[n - 1].end / 2), "screen");
        Assert.Contains("scene: TutorialPlay", nearEnd);
        Assert.Contains("検討を祈る！", nearEnd);
        // The replayed path (Csv/TutorialNN) ends at (0, -3); the ship starts at (-1.5, -3).
        Assert.Contains("player: (0.0, -3.0)", nearEnd);
        // Lessons 1 and 12 bomb (twice and once), greying bomb icons from the right.
        Assert.Equal(n == 1 ? 2 : n == 12 ? 1 : 0, GreyBombIcons());

        Run("frames 15");
        Assert.Equal("Title", Scene);
        Assert.Equal("TutorialPlay", SavedOnDisk().scenePrev);
    }

    [Fact]
    public void SkipLeavesTheLessonAtOnceBackToTitle()
    {
        OpenLesson(3);
        Run("frames 60", "tap CanvasTutorial.SkipTutorial", "frames 1");

        Assert.Equal("Title", Scene);
        Assert.Equal("TutorialPlay", SavedOnDisk().scenePrev);
        Assert.Equal("Title", SavedOnDisk().sceneCur);
    }

    [Fact]
    public void SkipInALessonBeforeAStageGoesOnToThatStage()
    {
        // Lesson 1 as a first play's partner confirm leaves it (StageSelectTests).
        StartWith(NewSave(s => { s.countPlay = 1; s.scenePrev = "StageSelect"; s.sceneCur = "TutorialPlay"; s.startStage = 110;
            s.currentStage = 110; s.playerLife = 3; s.playerLifeMax = 3; s.playerBomb = 3; s.credit = 3; }), "TutorialPlay");

        Run("frames 60", "tap CanvasTutorial.SkipTutorial", "frames 1");

        Assert.Equal("StageBattle", Scene);
        Assert.Equal("StageBattle", SavedOnDisk().sceneCur);
        Assert.Equal("TutorialPlay", SavedOnDisk().scenePrev);
        Run("frames 30");
        Assert.NotNull(GameObject.Find("GameManagerStage11A"));
    }
}

public class TutorialFromStageSelectTests : GameTest
{
    // A save that has played 9 times: the next stage play runs lesson 10 first.
    public TutorialFromStageSelectTests() => StartWith(s => s.countPlay = 9);

    [Fact]
    public void TheTenthPlayRunsLessonTenThenTheChosenStage()
    {
        string lesson = Run("frames 160", "tap CanvasTitle.TapModeSelect Stage", "tap CanvasTitle.TapModeSelect Stage", "frames 5",
            "tap CanvasMenuWeapon.TriggerCardSelect WIDE", "tap CanvasMenuWeapon.TriggerCardSelect WIDE", "frames 30",
            "tap CanvasMenuStage.TriggerCardSelect Button22A", "frames 3", "screen");
        Assert.Contains("scene: TutorialPlay", lesson);
        Assert.Contains("CanvasTutorialTitleSub: (10) 撃ち返し", lesson);
        Assert.Equal(10, SavedOnDisk().countPlay);

        Run("frames 1690");
        Assert.Equal("TutorialPlay", Scene);
        Run("frames 15");
        Assert.Equal("StageBattle", Scene);
        Assert.Equal(220, Save.currentStage);
        Assert.NotNull(GameObject.Find("GameManagerStage22A"));
    }
}
