// Stand-in only (no Unity counterpart): the host's frame loop driving behaviours, coroutines, scenes and tweens.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class FrameLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> doomed = new List<Object>();

        static MonoBehaviour[] Behaviours()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            var routines = coroutines.ToArray();
            SceneManager.Step();
            var behaviours = Behaviours();
            foreach (var b in behaviours)
                if (b.on && !b.started)
                {
                    b.started = true;
                    b.Send("Start");
                }
            // Only Start and Update are sent each frame; FixedUpdate and LateUpdate, which Unity
            // also sends, never run here.
            foreach (var b in behaviours)
                if (b.on && b.started) b.Send("Update");
            foreach (var c in routines) c.Step();
            DG.Tweening.DOTween.Step(Time.deltaTime, deltaTime);
            var list = doomed.ToArray();
            doomed.Clear();
            foreach (var o in list)
                if (o is GameObject go) Kill(go);
                else if (o is Component c && c) Kill(c);
        }

        static void Kill(GameObject go)
        {
            if (go.destroyed) return;
            foreach (var child in go.transform.children.ToArray()) Kill(child.gameObject);
            foreach (var c in go.components.ToArray()) Kill(c);
            go.transform.Attach(null);
            go.destroyed = true;
            objects.Remove(go);
        }

        static void Kill(Component c)
        {
            if (c is MonoBehaviour b)
            {
                b.Sleep(true);
                if (b.awoken) b.Send("OnDestroy");
            }
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }

        public static void SendApplicationPause(bool paused)
        {
            foreach (var b in Behaviours())
                if (b.awoken) b.Send("OnApplicationPause", paused);
            if (paused) PlayerPrefs.Save();
        }

        public static void SendApplicationQuit()
        {
            foreach (var b in Behaviours())
                if (b.awoken) b.Send("OnApplicationQuit");
            PlayerPrefs.Save();
        }

        public static void Reset()
        {
            foreach (var o in objects)
            {
                o.destroyed = true;
                foreach (var c in o.components) c.destroyed = true;
            }
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            SceneManager.Reset();
            PlayerPrefs.Reset();
            Application.Reset();
            Time.time = Time.deltaTime = 0f;
            Time.timeScale = 1f;
            DG.Tweening.DOTween.Clear();
        }
    }
}
