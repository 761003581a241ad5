/*
 * Event hub for downloads and Dsr state. Each of the seven events has a matching On method that
 * takes the same argument type as the event, and Stop ends the notifier.
 */
using System;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System.Timers;

namespace LanneDex.NextGen.Server.GalveLio
{
    public interface IChangeNotifier
    {
        event EventHandler<DownloadRequiredAction> DownloadRequiredChange;
        event EventHandler<ResyncParameter> ResyncRequired;
        event EventHandler<Guid> ResyncStatusChangedToRequired;
        event EventHandler<DsrAvailabilityEventArgs> DsrAvailabilityChanged;
        event EventHandler<Guid> DsrCameOnline;
        event EventHandler<Guid> DsrCommunicationFail;
        event EventHandler<LogEntryParameter> MissedLogEntryEvent;
        void Stop();
        void OnDownloadRequiredChange(DownloadRequiredAction action);
        /// <summary>
        /// This overload takes a DoorServiceRouter, the changed object, its event args and an
        /// optional ActionConfigInfo in place of a ready DownloadRequiredAction.
        /// </summary>
        void OnDownloadRequiredChange(DoorServiceRouter dsr, object dataObject, EventArgs e, ActionConfigInfo actionConfigInfo = null);
        void OnResyncRequired(ResyncParameter resyncParameter);
        void OnResyncStatusChangedToRequired(Guid dsrGuid);
        void OnDsrAvailabilityChanged(DsrAvailabilityEventArgs e);
        void OnDsrCameOnline(Guid dsrGuid);
        void OnDsrCommunicationFail(Guid dsrGuid);
        void OnMissedLogEntryEvent(LogEntryParameter logEntryParameter);
    }
}
