/*
 * Runs event handlers one after another on a single chain of task continuations. Each Add call,
 * under a shared lock, appends its handler after the task appended before it, so handlers run in
 * the order added. A handler that throws does not stop the next one, because the default
 * ContinueWith options run on any outcome. Nothing runs until StartTaskChain starts the empty
 * initial task, and Task.Start throws if it is called again.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using System;
using System.Threading.Tasks;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    public sealed class CrossFireEventsTaskChain : IDisposable
    {
        private static CrossFireEventsTaskChain _instance;
        private static readonly object Locker = new object();

        private CrossFireEventsTaskChain()
        {
            InitialTask = new Task(() => { });
        }

        public static CrossFireEventsTaskChain Instance => _instance ?? (_instance = new CrossFireEventsTaskChain());

        private static Task InitialTask { get; set; }
        private static Task LastTask { get; set; }

        public Task Add(Action<object, EventArgs> action, object sender, EventArgs e)
        {
            lock (Locker)
            {
                // The first Add hangs off the unstarted InitialTask; every later Add chains on the
                // task returned by the previous one.
                LastTask = LastTask != null ?
                    LastTask.ContinueWith(t => action.Invoke(sender, e)) :
                    InitialTask.ContinueWith(t => action.Invoke(sender, e));

                return LastTask;
            }
        }

        public void StartTaskChain()
        {
            InitialTask.Start();
        }

        public void Dispose()
        {
            _instance = null;
        }
    }
}
