/*
 * Sends lock, unlock, momentary-unlock and provisioning-reload commands for an access point to the
 * access-control service, and turns the outcome into a DownloadResult for the download queue.
 * CustomAction picks the service call from the item's operation and uses the command entity's id
 * as the access point id. A fault for an unknown identity becomes FailedOk. A hardware
 * communication error on a lock or unlock also becomes FailedOk when the cached reader for that
 * point is marked offline. Other faults and exceptions are logged and returned as failed.
 */
using System;
using System.ServiceModel;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AccessControlCommandDownloader : AccessControlObjectDownloader<AccessControlCommand>
    {
        /// <summary>
        /// Pulse length in milliseconds passed to pulseOpen for a momentary unlock; 5000 is five
        /// seconds.
        /// </summary>
        public const long UnlockTimeInMiliseconds = 5000L;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AccessControlCommandDownloader class.
        /// </summary>
        public AccessControlCommandDownloader(Guid dsrGuid)
            : base(dsrGuid)
        { }

        #endregion

        #region Custom actions

        /// <summary>
        /// Performs a custom action. Used for downloading system functions.
        /// </summary>
        /// <param name="downloadItem">The item being downloaded.</param>
        public override DownloadResult CustomAction(IDownloadItem downloadItem, DownloadPackage downloadPackage)
        {
            // Default verb for log messages, kept if an exception is thrown before the switch
            // assigns a specific action.
            string action = "perform access control unspecified custom action";

            // The cast sits outside the try, so the catch blocks can use the entity's id and name.
            // An item of another type throws InvalidCastException to the caller instead of being
            // turned into a failed result.
            var accessControlCommand = (AccessControlCommand)downloadItem.AccessControlItem;
            try
            {
                switch (downloadItem.Operation)
                {
                    case OperationType.LockAccessPoint:
                        action = "lock";
                        AccessControlClient.@lock(accessControlCommand.id);
                        break;
                    case OperationType.UnlockAccessPoint:
                        action = "unlock";
                        AccessControlClient.unlock(accessControlCommand.id);
                        break;
                    case OperationType.MomentaryUnlockAccessPoint:
                        action = "momentary unlock";
                        AccessControlClient.pulseOpen(accessControlCommand.id, UnlockTimeInMiliseconds);
                        break;
                    case OperationType.ReloadAccessPointProvisioningData:
                        action = "reload provisioning data";
                        AccessControlClient.reloadAccessPointProvisioningData(accessControlCommand.id,
                            new DsrUUID());
                        break;
                    // Operations this downloader does not handle return None; nothing is sent or
                    // logged.
                    default:
                        return DownloadResult.None;
                }

                // Reached only when the service call returned without throwing.
                if (Loggers.Download.IsDebug)
                {
                    Loggers.Download.Debug(_dsrGuid, "Sent command to " + action + " AccessPoint " + accessControlCommand.id + " (" + accessControlCommand.Name + ").");
                }

                return DownloadResult.Ok;
            }
            catch (FaultException<DoorServiceRouterException> ex)
            {
                // When the fault reports an unknown identity for this id and entity type, the item
                // is logged at info level and ends as FailedOk instead of being logged as an
                // error.
                if (ErrorHelper.IsUnknownIdentityError(ex, accessControlCommand.id, accessControlCommand.GetType()))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid,
                                                "Could not " + action + " AccessPoint " + accessControlCommand.id +
                                                    " (" + accessControlCommand.Name + ") because of unknown identity.", false);
                    }
                    return DownloadResult.FailedOk;
                }
                // Other router faults are logged with the operation and the "id (Name)" text
                // before the offline check below decides the result.
                ErrorHelper.LogError(ex, downloadItem.Operation, accessControlCommand.id + " (" + accessControlCommand.Name + ")", accessControlCommand.GetType());
                
                // Because the lock/unlocking of the reader is done in AC Command Service instead of command in C-CURE,
                // in case of hardware issues the lock/unlock download requests may get stuck in the queue and block everything else.
                // Therefore a failed lock/unlock for an offline reader is not retried.
                if (ErrorHelper.IsHardwareCommunicationError(ex))
                {
                    // The offline exception covers only lock and unlock; momentary unlock and
                    // reload failures go on to the failed result.
                    if (downloadItem.Operation == OperationType.LockAccessPoint || downloadItem.Operation == OperationType.UnlockAccessPoint)
                    {
                        // The lookup may return null. Online is then null, and null == false is
                        // false, so an unknown reader does not get FailedOk. Only a reader whose
                        // Online is explicitly false does.
                        if (CacheManager.Reader.GetByAccessPointId(accessControlCommand.id)?.Online == false)
                        {
                            return DownloadResult.FailedOk;
                        }
                    }
                }

                return (ErrorHelper.IsTemporaryError(ex)) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (FaultException ex)
            {
                // A plain FaultException has no router detail, so the unknown-identity check is
                // given the literal type name "AccessPoint" instead of the entity's runtime type.
                if (ErrorHelper.IsUnknownIdentityError(ex, accessControlCommand.id, "AccessPoint"))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid,
                                                "Could not " + action + " AccessPoint " + accessControlCommand.id +
                                                    " (" + accessControlCommand.Name + ") because of unknown identity.", false);
                    }
                    return DownloadResult.FailedOk;
                }
                // Any other fault is logged and returned as failed through ErrorHelper, with no
                // separate offline check.
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
            catch (Exception ex)
            {
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
        }
        #endregion
    }
}
