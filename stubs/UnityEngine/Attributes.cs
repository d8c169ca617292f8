// Stand-in for the Unity engine (no engine here): the attributes the game's scripts carry (RequireComponent, DisallowMultipleComponent).
using System;

namespace UnityEngine
{
    // The listed components are added first by AddComponent.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type[] types;

        public RequireComponent(Type first, Type second) { types = new[] { first, second }; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DisallowMultipleComponent : Attribute
    {
    }
}
