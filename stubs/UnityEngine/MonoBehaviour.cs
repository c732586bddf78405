// Stand-in for the Unity engine's MonoBehaviour: script lifecycle, coroutines and Invoke, stepped by Host.RunFrame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();

        bool awoken;
        bool started;

        public bool useGUILayout { get; set; } = true;

        internal static List<MonoBehaviour> Live
        {
            get { return live; }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal void Added()
        {
            live.Add(this);
            ActiveChanged();
        }

        /// <summary>Awake on first activation, then OnEnable/OnDisable as the behaviour becomes live or not.</summary>
        internal void ActiveChanged()
        {
            if (destroyed || gameObject == null)
            {
                return;
            }
            bool active = gameObject.activeInHierarchy;
            if (active && !awoken)
            {
                awoken = true;
                Messages.Call(this, "Awake", null, false);
                if (enabled)
                {
                    Messages.Call(this, "OnEnable", null, false);
                }
                return;
            }
            if (awoken && enabled)
            {
                Messages.Call(this, active ? "OnEnable" : "OnDisable", null, false);
            }
        }

        internal override void EnabledChanged()
        {
            if (awoken && gameObject != null && gameObject.activeInHierarchy)
            {
                Messages.Call(this, enabled ? "OnEnable" : "OnDisable", null, false);
            }
        }

        internal bool IsLive
        {
            get { return !destroyed && enabled && gameObject != null && gameObject.activeInHierarchy; }
        }

        /// <summary>Runs Start on live behaviours that have not started yet; true if any ran.</summary>
        internal static bool RunPendingStarts()
        {
            bool ran = false;
            foreach (MonoBehaviour mb in live.ToArray())
            {
                if (!mb.started && mb.IsLive)
                {
                    mb.started = true;
                    ran = true;
                    Messages.Call(mb, "Start", null, false);
                }
            }
            return ran;
        }

        /// <summary>Calls the named message (Update, LateUpdate, OnGUI...) on every live behaviour that has started.</summary>
        internal static void CallOnLive(string message)
        {
            foreach (MonoBehaviour mb in live.ToArray())
            {
                if (mb.started && mb.IsLive)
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
            if (awoken && enabled && gameObject != null && gameObject.activeInHierarchy)
            {
                Messages.Call(this, "OnDisable", null, false);
            }
            if (awoken)
            {
                Messages.Call(this, "OnDestroy", null, false);
            }
            StopAllCoroutines();
            CancelInvoke();
            live.Remove(this);
            base.DestroyNow();
        }

        // ---- Coroutines ----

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

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            System.Reflection.MethodInfo m = null;
            for (Type t = GetType(); t != null && m == null; t = t.BaseType)
            {
                m = t.GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
            }
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
            Coroutine c = StartCoroutine((IEnumerator)m.Invoke(this, args));
            c.methodName = methodName;
            return c;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in coroutines)
            {
                if (c.owner == this && c.root == routine)
                {
                    c.done = true;
                }
            }
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                routine.done = true;
            }
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in coroutines)
            {
                if (c.owner == this && c.methodName == methodName)
                {
                    c.done = true;
                }
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in coroutines)
            {
                if (c.owner == this)
                {
                    c.done = true;
                }
            }
        }

        /// <summary>Resumes the coroutines whose wait is over; endOfFrame selects those waiting for WaitForEndOfFrame.</summary>
        internal static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done)
                {
                    continue;
                }
                if (c.owner.destroyed || c.owner.gameObject == null || !c.owner.gameObject.activeInHierarchy)
                {
                    c.done = true;
                    continue;
                }
                if (c.Ready(endOfFrame))
                {
                    c.Advance();
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        // ---- Invoke ----

        class InvokeEntry
        {
            public MonoBehaviour owner;
            public string methodName;
            public float due;
            public float repeatRate;
        }

        public void Invoke(string methodName, float time)
        {
            invokes.Add(new InvokeEntry { owner = this, methodName = methodName, due = Time.time + time, repeatRate = -1f });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new InvokeEntry { owner = this, methodName = methodName, due = Time.time + time, repeatRate = repeatRate });
        }

        public void CancelInvoke()
        {
            invokes.RemoveAll(e => e.owner == this);
        }

        public void CancelInvoke(string methodName)
        {
            invokes.RemoveAll(e => e.owner == this && e.methodName == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return invokes.Exists(e => e.owner == this && e.methodName == methodName);
        }

        public bool IsInvoking()
        {
            return invokes.Exists(e => e.owner == this);
        }

        /// <summary>Calls the Invoke targets that are due, on behaviours that are live.</summary>
        internal static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (e.due > Time.time || !invokes.Contains(e))
                {
                    continue;
                }
                if (e.repeatRate > 0f)
                {
                    e.due += e.repeatRate;
                }
                else
                {
                    invokes.Remove(e);
                }
                if (e.owner.IsLive)
                {
                    Messages.Call(e.owner, e.methodName, null, false);
                }
            }
        }
    }

    /// <summary>A running coroutine: a stack of routines, the innermost on top, and what it waits for.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        internal string methodName;
        internal bool done;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingOn;
        float resumeAt;
        int lastFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            root = routine;
            if (routine == null)
            {
                done = true;
            }
            else
            {
                stack.Push(routine);
            }
        }

        internal bool Ready(bool endOfFrame)
        {
            if (waitingOn is WaitForEndOfFrame)
            {
                return endOfFrame;
            }
            if (endOfFrame)
            {
                return false;
            }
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

        /// <summary>Runs until the next yield that has to wait, entering yielded routines as nested ones.</summary>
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
                    Debug.LogException(e);
                    done = true;
                    return;
                }
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0)
                    {
                        done = true;
                    }
                    continue;
                }
                object current = top.Current;
                IEnumerator nested = current as IEnumerator;
                if (nested != null)
                {
                    if (current is CustomYieldInstruction)
                    {
                        if (((CustomYieldInstruction)current).keepWaiting)
                        {
                            stack.Push(nested);
                            return;
                        }
                        continue;
                    }
                    stack.Push(nested);
                    continue;
                }
                waitingOn = current;
                WaitForSeconds wait = current as WaitForSeconds;
                if (wait != null)
                {
                    resumeAt = Time.time + wait.seconds;
                }
                Coroutine other = current as Coroutine;
                if (other != null && other.done)
                {
                    continue;
                }
                return;
            }
        }
    }
}
