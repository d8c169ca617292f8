// Stand-in for the Unity engine (no engine here): Collider2D and BoxCollider2D, boxes the frame loop checks for trigger contacts.
namespace UnityEngine
{
    public class Collider2D : Component
    {
        // Size of the box checked for contacts, before the object's scale.
        internal virtual Vector2 BoxSize => new Vector2(1f, 1f);
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);

        internal override Vector2 BoxSize => size;
    }
}
