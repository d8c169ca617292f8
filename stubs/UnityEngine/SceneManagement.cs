// Stand-in for the Unity engine (no engine here): SceneManager, Scene, LoadSceneMode and UnityAction<T0, T1>; scenes are built by Host on sceneLoaded.
using System;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
    }

    public struct Scene
    {
        readonly string sceneName;

        internal Scene(string name) { sceneName = name; }

        public string name => sceneName ?? "";
    }

    public class SceneManager
    {
        public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

        // A request, applied at the end of the frame.
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;

        public static Scene GetActiveScene() => new Scene(Engine.activeScene);

        internal static void RaiseSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            Events.UnityAction<Scene, LoadSceneMode> handlers = sceneLoaded;
            if (handlers == null) return;
            foreach (Delegate d in handlers.GetInvocationList())
            {
                try { ((Events.UnityAction<Scene, LoadSceneMode>)d)(scene, mode); }
                catch (Exception e) { Engine.ReportError(e); }
            }
        }
    }
}
