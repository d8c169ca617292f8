// Stand-in for the Unity engine (no engine here): Transform and RectTransform, positions composed through the parent chain.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal N.Vector3 lp = N.Vector3.Zero;
        internal N.Quaternion lr = N.Quaternion.Identity;
        internal N.Vector3 ls = N.Vector3.One;
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform() { }

        // A point of this transform's space in world space: scaled, rotated, moved, then the same
        // through the parent chain (as Unity's local = S * R * T).
        N.Vector3 PointToWorld(N.Vector3 p)
        {
            p *= ls;
            if (!lr.IsIdentity) p = N.Vector3.Transform(p, lr);
            p += lp;
            return parentTransform == null ? p : parentTransform.PointToWorld(p);
        }

        // The inverse: a world point in this transform's space (a zero scale leaves its axis as is).
        N.Vector3 PointToLocal(N.Vector3 p)
        {
            if (parentTransform != null) p = parentTransform.PointToLocal(p);
            p -= lp;
            if (!lr.IsIdentity) p = N.Vector3.Transform(p, N.Quaternion.Inverse(lr));
            return new N.Vector3(Div(p.X, ls.X), Div(p.Y, ls.Y), Div(p.Z, ls.Z));
        }

        N.Vector3 WorldPosition => parentTransform == null ? lp : parentTransform.PointToWorld(lp);
        internal N.Quaternion WorldRotation => parentTransform == null ? lr : parentTransform.WorldRotation * lr;
        /// <summary>
        /// Scales multiply axis by axis with rotation ignored; Unity's lossyScale comes from the
        /// world matrix, so the two differ under a rotated parent with non-uniform scale.
        /// </summary>
        N.Vector3 WorldScale => parentTransform == null ? ls : parentTransform.WorldScale * ls;

        void SetWorldPosition(N.Vector3 p)
        {
            lp = parentTransform == null ? p : parentTransform.PointToLocal(p);
        }

        void SetWorldRotation(N.Quaternion q) =>
            lr = parentTransform == null ? q : N.Quaternion.Inverse(parentTransform.WorldRotation) * q;

        public Vector3 position
        {
            get => Vector3.FromNumerics(WorldPosition);
            set => SetWorldPosition(value.ToNumerics());
        }

        public Vector3 localPosition
        {
            get => Vector3.FromNumerics(lp);
            set => lp = value.ToNumerics();
        }

        public Vector3 eulerAngles
        {
            get => ToEuler(WorldRotation);
            set => SetWorldRotation(FromEuler(value));
        }

        public Vector3 localEulerAngles
        {
            get => ToEuler(lr);
            set => lr = FromEuler(value);
        }

        public Vector3 localScale
        {
            get => Vector3.FromNumerics(ls);
            set => ls = value.ToNumerics();
        }

        public Vector3 lossyScale => Vector3.FromNumerics(WorldScale);

        // Keeps the world position, rotation and scale, as Unity's parent setter does.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                if (ReferenceEquals(value, parentTransform)) return;
                N.Vector3 p = WorldPosition, s = WorldScale;
                N.Quaternion r = WorldRotation;
                AttachTo(value);
                SetWorldPosition(p);
                SetWorldRotation(r);
                if (value == null) ls = s;
                else
                {
                    N.Vector3 ps = value.WorldScale;
                    ls = new N.Vector3(Div(s.X, ps.X), Div(s.Y, ps.Y), Div(s.Z, ps.Z));
                }
            }
        }

        static float Div(float a, float b) => b == 0f ? a : a / b;

        // Links without touching the local values.
        internal void AttachTo(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            Engine.Reparented(gameObject);
        }

        public Transform GetChild(int index) => children[index];

        // Unity's Euler order: about Z, then X, then Y; angles in degrees.
        internal static N.Quaternion FromEuler(Vector3 e)
        {
            const float d = MathF.PI / 180f;
            return N.Quaternion.CreateFromYawPitchRoll(e.y * d, e.x * d, e.z * d);
        }

        // Each angle in [0, 360).
        internal static Vector3 ToEuler(N.Quaternion q)
        {
            q = N.Quaternion.Normalize(q);
            double x = q.X, y = q.Y, z = q.Z, w = q.W;
            double m00 = 1 - 2 * (y * y + z * z), m02 = 2 * (x * z + w * y);
            double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
            double m12 = 2 * (y * z - w * x), m20 = 2 * (x * z - w * y), m22 = 1 - 2 * (x * x + y * y);
            double sx = Math.Clamp(-m12, -1.0, 1.0);
            double ax = Math.Asin(sx), ay, az;
            if (Math.Abs(sx) < 0.9999999) { ay = Math.Atan2(m02, m22); az = Math.Atan2(m10, m11); }
            else { ay = Math.Atan2(-m20, m00); az = 0; }
            return new Vector3(Deg(ax), Deg(ay), Deg(az));
        }

        static float Deg(double radians)
        {
            double d = radians * (180.0 / Math.PI) % 360.0;
            if (d < 0) d += 360.0;
            float f = (float)d;
            return f >= 360f ? 0f : f;
        }
    }

    public sealed class RectTransform : Transform
    {
        internal RectTransform() { }

        public Vector2 anchoredPosition
        {
            // This is read straight from the local position; in Unity it is measured from the
            // anchor reference point, so it matches localPosition only when the anchors sit at the
            // parent's pivot.
            get => new Vector2(lp.X, lp.Y);
            set => lp = new N.Vector3(value.x, value.y, lp.Z);
        }
    }
}
