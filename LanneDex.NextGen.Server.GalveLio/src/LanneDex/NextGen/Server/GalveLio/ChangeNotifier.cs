using LanneDex.CrossFire.Common.EventServer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// ChangeNotifier, raises notifications when there is a change.
    /// </summary>
    public class ChangeNotifier : IChangeNotifier
    {
        /// <summary>
        /// Created lazily with no lock, so two threads reaching Instance for the first time at once
        /// can each build an instance.
        /// </summary>
        private static ChangeNotifier _instance;
        /// <summary>
        /// Every notification goes through this one chain, so handlers run one at a time in the
        /// order the On... methods were called, off the caller's thread.
        /// </summary>
        private readonly TaskChain _taskChain = new TaskChain();

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeNotifier"/> class.
        /// </summary>
        private ChangeNotifier()
        {
        }

        /// <summary>
        /// Download required event.
        /// </summary>
        public event EventHandler<DownloadRequiredAction> DownloadRequiredChange;

        /// <summary>
        /// Resync required event.
        /// </summary>
        public event EventHandler<ResyncParameter> ResyncRequired;

        /// <summary>
        /// Resync status changed to required event.
        /// </summary>
        public event EventHandler<Guid> ResyncStatusChangedToRequired;

        /// <summary>
        /// DSR availability changed event.
        /// </summary>
        public event EventHandler<DsrAvailabilityEventArgs> DsrAvailabilityChanged;

        /// <summary>
        /// DSR Communication Ok event.
        /// </summary>
        public event EventHandler<Guid> DsrCameOnline;

        /// <summary>
        /// DSR Communication fail event.
        /// </summary>
        public event EventHandler<Guid> DsrCommunicationFail;

        /// <summary>
        /// Occurs when a missed log entry is detected.
        /// </summary>
        public event EventHandler<LogEntryParameter> MissedLogEntryEvent;

        /// <summary>
        /// Gets the events singleton instance.
        /// </summary>
        public static ChangeNotifier Instance => _instance ?? (_instance = new ChangeNotifier());

        /// <summary>
        /// All event handler clean.
        /// </summary>
        public void Stop()
        {
            // The chain is cancelled before handlers are detached; notifications queued but not
            // yet run may still find handlers attached or may find none.
            this._taskChain.Cancel();

            this.UnsubscribeEvent(ref this.DownloadRequiredChange);
            this.UnsubscribeEvent(ref this.ResyncRequired);
            this.UnsubscribeEvent(ref this.ResyncStatusChangedToRequired);
            this.UnsubscribeEvent(ref this.DsrAvailabilityChanged);
            this.UnsubscribeEvent(ref this.DsrCameOnline);
            this.UnsubscribeEvent(ref this.DsrCommunicationFail);
            this.UnsubscribeEvent(ref this.MissedLogEntryEvent);
        }

        /// <summary>
        /// When download required event happen.
        /// </summary>
        /// <param name="action">Action parameter.</param>
        public void OnDownloadRequiredChange(DownloadRequiredAction action)
        {
            // The action is captured and the event is read when the queued task runs, so only
            // handlers attached at that moment are called; the sender is always null.
            this._taskChain.Add(t => { this.DownloadRequiredChange?.Invoke(null, action); });
        }

        /// <summary>
        /// When download required event happen.
        /// </summary>
        /// <param name="dsr">Dsr parameter.</param>
        /// <param name="dataObject">data object.</param>
        /// <param name="e">Information to associate change.</param>
        /// <param name="actionConfigInfo">Action Config Information.</param>
        public void OnDownloadRequiredChange(DoorServiceRouter dsr, object dataObject, EventArgs e = null, ActionConfigInfo actionConfigInfo = null)
        {
            // Requests without a DSR or a data object are dropped here and are never queued.
            if (dsr == null || dataObject == null)
            {
                return;
            }

            var action = new DownloadRequiredAction(dsr.GUID)
            {
                Dsr = dsr,
                DataObject = dataObject,
                Action = e,
                ActionConfigInfo = actionConfigInfo
            };
            this.OnDownloadRequiredChange(action);
        }

        /// <summary>
        /// When resync event happen.
        /// </summary>
        /// <param name="resyncParameter">Resync parameter.</param>
        public void OnResyncRequired(ResyncParameter resyncParameter)
        {
            this._taskChain.Add(t => { this.ResyncRequired?.Invoke(null, resyncParameter); });
        }

        /// <summary>
        /// When resync status change happen.
        /// </summary>
        /// <param name="dsrGuid">The DSR Guid.</param>
        public void OnResyncStatusChangedToRequired(Guid dsrGuid)
        {
            this._taskChain.Add(t => { this.ResyncStatusChangedToRequired?.Invoke(null, dsrGuid); });
        }

        /// <summary>
        /// When DSR availability change event happen, updates availability status.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        public void OnDsrAvailabilityChanged(DsrAvailabilityEventArgs e)
        {
            this._taskChain.Add(t => { this.DsrAvailabilityChanged?.Invoke(null, e); });
        }

        /// <summary>
        /// Notify all subscribers that DSR came online.
        /// </summary>
        /// <param name="dsrGuid">The DSR Guid.</param>
        public void OnDsrCameOnline(Guid dsrGuid)
        {
            this._taskChain.Add(t => { this.DsrCameOnline?.Invoke(null, dsrGuid); });
        }

        /// <summary>
        /// Notify all subscribers that DSR communication failed.
        /// </summary>
        /// <param name="dsrGuid">The DSR Guid.</param>
        public void OnDsrCommunicationFail(Guid dsrGuid)
        {
            this._taskChain.Add(t => { this.DsrCommunicationFail?.Invoke(null, dsrGuid); });
        }

        /// <summary>
        /// Notify all subscribers that a missed log entry is detected.
        /// </summary>
        /// <param name="logEntryParameter">The log entry parameter data.</param>
        public void OnMissedLogEntryEvent(LogEntryParameter logEntryParameter)
        {
            this._taskChain.Add(t => { this.MissedLogEntryEvent?.Invoke(null, logEntryParameter); });
        }

        /// <summary>
        /// Unsubscribe all subscribers of the event.
        /// </summary>
        /// <typeparam name="T">Args for the event.</typeparam>
        /// <param name="eventHandler">Event to unsubscribe.</param>
        private void UnsubscribeEvent<T>(ref EventHandler<T> eventHandler)
        {
            if (eventHandler == null)
            {
                return;
            }

            // GetInvocationList is a snapshot, so removing entries while looping over it is
            // allowed.
            foreach (var subscriber in eventHandler.GetInvocationList())
            {
                eventHandler -= subscriber as EventHandler<T>;
            }
        }
    }
}
