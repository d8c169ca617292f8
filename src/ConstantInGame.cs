/// <summary>
/// Constants shared by the in-game scripts, imported with `using static ConstantInGame;`.
/// </summary>
public static class ConstantInGame
{
    public const int ONE_FRAME_60 = 60;                     // 1秒のフレーム数
}
