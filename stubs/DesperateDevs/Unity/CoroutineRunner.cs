// Working replacement for DesperateDevs.Unity.CoroutineRunner: runs coroutines on one lazily created, kept GameObject.
using System.Collections;
using UnityEngine;

namespace DesperateDevs.Unity
{
    public static class CoroutineRunner
    {
        sealed class Runner : MonoBehaviour
        {
        }

        static Runner _runner;

        public static Coroutine Run(IEnumerator routine)
        {
            if (!_runner)
            {
                var go = new GameObject("CoroutineRunner");
                Object.DontDestroyOnLoad(go);
                _runner = go.AddComponent<Runner>();
            }
            return _runner.StartCoroutine(routine);
        }
    }
}
