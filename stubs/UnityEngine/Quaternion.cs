// Stand-in for the Unity engine (no engine here): Quaternion, rotations in Unity's Euler convention (math handed on to System.Numerics).
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        internal N.Quaternion ToNumerics() => new N.Quaternion(x, y, z, w);
        internal static Quaternion FromNumerics(N.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);

        // Unity's order: about Z first, then X, then Y (degrees). System.Numerics' yaw/pitch/roll
        // is the same order: roll (Z), pitch (X), yaw (Y).
        public static Quaternion Euler(float x, float y, float z) =>
            FromNumerics(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));

        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        // Degrees, each in [0, 360), read back in the Z-X-Y order of Euler.
        public Vector3 eulerAngles
        {
            get
            {
                N.Quaternion q = N.Quaternion.Normalize(ToNumerics());
                double qx = q.X, qy = q.Y, qz = q.Z, qw = q.W;
                double m00 = 1 - 2 * (qy * qy + qz * qz);
                double m02 = 2 * (qx * qz + qw * qy);
                double m10 = 2 * (qx * qy + qw * qz);
                double m11 = 1 - 2 * (qx * qx + qz * qz);
                double m12 = 2 * (qy * qz - qw * qx);
                double m20 = 2 * (qx * qz - qw * qy);
                double m22 = 1 - 2 * (qx * qx + qy * qy);
                double sx = Math.Clamp(-m12, -1.0, 1.0);
                double ax = Math.Asin(sx), ay, az;
                if (Math.Abs(sx) < 0.9999999)
                {
                    ay = Math.Atan2(m02, m22);
                    az = Math.Atan2(m10, m11);
                }
                else
                {
                    // Gimbal lock: the Z turn folds into Y.
                    ay = Math.Atan2(-m20, m00);
                    az = 0;
                }
                return new Vector3(Wrap(ax), Wrap(ay), Wrap(az));
            }
            set { this = Euler(value); }
        }

        static float Wrap(double radians)
        {
            float d = (float)(radians * (180.0 / Math.PI)) % 360f;
            if (d < 0f) d += 360f;
            if (d >= 360f || d == 0f) d = 0f;   // also turns -0 into 0
            return d;
        }

        public static Quaternion operator *(Quaternion lhs, Quaternion rhs) =>
            FromNumerics(N.Quaternion.Multiply(lhs.ToNumerics(), rhs.ToNumerics()));

        public static Vector3 operator *(Quaternion rotation, Vector3 point) =>
            Vector3.FromNumerics(N.Vector3.Transform(point.ToNumerics(), rotation.ToNumerics()));

        public static bool operator ==(Quaternion a, Quaternion b) =>
            N.Quaternion.Dot(a.ToNumerics(), b.ToNumerics()) > 0.999999f;
        public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);

        public override bool Equals(object other) =>
            other is Quaternion q && x.Equals(q.x) && y.Equals(q.y) && z.Equals(q.z) && w.Equals(q.w);
        public override int GetHashCode() => ToNumerics().GetHashCode();

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F5}, {1:F5}, {2:F5}, {3:F5})", x, y, z, w);
    }
}
