// Stand-in for the Unity engine (no engine here): UnityEngine.UI, the Graphic chain (Image) and ScrollRect; values kept, nothing drawn.
namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        public virtual Color color { get; set; } = Color.white;

        public RectTransform rectTransform => transform as RectTransform;

        // The Canvas on this object or its nearest ancestor; looked up without adding one.
        public Canvas canvas
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    foreach (Component c in Engine.ComponentsOf(t.gameObject))
                        if (c is Canvas found) return found;
                return null;
            }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }

        public float fillAmount { get; set; } = 1f;
    }

    public class ScrollRect : MonoBehaviour
    {
        public float verticalNormalizedPosition { get; set; }
    }
}
