// Stand-in for the Unity engine (no engine here): Resources.Load (prefab templates from Host, blank sprites and clips, text files).
using System;
using System.IO;

namespace UnityEngine
{
    public class Resources
    {
        public static Object Load(string path) => Load(path, typeof(Object));

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            Object found;
            if (path.StartsWith("Prefabs/", StringComparison.Ordinal))
            {
                GameObject template = Engine.LoadPrefab(path);
                found = template;
                if (template != null && typeof(Component).IsAssignableFrom(systemTypeInstance))
                    foreach (Component c in template.components)
                        if (systemTypeInstance.IsInstanceOfType(c)) return c;
            }
            else if (path.StartsWith("Images/", StringComparison.Ordinal))
                found = Engine.BlankAsset<Sprite>(path);
            else if (path.StartsWith("Sounds/", StringComparison.Ordinal))
                found = Engine.BlankAsset<AudioClip>(path);
            else
                found = LoadText(path);
            return found != null && systemTypeInstance.IsInstanceOfType(found) ? found : null;
        }

        static TextAsset LoadText(string path)
        {
            foreach (string ext in new[] { ".csv", ".txt" })
            {
                string file = Path.Combine(Engine.ResourcesPath, path + ext);
                if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = path };
            }
            return null;
        }
    }
}
