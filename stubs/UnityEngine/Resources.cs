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
            Object found;
            if (path.StartsWith("Prefabs/", StringComparison.Ordinal))
                found = Engine.LoadPrefab(path);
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
            // Only a .csv file is found here; Unity also loads .txt, .json and other text files as
            // TextAsset.
            string file = Path.Combine(Engine.ResourcesPath, path + ".csv");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) { name = path } : null;
        }
    }
}
