// Stand-in for UnityEngine coroutine types: YieldInstruction, WaitForSeconds, AsyncOperation, Coroutine (the scheduler's unit).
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

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly string name;
        internal bool done;
        readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        object _wait;
        float _until;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            this.owner = owner;
            this.name = name;
            _stack.Push(routine);
        }

        internal void Step()
        {
            if (done || (_wait is WaitForSeconds ? Time.time < _until
                    : _wait is AsyncOperation op ? !op.isDone : _wait is Coroutine c && !c.done)) return;
            while (_stack.Count > 0)
            {
                var e = _stack.Peek();
                // If the routine throws, the exception leaves Step and the coroutine stays in the
                // list, whereas Unity logs it and ends the coroutine.
                if (!e.MoveNext())
                {
                    _stack.Pop();
                    continue;
                }
                if (e.Current is IEnumerator nested)
                {
                    _stack.Push(nested);
                    continue;
                }
                _wait = e.Current;
                if (_wait is WaitForSeconds w) _until = Time.time + w.seconds;
                return;
            }
            Stop();
        }

        internal void Stop()
        {
            done = true;
            FrameLoop.coroutines.Remove(this);
        }
    }
}
