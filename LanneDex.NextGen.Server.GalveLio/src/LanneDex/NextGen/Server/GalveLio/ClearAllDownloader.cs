/*
 * Handles only the ClearAll operation: it asks the access-control service to clear its device
 * state and reports the outcome as a DownloadResult. CustomAction returns None for every other
 * operation and otherwise passes the item to DownloadClearAll. There, an unknown-identity fault
 * counts as success, while other faults and exceptions are logged and returned as failed.
 */
using System;
using System.ServiceModel;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ClearAllDownloader : AccessControlObjectDownloader<ClearAllEntity>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ClearAllDownloader class.
        /// </summary>
        public ClearAllDownloader(Guid dsrGuid)
            : base(dsrGuid)
        { }

        #endregion

        #region Custom actions

        /// <summary>
        /// Overriding the method in ClearAllDownloader.
        /// </summary>
        /// <param name="downloadItem">The download item to process.</param>
        /// <param name="downloadPackage"> Object that stores the details of the DSR effected.</param>
        /// <returns>A DownloadResult derived from the contacting of the DSR.</returns>
        public override DownloadResult CustomAction(IDownloadItem downloadItem, DownloadPackage downloadPackage)
        {
            if (downloadItem.Operation != OperationType.ClearAll)
            {
                return DownloadResult.None;
            }
            else
            {
                return DownloadClearAll(downloadItem);
            }
        }

        private DownloadResult DownloadClearAll(IDownloadItem downloadItem)
        {
            // The entity's id is used only for fault matching and logging; clearAll itself takes a
            // new DsrUUID and no id.
            var accessControlCommand = (ClearAllEntity)downloadItem.AccessControlItem;
            try
            {
                // Clear Device State.
                AccessControlClient.clearAll(new DsrUUID());

                return DownloadResult.Ok;
            }
            catch (FaultException<DoorServiceRouterException> ex)
            {
                // An unknown DSR identity returns Ok, not FailedOk as in the other downloaders,
                // and nothing is logged for it.
                if (ErrorHelper.IsUnknownIdentityError(ex, accessControlCommand.id, "DSR"))
                {
                    return DownloadResult.Ok;
                }
                // Other router faults are logged under ClearAll with the entity's id and type.
                ErrorHelper.LogError(ex, OperationType.ClearAll, accessControlCommand.id, accessControlCommand.GetType());
                return (ErrorHelper.IsTemporaryError(ex)) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (FaultException ex)
            {
                // A plain fault with an unknown DSR identity is also treated as Ok; anything else
                // is logged and returned as failed.
                if (ErrorHelper.IsUnknownIdentityError(ex, accessControlCommand.id, "DSR"))
                {
                    return DownloadResult.Ok;
                }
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
