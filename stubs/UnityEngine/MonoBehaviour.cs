// Stand-in for the Unity engine's MonoBehaviour: script lifecycle and coroutines, stepped by Host.RunFrame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Awake runs when the component is added, Start before its first Update; Update and OnGUI
    /// run each frame while enabled. Coroutines run while the behaviour is not destroyed.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        bool started;

        internal void Added()
        {
            live.Add(this);
            Messages.Call(this, "Awake", null, false);
        }

        /// <summary>Runs Start on enabled behaviours that have not started yet; true if any ran.</summary>
        internal static bool RunPendingStarts()
        {
            bool ran = false;
            foreach (MonoBehaviour mb in live.ToArray())
            {
                if (!mb.started && mb.enabled && !mb.destroyed)
                {
                    mb.started = true;
                    ran = true;
                    Messages.Call(mb, "Start", null, false);
                }
            }
            return ran;
        }

        /// <summary>Calls the named message (Update, OnGUI) on every enabled behaviour that has started.</summary>
        internal static void CallOnEnabled(string message)
        {
            foreach (MonoBehaviour mb in live.ToArray())
            {
                if (mb.started && mb.enabled && !mb.destroyed)
                {
                    Messages.Call(mb, message, null, false);
                }
            }
        }

        /// <summary>Calls the named message on every behaviour not destroyed, passing value if given.</summary>
        internal static void CallOnAll(string message, object value, bool hasValue)
        {
            foreach (MonoBehaviour mb in live.ToArray())
            {
                if (!mb.destroyed)
                {
                    Messages.Call(mb, message, value, hasValue);
                }
            }
        }

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            foreach (Coroutine c in coroutines)
            {
                if (c.owner == this)
                {
                    c.done = true;
                }
            }
            live.Remove(this);
            base.DestroyNow();
        }

        /// <summary>Runs the routine up to its first yield now; the frame loop resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            c.Advance();
            if (!c.done)
            {
                coroutines.Add(c);
            }
            return c;
        }

        /// <summary>Resumes every coroutine whose wait is over.</summary>
        internal static void StepCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && c.Ready())
                {
                    c.Advance();
                }
            }
            coroutines.RemoveAll(c => c.done);
        }
    }

    /// <summary>
    /// A running coroutine: a stack of routines, the innermost on top, and what it waits for.
    /// A yielded IEnumerator (a WWW too) runs nested; null waits for the next frame;
    /// WaitForSeconds waits scaled seconds; a Coroutine waits until that one ends.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal bool done;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingOn;
        float resumeAt;
        int lastFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            if (routine == null)
            {
                done = true;
            }
            else
            {
                stack.Push(routine);
            }
        }

        internal bool Ready()
        {
            if (waitingOn is WaitForSeconds)
            {
                return Time.time >= resumeAt;
            }
            Coroutine other = waitingOn as Coroutine;
            if (other != null)
            {
                return other.done;
            }
            return Time.frameCount > lastFrame;
        }

        /// <summary>Runs until the next yield that has to wait.</summary>
        internal void Advance()
        {
            waitingOn = null;
            lastFrame = Time.frameCount;
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    done = true;
                    return;
                }
                if (!moved)
                {
                    stack.Pop();
                    done = stack.Count == 0;
                    continue;
                }
                object current = top.Current;
                CustomYieldInstruction custom = current as CustomYieldInstruction;
                if (custom != null)
                {
                    if (custom.keepWaiting)
                    {
                        stack.Push(custom);
                        return;
                    }
                    continue;
                }
                IEnumerator nested = current as IEnumerator;
                if (nested != null)
                {
                    stack.Push(nested);
                    continue;
                }
                Coroutine other = current as Coroutine;
                if (other != null && other.done)
                {
                    continue;
                }
                waitingOn = current;
                WaitForSeconds wait = current as WaitForSeconds;
                if (wait != null)
                {
                    resumeAt = Time.time + wait.seconds;
                }
                return;
            }
        }
    }
}
