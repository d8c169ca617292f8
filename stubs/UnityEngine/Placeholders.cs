// Stand-in for the Unity engine (no engine here): placeholder types for namespaces the game only imports.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }
}

namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
}

namespace UnityEngine.Profiling
{
    public sealed class Profiler
    {
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
    }
}
