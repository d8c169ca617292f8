// Stand-in for the Unity engine (no engine here): Application, the data folder and opening a web address.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string dataPath => Directory.GetCurrentDirectory();

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }
}
