// Stand-in for the Unity engine (no engine here): Component and MonoBehaviour.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        [ThreadStatic] internal static GameObject constructing;
        internal GameObject owner;

        public Component() { owner = constructing; }

        public GameObject gameObject => owner;
        public Transform transform => owner?.transform;

        public string tag
        {
            get => owner.tag;
            set => owner.tag = value;
        }

        public override string name
        {
            get => owner != null ? owner.name : base.name;
            set { if (owner != null) owner.name = value; else base.name = value; }
        }

        public T GetComponent<T>() => owner.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal Messages messages;   // the Unity messages its type declares, looked up once per type

        // Runs the first step at once; the rest in the coroutine phase of the frames to come.
        public Coroutine StartCoroutine(IEnumerator routine) => Coroutines.Start(this, routine);
    }
}
