using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ILog = JALBERIO.CCURE9000.P2000.Integration.Driver.Shared.ILog;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// <see cref="BadgeAndAccessRightSubscriber"/> is used to subscribe badge and access right changes, and then convert it to GalveLio usage for resync the DSR.
    /// </summary>
    public class BadgeAndAccessRightSubscriber
    {
        /// <summary>
        /// Log instance.
        /// </summary>
        private readonly ILog _log = Loggers.BadgeAndAccessRight;

        /// <summary>
        /// The change notifier.
        /// </summary>
        private readonly IChangeNotifier _changeNotifier;

        /// <summary>
        /// Cancellaiton token.
        /// </summary>
        private CancellationToken _cancellationToken;

        /// <summary>
        /// Initializes a new instance of the <see cref="BadgeAndAccessRightSubscriber" /> class.
        /// </summary>
        /// <param name="notifier">Notifier that takes care of downlaod change and resync.</param>
        /// <param name="credentialManager">CredentialManager instance for shallow copy.</param>
        /// <param name="cancellationToken">Token corresponding to the cancellation token source.</param>
        public BadgeAndAccessRightSubscriber(IChangeNotifier notifier, ICredentialManagerInitialize credentialManager, CancellationToken cancellationToken)
        {
            this._changeNotifier = notifier;
            this.Provider = new BadgeAndAccessRightInformationProvider(credentialManager);
            _cancellationToken = cancellationToken;   
        }

        /// <summary>
        /// Gets the BadgeAndAccessRightInformationProvider instance.
        /// </summary>
        public IBadgeAndAccessRightInformationProvider Provider { get; }

        /// <summary>
        /// Start BadgeAndAccessRightInformationProvider instance.
        /// </summary>
        public void Start()
        {
            // Handlers are attached before Initialize so that events raised while the provider
            // initializes are not lost.
            this.Provider.AccessRightChanged += this.AccessRightModifiedHandler;
            this.Provider.BadgeInformationChanged += this.BadgeModifiedHandler;
            this.Provider.Initialize(typeof(AssaAbloyDoor), _log, _cancellationToken);
        }

        /// <summary>
        /// Stop BadgeAndAccessRightInformationProvider instance.
        /// </summary>
        public void Stop()
        {
            // Handlers are detached before CleanUp so that no change queues a download while the
            // provider is being torn down.
            this.Provider.AccessRightChanged -= this.AccessRightModifiedHandler;
            this.Provider.BadgeInformationChanged -= this.BadgeModifiedHandler;
            this.Provider.CleanUp();
        }

        /// <summary>
        /// Handles the AccessRightChanged event.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void AccessRightModifiedHandler(object sender, AccessRightEventArgs e)
        {
            if (Loggers.Driver.IsDebug)
            {
                Loggers.Driver.Debug($"Received AccessRight changed event from provider.");
            }

            // Starts empty so the loop below only adds controllers that resolve through
            // CacheManager.Dsr; the list is replaced wholesale when no controllers are named.
            var dsrs = new List<DoorServiceRouter>();
            // The access right details come from the sender, not from the event arguments; a
            // sender of another type gives null, and null is still passed on to every DSR below.
            var accessRightInformation = sender as AccessRightInformation;
            // No impacted controllers, either null or empty, is treated as "affects every DSR", so
            // the change fans out to all cached routers rather than to none.
            if (e.ImpactedControllers == null || !e.ImpactedControllers.Any())
            {
                dsrs = CacheManager.Dsr.GetAll();
            }
            else
            {
                foreach (var key in e.ImpactedControllers)
                {
                    // Keys with no cached DSR are skipped silently, and the Contains check stops a
                    // controller listed twice from being queued twice.
                    var accessDsr = CacheManager.Dsr.Get(key);
                    if (accessDsr != null && !dsrs.Contains(accessDsr))
                    {
                        dsrs.Add(accessDsr);
                    }
                }
            }

            foreach (var dsr in dsrs)
            {
                // Each DSR gets its own request with a fresh event that names only that DSR;
                // manual resync is always false on this path.
                this.NotifyAccessRightChanged(dsr, e.ChangeType, accessRightInformation, DownloadOption.Normal, false);
            }
        }

        /// <summary>
        /// Handles the BadgeChanged event.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void BadgeModifiedHandler(object sender, BadgeInformationEventArgs e)
        {
            if (Loggers.Driver.IsDebug)
            {
                Loggers.Driver.Debug($"Received BadgeInformation changed event from provider.");
            }

            // Unlike the access right handler, a badge change with no BadgeInformation sender or
            // no arguments is dropped before any DSR is looked up.
            var badgeInformation = sender as BadgeInformation;
            if (badgeInformation == null || e == null)
            {
                return;
            }

            var dsrs = new List<DoorServiceRouter>();
            // Same fan-out rule as for access rights: no named controllers means every cached DSR
            // receives the download request.
            if (e.ImpactedControllers == null || !e.ImpactedControllers.Any())
            {
                dsrs = CacheManager.Dsr.GetAll();
            }
            else
            {
                foreach (var key in e.ImpactedControllers)
                {
                    var accessDsr = CacheManager.Dsr.Get(key);
                    if (accessDsr != null && !dsrs.Contains(accessDsr))
                    {
                        dsrs.Add(accessDsr);
                    }
                }
            }

            foreach (var dsr in dsrs)
            {
                // The original event arguments are forwarded unchanged to every DSR, so all
                // requests share one ImpactedControllers list.
                var action = new DownloadRequiredAction(dsr.GUID)
                {
                    Dsr = dsr,
                    DataObject = badgeInformation,
                    Action = e,
                    DownloadOption = DownloadOption.Normal
                };
                this._changeNotifier.OnDownloadRequiredChange(action);
            }
        }

        /// <summary>
        /// Notify AccessRight Changed to changeNotifier, and if there are impacted controllers notify them as well.
        /// </summary>
        /// <param name="dsr">Target dsr want to notify.</param>
        /// <param name="changeType">Change type.</param>
        /// <param name="accessRight">Access Right Information.</param>
        /// <param name="downloadOption">Download Option.</param>
        /// <param name="isManualResync">Whether is manual resync.</param>
        public virtual void NotifyAccessRightChanged(
            DoorServiceRouter dsr,
            ChangeType changeType,
            IAccessRightInformation accessRight,
            DownloadOption downloadOption,
            bool isManualResync)
        {
            // The forwarded event names only this DSR's key, so handlers downstream never see the
            // other controllers the change touched.
            var e = new AccessRightEventArgs(changeType, null, new List<ObjectKey> { dsr.ObjectKey });
            var action = new DownloadRequiredAction(dsr.GUID)
            {
                Dsr = dsr,
                DataObject = accessRight,
                Action = e,
                DownloadOption = downloadOption,
                ForceDownload = isManualResync,
            };
            this._changeNotifier.OnDownloadRequiredChange(action);
        }

        /// <summary>
        /// Notify AccessRights Changed to changeNotifier, and if there are impacted controllers notify them as well.
        /// </summary>
        /// <param name="dsr">Target dsr want to notify.</param>
        /// <param name="changeType">Change type.</param>
        /// <param name="accessRights">Access Right Information.</param>
        /// <param name="downloadOption">Download Option.</param>
        /// <param name="isManualResync">Whether is manual resync.</param>
        public virtual void NotifyAccessRightsChanged(
            DoorServiceRouter dsr,
            ChangeType changeType,
            IEnumerable<IAccessRightInformation> accessRights,
            DownloadOption downloadOption,
            bool isManualResync)
        {
            // One request is queued per access right, in enumeration order; an empty sequence
            // queues nothing, and a null sequence throws.
            foreach (var accessRight in accessRights)
            {
                this.NotifyAccessRightChanged(
                    dsr,
                    changeType,
                    accessRight,
                    downloadOption,
                    isManualResync);
            }
        }
    }
}
