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

        public DownloadErrorHelper<DoorServiceRouterException> ErrorHelper { get; } = new DownloadErrorHelper<DoorServiceRouterException>();

        protected ManagementObjectDownloader(Guid dsrGuid)
        {
            _dsrGuid = dsrGuid;
        }

        /// <summary>
        /// Read from the router's cached clients on each access, so a client rebuilt after a fault
        /// is used.
        /// </summary>
        public ManagementInterfaceClient ManagementClient => AAServices.GetManagementClient(_dsrGuid);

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
