using System;
using System.Collections.Generic;
using System.ServiceModel;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Nothing shown reads these members, and no numbers are assigned, so Normal is 0 and is also
    /// the default value.
    /// </summary>
    public enum ServerMemoryDemand
    {
        Normal,
        Strong,
        Critical,
        Compact
    }


    /// <summary>
    /// When service requests are checked, a method's own ServiceRequestEnabled replaces this
    /// interface-level one rather than combining with it.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.LocalSystem)]
    public interface IClientInterfaceEngine
    {
        ServerResult Notify(INotifier sender, EventArgs e, bool asynchronous);
        ServerResult Notify(INotifier sender, EventArgs e, bool asynchronous, NotificationType notificationType);

        ServerResult Notify(JournalNotificationObject notificationObject);

        ServerResult Notify(NotificationPackage notificationPackage);

        WSNotification ConvertNotification(INotifier sender, IWSNotification iWSNotification, System.Globalization.CultureInfo culture);

        List<INotifier> GetClientMetrics(string server);
        /// <summary>
        /// This attribute replaces the interface's LocalSystem setting for this method alone.
        /// </summary>
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.LocalAdmin)]
        void TerminateSession(string sessionID);

        INotifier GetServerMetrics(string server);

        ServerMemoryDemand ServerMemoryDemand{get;}

		ServerResult RemoteServiceRequest (string machineName, string serviceName, string request, object [] args);

		ServerResult RemoteServiceRequest (Uri uri, string serviceName, string request, object [] args);

		void UpdateClientSession (ClientInfo clientInfo);

		IWorkstation GetWorkstationForSession (OperationContext operationContext);

		ServerResult ProxyRequest (ComparableUri appServerUri, object [] args);

		ServerResult ProxyRequest (ComparableUri appServerUri, object [] args, bool useInterop);
    }
}
