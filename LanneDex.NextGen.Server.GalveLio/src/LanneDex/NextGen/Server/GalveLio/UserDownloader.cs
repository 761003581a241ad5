/*
 * Downloads users to a DSR. It maps the generic add, modify, remove and list operations onto the
 * access control client's user calls, and handles cascading user deletion as its one custom
 * operation. A missing client yields the Null counterparts instead of client calls.
 */
using System;
using System.ServiceModel;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class UserDownloader : AccessControlObjectDownloader<User>
    {
        public UserDownloader(Guid dsrGuid) : base(dsrGuid)
        { }

        public override Func<User, DsrUUID, string> AddItemFunc
        {
            get
            {
                return AccessControlClient == null ? NullAddItemFunc : AccessControlClient.addUser;
            }
        }

        public override Action<User, DsrUUID> ModifyItemAction
        {
            get
            {
                return AccessControlClient == null ? NullModifyItemAction : AccessControlClient.modifyUser;
            }
        }

        public override Action<string, DsrUUID> RemoveItemAction
        {
            get
            {
                return AccessControlClient == null ? NullRemoveItemAction : AccessControlClient.removeUser;
            }
        }

        public override Func<string[]> GetIdsFunc
        {
            get
            {
                return AccessControlClient == null ? NullGetIdsFunc : AccessControlClient.getUserIds;
            }
        }

        public override DownloadResult CustomAction(IDownloadItem downloadItem, DownloadPackage downloadPackage)
        {
            // Any operation other than DeleteUserCascading returns None.
            if (downloadItem.Operation == OperationType.DeleteUserCascading)
            {
                return RemoveUserCascading(downloadItem);
            }

            return DownloadResult.None;
        }

        private DownloadResult RemoveUserCascading(IDownloadItem downloadItem)
        {
            var user = (User)downloadItem.AccessControlItem;

            try
            {
                // A new DsrUUID is created for each call.
                AccessControlClient.removeUserCascading(user.id, new DsrUUID());
                if (Loggers.Download.IsDebug)
                {
                    Loggers.Download.Debug(this._dsrGuid, $"{user.GetType().Name} {user.id} deleted cascading.");
                }

                return DownloadResult.Ok;
            }
            catch (FaultException<DoorServiceRouterException> de)
            {
                // When the DSR does not know the user, the deletion is counted as done and returns
                // Ok, so it is not reported as an error.
                if (ErrorHelper.IsUnknownIdentityError(de, user.id, user.GetType()))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(this._dsrGuid, $"Could not delete {user.GetType().Name} {user.id} cascading because of unknown identity.");
                    }

                    return DownloadResult.Ok;
                }

                ErrorHelper.LogError(de, OperationType.DeleteUserCascading, user.id, user.GetType());
                // Other faults return Failed when ErrorHelper marks them temporary, and Rejected
                // otherwise.
                return ErrorHelper.IsTemporaryError(de) ? DownloadResult.Failed : DownloadResult.Rejected;
            }
            catch (Exception e)
            {
                // Any other exception, including a failed cast to User, is passed to
                // LogErrorAndReturnFailed.
                return ErrorHelper.LogErrorAndReturnFailed(e);
            }
        }
    }
}
