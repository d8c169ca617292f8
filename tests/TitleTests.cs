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

    [Fact]
    public void TitleMusicGoesOnPastItsLoopPoint()
    {
        // 600 s of title music (it starts at frame 150): playback hands over to the second audio source, which must hold the same clip.
        Assert.Contains("music: Sounds/Bgm/OnigiriWashoi", Run("frames 36300", "screen"));
    }
}
