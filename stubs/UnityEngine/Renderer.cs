// Stand-in for the Unity engine (no engine here): Renderer and SpriteRenderer (values kept, nothing drawn).
namespace UnityEngine
{
    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
