// Stand-in for the Unity engine (no engine here): Camera (720x1280 screen, orthographic size 5), Canvas and CanvasRenderer.
namespace UnityEngine
{
    public sealed class Camera : Component
    {
        internal const float ScreenWidth = 720f, ScreenHeight = 1280f;

        const float OrthographicSize = 5f;

        // The first active object tagged MainCamera (a Camera is added to it if it has none).
        public static Camera main
        {
            get
            {
                foreach (GameObject g in Engine.LiveSceneObjects())
                    if (g.tag == "MainCamera" && g.activeInHierarchy) return g.GetComponent<Camera>();
                return null;
            }
        }

        float UnitsPerPixel => 2f * OrthographicSize / ScreenHeight;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - ScreenWidth / 2f) * UnitsPerPixel,
                               c.y + (position.y - ScreenHeight / 2f) * UnitsPerPixel,
                               c.z + position.z);
        }
    }

    public sealed class Canvas : Component
    {
        public Camera worldCamera { get; set; }
    }

    public sealed class CanvasRenderer : Component
    {
    }
}
