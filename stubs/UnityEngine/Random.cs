// Stand-in for the Unity engine (no engine here): Random, a seeded System.Random behind Unity's Random API.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) { generator = new System.Random(seed); }

        // Both ends included, as in Unity.
        public static float Range(float minInclusive, float maxInclusive)
        {
            double t = generator.Next() / (double)(int.MaxValue - 1);
            return (float)(minInclusive + (maxInclusive - minInclusive) * t);
        }

        // The maximum is excluded.
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }
}
