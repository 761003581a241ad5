using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    using ManagementService;

    /// <summary>
    /// Base class for downloaders that talk to the router's management interface for one router,
    /// identified by its guid.
    /// </summary>
    public abstract class ManagementObjectDownloader<TItem> : IManagementObjectDownloader, ICustomActionDownloader
        where TItem : Entity
    {
        protected readonly Guid _dsrGuid;
        private ManagementInterfaceClient _managementClient;

        public DownloadErrorHelper<DoorServiceRouterException> ErrorHelper { get; } = new DownloadErrorHelper<DoorServiceRouterException>();

        protected ManagementObjectDownloader(Guid dsrGuid)
        {
            _dsrGuid = dsrGuid;
        }

        /// <summary>
        /// The client is created on first use and then reused. This is not thread-safe, so two
        /// threads at once may each create a client.
        /// </summary>
        public ManagementInterfaceClient ManagementClient => _managementClient ?? (_managementClient = AAServices.GetManagementClient(_dsrGuid));

        /// <summary>
        /// The default does nothing and reports None; subclasses override it when an item needs a
        /// custom step.
        /// </summary>
        public virtual DownloadResult CustomAction(IDownloadItem downloadItem, DownloadPackage downloadPackage)
        {
            return DownloadResult.None;
        }
    }
}
