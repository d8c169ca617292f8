// Stand-in for the Unity engine (no engine here): GameObject, a named, tagged, activatable bag of components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool isAsset;
        readonly RectTransform rectTransform;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, where Unity gives a non-UI object a plain
            // Transform.
            rectTransform = (RectTransform)AddComponentRaw(typeof(RectTransform));
            Engine.Register(this);
        }

        public Transform transform => rectTransform;
        public GameObject gameObject => this;
        public string tag { get; set; } = "Untagged";

        public bool activeSelf => activeSelfFlag;

        public bool activeInHierarchy
        {
            get
            {
                for (GameObject g = this; g != null; g = g.rectTransform.parentTransform?.gameObject)
                    if (!g.activeSelfFlag) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            if (value)
            {
                List<GameObject> wasInactive = Subtree().Where(g => !g.activeInHierarchy).ToList();
                activeSelfFlag = true;
                Engine.OnBecameActive(wasInactive.Where(g => g.activeInHierarchy));
            }
            else
            {
                List<GameObject> wasActive = Subtree().Where(g => g.activeInHierarchy).ToList();
                activeSelfFlag = false;
                Engine.OnBecameInactive(wasActive);
            }
        }

        // This object and its descendants, depth first.
        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (Transform child in rectTransform.children.ToArray())
                foreach (GameObject g in child.gameObject.Subtree())
                    yield return g;
        }

        public T GetComponent<T>()
        {
            for (int i = 0; i < components.Count; i++)
                if (components[i] is T found) return found;
            // A missing engine component is added and returned here, while Unity's GetComponent
            // returns null.
            return MadeOnDemand(typeof(T)) ? (T)(object)AddComponent(typeof(T)) : default;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return MadeOnDemand(type) ? AddComponent(type) : null;
        }

        // Engine components are blank placeholders, added where the code asks for one;
        // game components are never made on demand.
        static readonly Dictionary<Type, bool> madeOnDemand = new Dictionary<Type, bool>();

        static bool MadeOnDemand(Type t)
        {
            if (!madeOnDemand.TryGetValue(t, out bool made))
                madeOnDemand[t] = made = t.Assembly == typeof(GameObject).Assembly && typeof(Component).IsAssignableFrom(t)
                    && !t.IsAbstract && t != typeof(Component)
                    && t != typeof(MonoBehaviour) && !typeof(Transform).IsAssignableFrom(t);
            return made;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type needed in req.types)
                    if (!components.Any(needed.IsInstanceOfType))
                        AddComponent(needed);
            return AddComponentRaw(type);
        }

        internal Component AddComponentRaw(Type type)
        {
            GameObject outer = Component.constructing;
            Component.constructing = this;
            Component c;
            try { c = (Component)Activator.CreateInstance(type, true); }
            finally { Component.constructing = outer; }
            // No Awake or OnEnable runs during AddComponent here, unlike Unity. The behaviour
            // waits for the start phase of the next Step.
            c.owner = this;
            components.Add(c);
            Engine.RegisterComponent(c);
            return c;
        }

        public static GameObject Find(string name) =>
            Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.SceneObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }
}
