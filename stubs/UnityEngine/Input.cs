// Stand-in for the Unity engine (no engine here): Input (mouse button 0, touches, keys, all set by Host through Engine) and KeyCode.
namespace UnityEngine
{
    public static class Input
    {
        public static bool GetMouseButton(int button) => button == 0 && Engine.mouseHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouseDownNow;

        // In screen pixels (720 x 1280, origin bottom left).
        public static Vector3 mousePosition => Engine.mousePosition;

        public static int touchCount => Engine.TouchCount;

        public static bool GetKeyDown(KeyCode key) => Engine.keysNow.Contains(key);
    }

    // The game reads only Z.
    public enum KeyCode
    {
        Z,
    }
}
