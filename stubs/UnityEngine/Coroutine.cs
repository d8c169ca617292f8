// Stand-in for the Unity engine (no engine here): coroutines (Coroutine, YieldInstruction, WaitForSeconds) and their runner.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int resumeFrame;
        internal double resumeTime = double.NegativeInfinity;
        internal Coroutine waitFor;

        internal Coroutine(MonoBehaviour owner) { this.owner = owner; }
    }

    internal static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine(owner);
            co.stack.Push(routine);
            running.Add(co);
            Advance(co);
            return co;
        }

        // Runs the coroutine up to its next yield.
        static void Advance(Coroutine co)
        {
            co.waitFor = null;
            co.resumeTime = double.NegativeInfinity;
            while (true)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Engine.ReportError(e);
                    co.done = true;
                    return;
                }
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { co.done = true; return; }
                    continue;
                }
                co.resumeFrame = Time.frameCount + 1;
                switch (top.Current)
                {
                    case IEnumerator nested:
                        co.stack.Push(nested);
                        continue;
                    case WaitForSeconds w:
                        co.resumeTime = Time.timeExact + w.seconds;
                        return;
                    case Coroutine other:
                        co.waitFor = other;
                        return;
                    default:   // null, anything else: the next frame
                        return;
                }
            }
        }

        static bool Due(Coroutine co) =>
            co.waitFor != null
                ? co.waitFor.done
                : Time.frameCount >= co.resumeFrame && Time.timeExact + 1e-6 >= co.resumeTime;

        // The coroutine phase of a frame.
        internal static void Tick()
        {
            foreach (Coroutine co in running.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || co.owner.owner == null || !co.owner.owner.activeInHierarchy)
                {
                    co.done = true;
                    continue;
                }
                if (Due(co)) Advance(co);
            }
            running.RemoveAll(co => co.done);
        }

        internal static void StopWhere(Predicate<Coroutine> match)
        {
            foreach (Coroutine co in running)
                if (match(co)) co.done = true;
            running.RemoveAll(co => co.done);
        }

        internal static void Clear()
        {
            foreach (Coroutine co in running) co.done = true;
            running.Clear();
        }
    }
}
