// Stand-in for the Unity engine (no engine here): the blank assets AudioClip, Sprite and TextAsset.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
    }

    public sealed class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }
}
