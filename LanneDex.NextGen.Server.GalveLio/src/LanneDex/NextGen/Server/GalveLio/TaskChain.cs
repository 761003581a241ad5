using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Runs actions one after another as continuations of the previous task, optionally buffering
    /// them until Start.
    /// </summary>
    public class TaskChain
    {
        private readonly string _taskChainName = Guid.NewGuid().ToString();
        private readonly object _locker = new object();
        private readonly CancellationTokenSource _cancellationTokenSource;

        // local tasks chain
        // task chain can be either started or stopped
        // if stopped the tasks are collected
        // each time new task is added, it's added as a continuation
        // of the last task in the chain
        private List<Tuple<Action<Task>, CancellationToken>> _deferredActions;
        private bool _started;
        private Task _lastTask;
        /// <summary>
        /// Counts added actions that have not yet finished; Cancel resets it to zero.
        /// </summary>
        private long _pendingTasksCount;

        /// <summary>
        /// Creates new instance of task chain which starts immediately.
        /// </summary>
        public TaskChain() : this(true, new CancellationTokenSource())
        {
        }

        /// <summary>
        /// Creates new instance of task chain which starts immediately.
        /// </summary>
        /// <param name="cancellationTokenSource">The cancellation token source.</param>
        public TaskChain(CancellationTokenSource cancellationTokenSource) : this(true, cancellationTokenSource)
        {
        }

        /// <summary>
        /// Creates new instance of task chain.
        /// </summary>
        /// <param name="startRightAway">
        /// TRUE - if the task chain should start processing tasks
        /// immediately; otherwise FALSE.
        /// </param>
        public TaskChain(bool startRightAway) : this(startRightAway, new CancellationTokenSource())
        {
        }

        /// <summary>
        /// Gets the pending tasks count.
        /// </summary>
        public long PendingTasksCount
        {
            get { return Interlocked.Read(ref _pendingTasksCount); }
        }

        public TaskChain(bool startRightAway, CancellationTokenSource cancellationTokenSource)
        {
            if (startRightAway)
            {
                _lastTask = Task.CompletedTask;
                _started = true;
            }
            else
            {
                _deferredActions = new List<Tuple<Action<Task>, CancellationToken>>();
            }

            _cancellationTokenSource = cancellationTokenSource;
        }

        public void Cancel()
        {
            lock (_locker)
            {
                _cancellationTokenSource.Cancel();
                _deferredActions?.Clear();
                // A continuation still running after the reset decrements below zero, so the count
                // can go negative.
                Interlocked.Exchange(ref _pendingTasksCount, 0);
            }
        }

        public void Start()
        {
            lock (_locker)
            {
                // A chain created started has no deferred list, so Start returns at once for it
                // too.
                if (_started || _deferredActions == null)
                {
                    return; // instance already started
                }

                _lastTask = Task.CompletedTask;
                _started = true;

                foreach (var action in _deferredActions)
                {
                    // Deferred actions are chained in the order they were added.
                    _lastTask = _lastTask.ContinueWith(action.Item1, action.Item2);
                }

                _deferredActions = null;
            }
        }

        /// <summary>
        /// Adds the specified action.
        /// </summary>
        /// <param name="action">The action.</param>
        public void Add(Action<Task> action)
        {
            Add(action, _cancellationTokenSource.Token);
        }

        /// <summary>
        /// Adds the specified action.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public void Add(Action<Task> action, CancellationToken cancellationToken)
        {
            lock (_locker)
            {
                if (_started)
                {
                    // A continuation runs even when the previous action threw, so one failing
                    // action does not stop later ones.
                    _lastTask = _lastTask.ContinueWith(InjectCount(action), cancellationToken);
                }
                else
                {
                    _deferredActions.Add(Tuple.Create(InjectCount(action), cancellationToken));
                }
            }
        }

        private Action<Task> InjectCount(Action<Task> action)
        {
            // Counted when added, not when run, so buffered actions of an unstarted chain are
            // included.
            Interlocked.Increment(ref _pendingTasksCount);

            return (t) =>
                {
                    action(t);
                    // If the action throws, the decrement is skipped and the count stays raised.
                    Interlocked.Decrement(ref _pendingTasksCount);
                }
            ;
        }

        public override string ToString()
        {
            return "TaskChain: " + _taskChainName;
        }
    }
}
