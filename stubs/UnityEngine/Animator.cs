// Stand-in for the Unity engine (no engine here): Animator (values kept, nothing animates).
namespace UnityEngine
{
    public class Animator : Component
    {
        public float speed { get; set; } = 1f;

        public void SetTrigger(string name) { }
    }
}
