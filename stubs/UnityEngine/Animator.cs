// Stand-in for the Unity engine (no engine here): Animator (values kept, nothing animates).
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;

        // The trigger last set.
        public string lastTrigger { get; private set; }

        public void SetTrigger(string name) { lastTrigger = name; }
    }
}
