// Stand-in for the Unity engine (no engine here): Component, Behaviour and MonoBehaviour.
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
        public Component GetComponent(Type type) => owner.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal Messages messages;   // the Unity messages its type declares, looked up once per type

        // Runs the first step at once; the rest in the coroutine phase of the frames to come.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (destroyed) throw new NullReferenceException("The " + GetType().Name + " has been destroyed but you are still trying to access it.");
            return Coroutines.Start(this, routine);
        }
    }
}
