// Stand-in for the Unity engine's message calls: finds methods such as Update or a SendMessage target by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Messages
    {
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo[]> cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo[]>();

        /// <summary>The instance methods of that name, public or not, declared anywhere up the class chain.</summary>
        static MethodInfo[] Find(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            MethodInfo[] found;
            if (!cache.TryGetValue(key, out found))
            {
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
                        {
                            list.Add(m);
                        }
                    }
                }
                found = list.ToArray();
                cache[key] = found;
            }
            return found;
        }

        /// <summary>
        /// Calls the method if the target has it; with hasValue the value goes to a one-parameter
        /// method, else a method without parameters is preferred. Exceptions are logged, as the
        /// engine does, and do not stop the caller.
        /// </summary>
        public static bool Call(MonoBehaviour target, string name, object value, bool hasValue)
        {
            MethodInfo[] methods = Find(target.GetType(), name);
            if (methods.Length == 0)
            {
                return false;
            }
            MethodInfo chosen = null;
            foreach (MethodInfo m in methods)
            {
                int count = m.GetParameters().Length;
                if (count == 1 && hasValue && (value == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
                {
                    chosen = m;
                    break;
                }
                if (count == 0 && chosen == null)
                {
                    chosen = m;
                }
            }
            if (chosen == null)
            {
                chosen = methods[0];
            }
            object[] args = chosen.GetParameters().Length == 1 ? new object[] { value } : null;
            try
            {
                object result = chosen.Invoke(target, args);
                System.Collections.IEnumerator routine = result as System.Collections.IEnumerator;
                if (routine != null)
                {
                    target.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException ?? e);
            }
            return true;
        }
    }
}
