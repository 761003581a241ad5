/*
 * Runs management-service operations on the access points of one DSR and turns each outcome into a
 * DownloadResult for the download queue. CustomAction dispatches on the item's operation.
 * Single-point calls use the item's id, while the list and add-missing operations work from the
 * DownloadPackage. Listing copies the DSR's access points into the package's post-download items.
 * Adding missing points checks enabled cached readers against the DSR's list, creates a
 * replacement point for each absent one, disables it and stores the new id on the server and in
 * the cache, then asks for all queues to restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.ManagementService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AccessPointDownloader : ManagementObjectDownloader<AccessPoint>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AccessPointDownloader class.
        /// </summary>
        public AccessPointDownloader(Guid dsrGuid)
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
            string action = "perform unspecified custom action";

            // Cast outside the try so the catch blocks can report the id. The list and add-missing
            // helpers catch their own exceptions and never read this entity, so it can be null for
            // those operations.
            var managementItem = (AccessPoint)downloadItem.ManagementItem;
            try
            {
                switch (downloadItem.Operation)
                {
                    case OperationType.RemoveAccessPoint:
                        action = "remove";
                        ManagementClient.removeAccessPoint(managementItem.id);
                        break;
                    case OperationType.ConfirmAccessPoint:
                        action = "confirm";
                        ManagementClient.confirmAccessPoint(managementItem.id, true);
                        break;
                    case OperationType.EnableAccessPoint:
                        action = "enable";
                        ManagementClient.enableAccessPoint(managementItem.id);
                        break;
                    case OperationType.DisableAccessPoint:
                        action = "disable";
                        ManagementClient.disableAccessPoint(managementItem.id);
                        break;
                    // The bulk operations return their helper's result directly and skip the
                    // single-point debug log below.
                    case OperationType.ListAllAccessPoints:
                        return ProcessListAllAccessPointsCustomAction(downloadPackage);
                    case OperationType.AddAllMissingAccessPoints:
                        return ProcessAddAllMissingAccessPointsCustomAction(downloadPackage);
                    case OperationType.SetAccessPointEndPointParams:
                        // The verb ends with "for " so the log line reads as setting the key for
                        // the access point.
                        action = "set AESEncryptionKey for ";
                        // Endpoint parameters come only from an AccessPointEncryptionKeyEntity.
                        // For any other AccessPoint the as-cast gives null, and null is passed to
                        // the service.
                        ManagementClient.setAccessPointEndpointParams(managementItem.id, (managementItem as AccessPointEncryptionKeyEntity)?.EndpointParam);
                        break;
                    // Operations this downloader does not handle return None without calling the
                    // service.
                    default:
                        return DownloadResult.None;
                }

                if (Loggers.Download.IsDebug)
                {
                    Loggers.Download.Debug(_dsrGuid, "Sent command to " + action + " AccessPoint " + managementItem.id + ".");
                }

                return DownloadResult.Ok;
            }
            catch (FaultException<DoorServiceRouterException> ex)
            {
                // An unknown identity for this id and runtime type is logged at info level and
                // ends as FailedOk instead of being logged as an error.
                if (ErrorHelper.IsUnknownIdentityError(ex, managementItem.id, managementItem.GetType()))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid,
                                                "Could not " + action + " AccessPoint " + managementItem.id + 
                                                    " because of unknown identity.", false);
                    }
                    return DownloadResult.FailedOk;
                }
                // Other router faults are logged with the operation, id and entity type.
                ErrorHelper.LogError(ex, downloadItem.Operation, managementItem.id, managementItem.GetType());
                return (ErrorHelper.IsTemporaryError(ex)) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (FaultException ex)
            {
                // Without router detail, the unknown-identity check uses the literal type name
                // "AccessPoint".
                if (ErrorHelper.IsUnknownIdentityError(ex, managementItem.id, "AccessPoint"))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid,
                                                "Could not " + action + " AccessPoint " + managementItem.id +
                                                    " because of unknown identity.", false);
                    }
                    return DownloadResult.FailedOk;
                }
                // Remaining faults are logged and returned as failed through ErrorHelper.
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
            catch (Exception ex)
            {
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
        }

        /// <summary>
        /// This commands the DSR to add every AccessPoint that is missing for an enabled C-CURE reader of this DSR.
        /// </summary>
        private DownloadResult ProcessAddAllMissingAccessPointsCustomAction(DownloadPackage downloadPackage)
        {
            try
            {
                // Set once any reader gets a replacement point. It is set right after the DSR
                // disables the new point and before the server update, so the restart result is
                // returned even if that update fails.
                var updatesDone = false;

                if (Loggers.Download.IsDebug)
                {
                    Loggers.Download.Debug(_dsrGuid,
                        $"AAL-D6690: Process addition of all missing AccessPoints custom action for DSR '{downloadPackage.DsrName}'.");
                }


                // Check that the DSR still exists locally.
                var dsr = CacheManager.Dsr.Get(downloadPackage.DsrGuid);
                // If the DSR is no longer in the cache, the action ends with FailedOk after a
                // warning, and the management service is never contacted.
                if (dsr == null)
                {
                    if (Loggers.Download.IsWarning)
                    {
                        Loggers.Download.Warning(_dsrGuid, $"Could not get DSR with GUID='{downloadPackage.DsrGuid}' from cache.", true);
                    }
                    return DownloadResult.FailedOk;
                }

                // Fetched once before the loop, so points created during this run are not in this
                // list.
                var availableDsrAccessPoints = ManagementClient.listAllAccessPoints();

                if (Loggers.Download.IsDebug)
                {
                    Loggers.Download.Debug(_dsrGuid, $"Found '{availableDsrAccessPoints.ToList().Count}' access points in DSR.");
                }

                // Only enabled readers whose parent object is this DSR are checked; disabled
                // readers are left as they are even if their point is missing.
                var enabledReadersForDsr = CacheManager.Reader.GetWhere(reader => reader.ParentObjectID == dsr.ObjectID && reader.Enabled);

                if (Loggers.Download.IsDebug)
                {
                    Loggers.Download.Debug(_dsrGuid, $"Found '{enabledReadersForDsr.Count}' enabled readers in C-CURE for this DSR.");
                }

                // The foreach casts each cached reader to AssaAbloyReader. A reader of another
                // type throws InvalidCastException, which ends the whole action through the catch
                // at the bottom.
                foreach (AssaAbloyReader reader in enabledReadersForDsr)
                {
                    // Here we are checking that the access point is present in the DSR - otherwise, we are creating a new Access-Point and update the C-CURE reader with the new AccessPointID.
                    if (availableDsrAccessPoints.Where(x => x.id == reader.AccessPointID).Any()) continue;

                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid, "Reader with AccessPointID='" + reader.AccessPointID + "' is missing from DSR.", false);
                    }

                    // Asks the DSR to create and confirm a point of the reader's type and serial
                    // number. A null or empty id means none was created, and the loop moves on to
                    // the next reader.
                    string freeAccessPointId = ManagementClient.addAndConfirmAccessPoint(reader.AccessPointType, reader.SerialNumber);

                    if (string.IsNullOrEmpty(freeAccessPointId))
                    {
                        if (Loggers.Download.IsWarning)
                        {
                            Loggers.Download.Warning(_dsrGuid, "Reader with AccessPointID='" + reader.AccessPointID + "' could not be added to DSR.", true);
                        }
                        continue;
                    }

                    if (Loggers.Download.IsWarning)
                    {
                        Loggers.Download.Warning(_dsrGuid, $"Reader with old AccessPointID='{reader.AccessPointID}' now has new AccessPointID='{freeAccessPointId}'.", true);
                    }

                    // Disables the new accesspoint.
                    ManagementClient.disableAccessPoint(freeAccessPointId);

                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(_dsrGuid, $"Reader with new AccessPointID='{freeAccessPointId}' is now disabled at the DSR.");
                    }

                    // At this point the new point exists at the DSR and has been disabled there.
                    updatesDone = true;

                    // The reader is changed in memory first. The field names and values are then
                    // sent to the server as two parallel arrays, so their order must match:
                    // Enabled, AccessPointID, LastModifiedTime.
                    reader.Enabled = false;
                    reader.AccessPointID = freeAccessPointId;
                    // Timestamp is taken in UTC.
                    reader.LastModifiedTime = DateTime.UtcNow;
                    ServerResult result =
                        ClientServerConnection.Instance.UpdateObject(reader.ObjectKey,
                            new string[] { "Enabled", "AccessPointID", "LastModifiedTime" },
                            new object[]
                            {
                                reader.Enabled,
                                reader.AccessPointID,
                                reader.LastModifiedTime
                            });

                    // The cache is updated only when the server result has neither an exception
                    // nor a fault. Otherwise nothing is logged and AddOrUpdate is skipped.
                    if (result.Exception == null && result.Fault == null)
                    {
                        if (Loggers.Download.IsDebug)
                        {
                            Loggers.Download.Debug(_dsrGuid, $"Reader with new AccessPointID='{freeAccessPointId}' is now disabled in C-CURE.");
                        }

                        CacheManager.Reader.AddOrUpdate(reader);

                        if (Loggers.Download.IsDebug)
                        {
                            Loggers.Download.Debug(_dsrGuid, $"Reader with new AccessPointID='{freeAccessPointId}' is now disabled in cache.");
                        }
                    }
                }

                // One or more replacements return ClearAllQueuesAndStartOver; with no replacements
                // the result is Ok.
                if (updatesDone)
                {
                    return DownloadResult.ClearAllQueuesAndStartOver;
                }

                return DownloadResult.Ok;
            }
            catch (Exception ex)
            {
                // Every exception, router faults included, is logged and returned as failed; this
                // helper has no unknown-identity case.
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
        }

        /// <summary>
        /// This commands the DSR to give back a list of AccessPoints.
        /// </summary>
        private DownloadResult ProcessListAllAccessPointsCustomAction(DownloadPackage downloadPackage)
        {
            try
            {
                // The list is fetched before the package is touched, so a failed call leaves
                // PostDownloadItems unchanged.
                var managementItems = ManagementClient.listAllAccessPoints();

                // Add post download items to download package.
                if (downloadPackage.PostDownloadItems == null)
                {
                    // Created only when absent. Items already in the package stay, and the new
                    // ones are appended.
                    downloadPackage.PostDownloadItems = new List<IPostDownloadItem>();
                }
                // Each listed point becomes one AccessPointPostDownloadItem; for example, three
                // points reported by the DSR add three items.
                downloadPackage.PostDownloadItems.AddRange(managementItems.Select(x => new AccessPointPostDownloadItem(x)));

                if (Loggers.Download.IsDebug)
                {
                    Loggers.Download.Debug(_dsrGuid,
                                                    "Sent command to get a list of access points for DSR '" + downloadPackage.DsrName + "'.");
                }

                return DownloadResult.Ok;

            }
            catch (FaultException<DoorServiceRouterException> ex)
            {
                // Identity is checked against the DSR name with the type "DSR". A match returns
                // FailedOk after an info log.
                if (ErrorHelper.IsUnknownIdentityError(ex, downloadPackage.DsrName, "DSR"))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid,
                                                        "Could not get a list of access points for DSR '" + downloadPackage.DsrName +
                                                "' because of unknown identity.", false);
                    }
                    return DownloadResult.FailedOk;
                }
                // Logged under ListAllAccessPoints with the DSR name, since there is no single
                // entity to report.
                ErrorHelper.LogError(ex, OperationType.ListAllAccessPoints, downloadPackage.DsrName, "DSR");
                return (ErrorHelper.IsTemporaryError(ex)) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (FaultException ex)
            {
                // Here a match only adds an info log. It still goes on to LogErrorAndReturnFailed,
                // unlike the router-fault case above.
                if (ErrorHelper.IsUnknownIdentityError(ex, downloadPackage.DsrName, "DSR"))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid,
                                                        "Could not get a list of access points for DSR '" + downloadPackage.DsrName +
                                                "' because of unknown identity.", false);
                    }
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
