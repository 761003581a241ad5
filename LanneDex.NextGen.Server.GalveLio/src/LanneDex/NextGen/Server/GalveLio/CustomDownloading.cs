/*
 * Sends device specific commands to access points through the access control service as part of a
 * download run. DeviceSpecificCommandEntity pairs the inherited entity id with the command to
 * send. DeviceSpecificCommandDownloader acts only on download items whose operation is
 * DeviceSpecificCommand and returns None for all others. An unknown identity for the access point
 * is logged at info level and reported as Ok, while other faults are logged and reported as
 * Failed.
 */
using System;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DeviceSpecificCommandEntity : Entity
    {
        public DeviceSpecificCommandType DeviceSpecificCommand { get; set; }
    }

    public class DeviceSpecificCommandDownloader : AccessControlObjectDownloader<DeviceSpecificCommandEntity>
    {
        public DeviceSpecificCommandDownloader(Guid dsrGuid) : base(dsrGuid)
        {
        }

        /// <summary>
        /// Only the operation type is checked here, and downloadPackage is not used.
        /// </summary>
        public override DownloadResult CustomAction(IDownloadItem downloadItem, DownloadPackage downloadPackage)
        {
            if (downloadItem.Operation != OperationType.DeviceSpecificCommand)
            {
                return DownloadResult.None;
            }

            return DownloadDeviceSpecificCommand(downloadItem);
        }

        private DownloadResult DownloadDeviceSpecificCommand(IDownloadItem downloadItem)
        {
            // The cast sits outside the try block, so an item holding a different entity type
            // throws to the caller rather than becoming Failed.
            var entity = (DeviceSpecificCommandEntity)downloadItem.AccessControlItem;
            try
            {
                AccessControlClient.deviceSpecificCommand(entity.id, entity.DeviceSpecificCommand);

                return DownloadResult.Ok;
            }
            catch (FaultException<DoorServiceRouterException> dsrException)
            {
                if (ErrorHelper.IsUnknownIdentityError(dsrException, 
                    entity.id, "AccessPoint"))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid, 
                            "Could not perform device specific command on AccessPoint '" +
                            entity.id + "' because of Unknown Identity error.", false);
                    }

                    // Do NOT treat this as an error
                    return DownloadResult.Ok;
                }
                else
                {
                    ErrorHelper.LogError(dsrException, 
                        OperationType.DeviceSpecificCommand, entity.id, entity.GetType());

                    return ErrorHelper.IsTemporaryError(dsrException) ? 
                        DownloadResult.Failed : DownloadResult.Failed;
                }
            }
            catch (FaultException faultException)
            {
                // This handler is reached for faults without DoorServiceRouterException detail,
                // and it must follow the typed handler because FaultException<T> derives from
                // FaultException.
                if (ErrorHelper.IsUnknownIdentityError(faultException, 
                    entity.id, "AccessPoint"))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid, 
                            "Could not perform device specific command on AccessPoint '" +
                            entity.id + "' because of Unknown Identity error.", false);
                    }

                    // Do NOT treat this as an error
                    return DownloadResult.Ok;
                }
                else
                {
                    return ErrorHelper.LogErrorAndReturnFailed(faultException);
                }
            }
            catch (Exception ex)
            {
                // Any exception that is not a fault is logged and reported as Failed.
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
        }
    }
}
