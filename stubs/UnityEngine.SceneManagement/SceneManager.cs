// Stand-in for UnityEngine.SceneManagement.SceneManager: additive loads of host-registered scene builders, stepped by FrameLoop.Frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> _builders = new Dictionary<string, Action>();
        static readonly List<KeyValuePair<AsyncOperation, Action>> _loading = new List<KeyValuePair<AsyncOperation, Action>>();

        public static void RegisterScene(string path, Action build)
        {
            _builders[path] = build;
        }

        /// <summary>
        /// The mode argument is ignored, so every load only adds its builder's objects and nothing
        /// is unloaded, unlike Unity, where Single unloads the open scenes first.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (!_builders.TryGetValue(sceneName, out var build)) throw new ArgumentException("Scene not registered: " + sceneName);
            var op = new AsyncOperation();
            _loading.Add(new KeyValuePair<AsyncOperation, Action>(op, build));
            return op;
        }

        internal static void Step()
        {
            foreach (var pair in _loading.ToArray())
            {
                var op = pair.Key;
                if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.3f);
                else if (op.allowSceneActivation)
                {
                    _loading.Remove(pair);
                    pair.Value();
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
        }

        internal static void Reset()
        {
            _builders.Clear();
            _loading.Clear();
        }
    }
}
