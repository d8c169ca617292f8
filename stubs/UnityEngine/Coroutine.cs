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
        internal readonly IEnumerator routine;
        internal bool done;
        internal int resumeFrame;
        internal double resumeTime = double.NegativeInfinity;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }
    }

    internal static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine(owner, routine);
            running.Add(co);
            Advance(co);
            return co;
        }

        // Runs the coroutine up to its next yield: null waits a frame, WaitForSeconds game time.
        static void Advance(Coroutine co)
        {
            bool moved;
            try { moved = co.routine.MoveNext(); }
            catch (Exception e)
            {
                Engine.ReportError(e);
                moved = false;
            }
            if (!moved) { co.done = true; return; }
            co.resumeFrame = Time.frameCount + 1;
            // Any yielded value other than WaitForSeconds waits one frame here, including a
            // Coroutine. Unity instead waits for a yielded Coroutine to finish.
            co.resumeTime = co.routine.Current is WaitForSeconds w ? Time.timeExact + w.seconds : double.NegativeInfinity;
        }

        static bool Due(Coroutine co) =>
            Time.frameCount >= co.resumeFrame && Time.timeExact + 1e-6 >= co.resumeTime;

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
