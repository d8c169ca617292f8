// Stand-in for the Unity engine (no engine here): Debug, messages printed to standard output as they come.
using System;

namespace UnityEngine
{
    public class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
