// Working replacement for DesperateDevs.Threading.Dispatcher: runs queued actions on one captured thread.
using System;
using System.Collections.Generic;
using System.Threading;

namespace DesperateDevs.Threading
{
    public class Dispatcher
    {
        readonly Thread _thread;
        readonly List<Action> _actions = new List<Action>();

        public Dispatcher(Thread thread)
        {
            _thread = thread;
        }

        public bool isOnThread => Thread.CurrentThread == _thread;

        // On the captured thread the action runs at once; from other threads it waits for Run().
        public void Queue(Action action)
        {
            if (isOnThread)
            {
                action();
                return;
            }
            lock (_actions) _actions.Add(action);
        }

        public void Run()
        {
            Action[] actions;
            lock (_actions)
            {
                actions = _actions.ToArray();
                _actions.Clear();
            }
            foreach (var action in actions) action();
        }
    }
}
