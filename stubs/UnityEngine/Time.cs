// Stand-in for the Unity engine (no engine here): Time, a fixed 60 frames a second of game time.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => 1f / 60f;

        // Frames run since Engine.Reset.
        public static int frameCount { get; internal set; }

        // Game seconds: frameCount / 60.
        public static float time => (float)timeExact;

        internal static double timeExact => frameCount / 60.0;
    }
}
