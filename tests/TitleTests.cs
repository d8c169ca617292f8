using Xunit;

public class TitleTests : GameTest
{
    [Fact]
    public void TitleStartsWithMusicAndDescribesTheChosenMode()
    {
        string screen = Run("frames 160", "tap CanvasTitle.TapModeSelect Stage", "screen");

        Assert.Contains("scene: Title", screen);
        Assert.Contains("music: Sounds/Bgm/OnigiriWashoi", screen);
        Assert.Contains("TextDescription: ステージ別モード", screen);
        Assert.Contains("TextReTap: もう1度タップで確定！", screen);
        Assert.True(SavedOnDisk().configAutoShot);
    }
}
