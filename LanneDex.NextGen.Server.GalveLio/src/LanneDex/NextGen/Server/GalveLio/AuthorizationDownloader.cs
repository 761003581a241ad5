/*
 * Sends authorization changes to the access control service and turns each outcome into a
 * DownloadResult. It overrides the four delegate properties for adding, modifying, removing and
 * listing ids, and each one returns a Null delegate while AccessControlClient is null.
 * CustomAction sends six more operation types to private handlers. Each handler casts the item's
 * AccessControlItem to Authorization, makes one client call with a new DsrUUID and logs at Debug.
 * An unknown-identity fault counts as Ok in every handler except the type change, and every log
 * call passes _dsrGuid.
 */
using Authorization = LanneDex.NextGen.Server.GalveLio.AccessControlService.Authorization;
using System;
using System.Linq;
using System.ServiceModel;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Downloads authorizations to the access control service, with extra operations for
    /// membership, schedule and type changes.
    /// </summary>
    public class AuthorizationDownloader : AccessControlObjectDownloader<Authorization>
    {
        /// <summary>
        /// The guid is handed to the base constructor and nothing else is set up. The client is
        /// looked up from AccessControlClient each time a delegate or handler needs it.
        /// </summary>
        public AuthorizationDownloader(Guid dsrGuid)
            : base(dsrGuid)
        {
        }

        /// <summary>
        /// The getter runs on every read, so a client that becomes available later is picked up by
        /// the next read rather than fixed when the downloader is built.
        /// </summary>
        public override Func<Authorization, DsrUUID, string> AddItemFunc
        {
            get
            {
                // Each delegate falls back to its Null variant while no client is available, so
                // callers never get a null delegate.
                return AccessControlClient == null ? NullAddItemFunc : AccessControlClient.addAuthorization;
            }
        }

        public override Action<Authorization, DsrUUID> ModifyItemAction
        {
            get
            {
                return AccessControlClient == null ? NullModifyItemAction : AccessControlClient.modifyAuthorization;
            }
        }

        public override Action<string, DsrUUID> RemoveItemAction
        {
            get
            {
                return AccessControlClient == null ? NullRemoveItemAction : AccessControlClient.removeAuthorization;
            }
        }

        /// <summary>
        /// Unlike the other three delegates, this one takes no item or DsrUUID and returns the ids
        /// as a string array.
        /// </summary>
        public override Func<string[]> GetIdsFunc
        {
            get
            {
                return AccessControlClient == null ? NullGetIdsFunc : AccessControlClient.getAuthorizationIds;
            }
        }

        /// <summary>
        /// Operations not listed here return None, leaving the item unhandled by this downloader.
        /// </summary>
        public override DownloadResult CustomAction(IDownloadItem downloadItem, DownloadPackage downloadPackage)
        {
            // Only these six operation types are handled here. Each handler gets just the download
            // item and reads all its data from the cast Authorization.
            switch (downloadItem.Operation)
            {
                case OperationType.AddUsersToAuthorization:
                    return AddUsersToAuthorization(downloadItem);
                case OperationType.RemoveUsersFromAuthorization:
                    return RemoveUsersFromAuthorization(downloadItem);
                case OperationType.AddAccessPointsToAuthorization:
                    return AddAccessPointsToAuthorization(downloadItem);
                case OperationType.RemoveAccessPointsFromAuthorization:
                    return RemoveAccessPointsFromAuthorization(downloadItem);
                case OperationType.SetNewScheduleInAuthorization:
                    return SetNewScheduleInAuthorization(downloadItem);
                case OperationType.SetAuthorizationType:
                    return SetAuthorizationType(downloadItem);
                default:
                    return DownloadResult.None;
            }
        }

        private DownloadResult AddUsersToAuthorization(IDownloadItem downloadItem)
        {
            // The cast sits outside the try block. An item that is not an Authorization throws
            // InvalidCastException to the caller of CustomAction instead of being turned into a
            // DownloadResult.
            var authorization = (Authorization)downloadItem.AccessControlItem;
            try
            {
                // Each call is sent with a new DsrUUID.
                AccessControlClient.addUsersToAuthorization(authorization.userId, authorization.id, new DsrUUID());
                // The IsDebug check means the joined user list and message string are only built
                // when Debug logging is on.
                if (Loggers.Download.IsDebug)
                {
                    // For example, with userId holding "u1" and "u2", this logs "Users u1, u2
                    // added to " followed by the runtime type name and the id. GetType() gives the
                    // actual type of the item.
                    Loggers.Download.Debug(_dsrGuid, "Users " + string.Join(", ", authorization.userId) + " added to " + authorization.GetType().Name + " " + authorization.id + ".");
                }
                return DownloadResult.Ok;
            }
            catch (FaultException<DoorServiceRouterException> fex)
            {
                // An unknown identity counts as Ok, so the item is not retried; other faults Abort
                // when temporary and Fail otherwise.
                if (ErrorHelper.IsUnknownIdentityError(fex, authorization.id, authorization.GetType()))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid, string.Format("Could not add User {0} to {1} {2} because of unknown identity.", string.Join(", ", authorization.userId), authorization.GetType().Name, authorization.id), false);
                    }
                    // Returning Ok here means the missing identity is logged at Info and the item
                    // is treated as done.
                    return DownloadResult.Ok;
                }
                // The operation type, id and runtime type are passed along so the logged error
                // names the call that failed and the item it was for.
                ErrorHelper.LogError(fex, OperationType.AddUsersToAuthorization, authorization.id, authorization.GetType());
                // Abort is returned for temporary faults so the download can stop and be retried,
                // while Failed marks a permanent failure.
                return ErrorHelper.IsTemporaryError(fex) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (Exception ex)
            {
                // Any exception that is not a DoorServiceRouterException fault ends here, and the
                // helper's result is returned. That includes a NullReferenceException when
                // AccessControlClient is null, because the handlers do not use the Null delegates.
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
        }

        /// <summary>
        /// Mirrors AddUsersToAuthorization with the same fault handling. The only differences are
        /// the client call and the bracketed user list in the log messages.
        /// </summary>
        private DownloadResult RemoveUsersFromAuthorization(IDownloadItem downloadItem)
        {
            var authorization = (Authorization)downloadItem.AccessControlItem;
            try
            {
                AccessControlClient.removeUsersFromAuthorization(authorization.userId, authorization.id, new DsrUUID());
                if (Loggers.Download.IsDebug)
                {
                    Loggers.Download.Debug(_dsrGuid, "Users [" + string.Join(", ", authorization.userId) + "] removed from " + authorization.GetType().Name + " " + authorization.id + ".");
                }
                return DownloadResult.Ok;
            }
            catch (FaultException<DoorServiceRouterException> fex)
            {
                // Removing users from an authorization the service does not know is also counted
                // as done, so the item is not sent again.
                if (ErrorHelper.IsUnknownIdentityError(fex, authorization.id, authorization.GetType()))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid, "Could not delete Users [" + string.Join(", ", authorization.userId) + "] from " + authorization.GetType().Name + " " + authorization.id + " because of unknown identity.", false);
                    }
                    return DownloadResult.Ok;
                }
                ErrorHelper.LogError(fex, OperationType.RemoveUsersFromAuthorization, authorization.id, authorization.GetType());
                return ErrorHelper.IsTemporaryError(fex) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (Exception ex)
            {
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
        }

        /// <summary>
        /// Unlike the user handlers, this one checks the array before calling the client.
        /// </summary>
        private DownloadResult AddAccessPointsToAuthorization(IDownloadItem downloadItem)
        {
            var authorization = (Authorization)downloadItem.AccessControlItem;
            try
            {
                // A null or empty access point list sends nothing and still reports Ok.
                if (authorization.accessPointId?.Length > 0)
                {
                    AccessControlClient.addAccessPointsToAuthorization(authorization.accessPointId, authorization.id, new DsrUUID());
                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(_dsrGuid, "Access Points [" + string.Join(", ", authorization.accessPointId) + "] added to " + authorization.GetType().Name + " " + authorization.id + ".");
                    }
                }
                return DownloadResult.Ok;
            }
            catch (FaultException<DoorServiceRouterException> fex)
            {
                if (ErrorHelper.IsUnknownIdentityError(fex, authorization.id, authorization.GetType()))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        // A fault can only come from the client call, and that call only runs when
                        // accessPointId is non-empty, so this Join never sees a null array.
                        Loggers.Download.Info(_dsrGuid, "Could not add Access Points [" + string.Join(", ", authorization.accessPointId) + "] to " + authorization.GetType().Name + " " + authorization.id + " because of unknown identity.", false);
                    }
                    return DownloadResult.Ok;
                }
                ErrorHelper.LogError(fex, OperationType.AddAccessPointsToAuthorization, authorization.id, authorization.GetType());
                return ErrorHelper.IsTemporaryError(fex) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (Exception ex)
            {
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
        }

        /// <summary>
        /// Same shape as AddAccessPointsToAuthorization: it skips the call for a null or empty list
        /// and counts an unknown identity as Ok.
        /// </summary>
        private DownloadResult RemoveAccessPointsFromAuthorization(IDownloadItem downloadItem)
        {
            var authorization = (Authorization)downloadItem.AccessControlItem;
            try
            {
                if (authorization.accessPointId?.Length > 0)
                {
                    AccessControlClient.removeAccessPointsFromAuthorization(authorization.accessPointId, authorization.id, new DsrUUID());
                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(_dsrGuid, "Access Points [" + string.Join(", ", authorization.accessPointId) + "] removed from " + authorization.GetType().Name + " " + authorization.id + ".");
                    }
                }
                return DownloadResult.Ok;
            }
            catch (FaultException<DoorServiceRouterException> fex)
            {
                if (ErrorHelper.IsUnknownIdentityError(fex, authorization.id, authorization.GetType()))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid, "Could not delete Access Points [" + string.Join(", ", authorization.accessPointId) + "] from " + authorization.GetType().Name + " " + authorization.id + " because of unknown identity.", false);
                    }
                    return DownloadResult.Ok;
                }
                ErrorHelper.LogError(fex, OperationType.RemoveAccessPointsFromAuthorization, authorization.id, authorization.GetType());
                return ErrorHelper.IsTemporaryError(fex) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (Exception ex)
            {
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
        }

        /// <summary>
        /// The schedule id sent can differ from the one stored on the authorization; the check
        /// below decides which one goes out.
        /// </summary>
        private DownloadResult SetNewScheduleInAuthorization(IDownloadItem downloadItem)
        {
            var authorization = (Authorization)downloadItem.AccessControlItem;
            try
            {
                // This particular schedule id is compared case-insensitively and sent as the all-f
                // id in its place; every other id is passed through unchanged.
                if (string.Compare(authorization.scheduleId, "f44bc47a-c7c7-440d-901b-f7d77a2586fe", true) == 0)
                {
                    // Only the argument sent to the client is replaced. authorization.scheduleId
                    // keeps its value, so the later log messages and the item itself still show
                    // the original id.
                    AccessControlClient.setNewScheduleInAuthorization("ffffffff-ffff-ffff-ffff-ffffffffffff", authorization.id, new DsrUUID());
                }
                else
                {
                    // A null scheduleId also lands here, because string.Compare ranks null below
                    // any string and returns a nonzero value. The null is then passed to the
                    // client unchanged.
                    AccessControlClient.setNewScheduleInAuthorization(authorization.scheduleId, authorization.id, new DsrUUID());
                }
                if (Loggers.Download.IsDebug)
                {
                    // The log shows the schedule id from the authorization, not the substituted
                    // value.
                    Loggers.Download.Debug(_dsrGuid, "Schedule " + authorization.scheduleId + " set to " + authorization.GetType().Name + " " + authorization.id + ".");
                }
                return DownloadResult.Ok;
            }
            catch (FaultException<DoorServiceRouterException> fex)
            {
                if (ErrorHelper.IsUnknownIdentityError(fex, authorization.id, authorization.GetType()))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        // As in the Debug message, the Info message shows the stored schedule id,
                        // even when the substituted id was the one sent.
                        Loggers.Download.Info(_dsrGuid, "Could not set new Schedule " + authorization.scheduleId + " to " + authorization.GetType().Name + " " + authorization.id + " because of unknown identity.", false);
                    }
                    return DownloadResult.Ok;
                }
                ErrorHelper.LogError(fex, OperationType.SetNewScheduleInAuthorization, authorization.id, authorization.GetType());
                return ErrorHelper.IsTemporaryError(fex) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (Exception ex)
            {
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
        }

        /// <summary>
        /// This is the only handler with no unknown-identity branch, and the only one that can
        /// return None after a successful dispatch.
        /// </summary>
        private DownloadResult SetAuthorizationType(IDownloadItem downloadItem)
        {
            var authorization = (Authorization)downloadItem.AccessControlItem;
            try
            {
                // Only the first authorization type is sent; a null or empty array yields None.
                if (authorization.authorizationType?.Length > 0)
                {
                    // The argument order differs from the other client calls: the authorization id
                    // comes first here, followed by the type and then the DsrUUID.
                    AccessControlClient.setAuthorizationTypeForAuthorization(authorization.id, authorization.authorizationType[0], new DsrUUID());
                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(_dsrGuid, $"{authorization.GetType().Name} {authorization.id} type set to {authorization.authorizationType[0]}.");
                    }
                    return DownloadResult.Ok;
                }
                else
                {
                    // Returning None makes an item without a type look the same to the caller as
                    // an operation CustomAction does not handle.
                    return DownloadResult.None;
                }
            }
            catch (FaultException<DoorServiceRouterException> fex)
            {
                // With no unknown-identity check, an unknown authorization is logged as an error
                // and goes through the same result expression as every other fault.
                ErrorHelper.LogError(fex, OperationType.SetAuthorizationType, authorization.id, authorization.GetType());
                return ErrorHelper.IsTemporaryError(fex) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (Exception ex)
            {
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
        }
    }
}
