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

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
    }
}
