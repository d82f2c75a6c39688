// Stand-in for UnityEngine.MonoBehaviour: lifecycle messages found by reflection, coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(System.Type, string), MethodInfo> _methods = new Dictionary<(System.Type, string), MethodInfo>();

        internal bool awoken, on, started;

        internal void Wake()
        {
            if (destroyed || !gameObject.activeInHierarchy) return;
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (enabled && !on && !destroyed && gameObject.activeInHierarchy)
            {
                on = true;
                Send("OnEnable");
            }
        }

        internal void Sleep(bool stopCoroutines)
        {
            if (on)
            {
                on = false;
                Send("OnDisable");
            }
            if (stopCoroutines) StopAllCoroutines();
        }

        static MethodInfo Find(System.Type type, string name, System.Type[] args)
        {
            if (!_methods.TryGetValue((type, name), out var m))
            {
                for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, Methods, null, args, null);
                _methods[(type, name)] = m;
            }
            return m;
        }

        internal object Send(string name, params object[] args)
        {
            var m = Find(GetType(), name, args.Select(a => a.GetType()).ToArray());
            try
            {
                // An exception inside a message is rethrown to the caller of Send and cuts the
                // frame short, whereas Unity logs it and goes on to other scripts.
                var result = m?.Invoke(this, args);
                if (result is IEnumerator routine) StartCoroutine(routine);
                return result;
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                return null;
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Start(routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            var m = Find(GetType(), methodName, System.Type.EmptyTypes);
            return Start((IEnumerator)m.Invoke(this, null), methodName);
        }

        Coroutine Start(IEnumerator routine, string methodName)
        {
            // The coroutine starts even on an inactive object, whereas Unity refuses it and logs
            // an error.
            var c = new Coroutine(this, routine, methodName);
            FrameLoop.coroutines.Add(c);
            c.Step();
            return c;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var c in FrameLoop.coroutines.ToArray())
                if (c.owner == this && c.name == methodName) c.Stop();
        }

        public void StopAllCoroutines()
        {
            foreach (var c in FrameLoop.coroutines.ToArray())
                if (c.owner == this) c.Stop();
        }
    }
}
