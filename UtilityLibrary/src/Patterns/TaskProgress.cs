/*
 * Runs a task on a background thread and reports its completion on the UI thread of the context's
 * owner window. Start stamps StartTime and launches a thread that runs the OnExecuteTask handlers
 * with the context, then OnComplete. When OnComplete runs off the UI thread, it posts itself to
 * the owner's dispatcher; there it stamps EndTime and raises OnTaskComplete. Handlers must be
 * attached before Start, since the worker checks for them when it runs.
 */
using System;
using System.Threading;
using UtilityLibrary.GUI;

namespace UtilityLibrary.Patterns
{
    public class TaskProgress
    {
        /// <summary>
        /// Private event wired to OnComplete, so BeginInvoke can post that method to the
        /// dispatcher.
        /// </summary>
        private event OnResultsCompleteDelegate _onResultsCompletedEvent;

        public Thread _thread;

        public event OnResultsCompleteDelegate OnTaskComplete;

        public event OnExecuteDelegate OnExecuteTask;

        public TaskProgress()
        {
            _onResultsCompletedEvent += OnComplete;
        }

        public virtual void Start(TaskProgressContext context)
        {
            // A missing context, owner window or title all raise the same
            // ArgumentOutOfRangeException.
            if(context == null || context.Owner == null || string.IsNullOrEmpty(context.ProgressWindowTitle))
            {
                throw new ArgumentOutOfRangeException($"The context object cannot be null.");
            }

            context.StartTime = DateTime.Now;
            // IsBackground lets the process exit without waiting for this worker.
            _thread = new Thread(Execute)
            {
                IsBackground = true
            };
            _thread.Start(context);
        }

        public virtual void Execute(object context)
        {
            if (OnExecuteTask != null)
            {
                OnExecuteTask(context);

                // Reached only when an execute handler is attached; with none, no completion is
                // raised either.
                OnComplete((TaskProgressContext)context);
            }
        }

        public virtual void OnComplete(TaskProgressContext context)
        {
            if (OnTaskComplete == null) return;
            if (!context.Owner.Dispatcher.CheckAccess())
            {
                // BeginInvoke does not wait, so the worker goes on and ends while the UI thread
                // later runs this method again.
                context.Owner.Dispatcher.BeginInvoke(_onResultsCompletedEvent, context);
            }
            else
            {
                context.EndTime = DateTime.Now;
                OnTaskComplete(context);
                // _thread is the most recently started worker, which may belong to a later Start
                // call. This line runs on the UI thread and only touches a worker that has ended.
                if (_thread != null && !_thread.IsAlive)
                {
                    _thread.Abort();
                }
            }
        }
    }
}
