// Stand-in for the Unity engine (no engine here): Quaternion, a rotation made by Euler and applied to a vector (math handed on to System.Numerics).
using N = System.Numerics;

namespace UnityEngine
{
    public struct Quaternion
    {
        internal N.Quaternion value;

        // Degrees, in Transform's Euler order.
        public static Quaternion Euler(float x, float y, float z) => Euler(new Vector3(x, y, z));

        public static Quaternion Euler(Vector3 euler) => new Quaternion { value = Transform.FromEuler(euler) };

        public static Vector3 operator *(Quaternion rotation, Vector3 point) =>
            Vector3.FromNumerics(N.Vector3.Transform(point.ToNumerics(), rotation.value));
    }
}
