/*
 * Lets code queue actions that run on the thread that called Initialize. A persistent GameObject
 * drains the queue in its Update each frame.
 */
using System.Threading;
using DesperateDevs.Threading;
using UnityEngine;

public class MainThreadDispatcher : MonoBehaviour
{
    static Dispatcher _dispatcher;
    static bool _isInitialized;

    /// <summary>
    /// Must run before Queue or isOnMainThread, since both use the dispatcher created here. Later
    /// calls do nothing.
    /// </summary>
    public static void Initialize() {
        if (!_isInitialized) {
            _isInitialized = true;

            _dispatcher = new Dispatcher(Thread.CurrentThread);

            var go = new GameObject(typeof(MainThreadDispatcher).Name);
            go.AddComponent<MainThreadDispatcher>();
            DontDestroyOnLoad(go);
        }
    }

    public static void Queue(System.Action action) {
        _dispatcher.Queue(action);
    }

    void Update() {
        _dispatcher.Run();
    }

    public static bool isOnMainThread { get { return _dispatcher.isOnThread; } }
}
