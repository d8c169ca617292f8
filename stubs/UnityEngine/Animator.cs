// Stand-in for the Unity engine (no engine here): Animator (values kept, nothing animates).
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;

        public void SetTrigger(string name) { }
    }
}
