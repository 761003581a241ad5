/*
 * Refreshes reader state from one door service router. It fetches every access point through the
 * router's management client. For each confirmed access point whose status query returns a value
 * and whose cached reader is confirmed, it converts the access point and its attributes to the
 * callback-service types. It then hands them, with the change notifier, to the attribute
 * processor. Any exception stops the loop and is logged with the router name rather than rethrown.
 */
using System;
using System.ServiceModel;
using LanneDex.NextGen.Server.GalveLio.ManagementService;
using AccessPointAttributeValue = LanneDex.NextGen.Server.GalveLio.DsrCallbackService.AccessPointAttributeValue;

namespace LanneDex.NextGen.Server.GalveLio
{
    internal static class ReaderStatusUpdateProcessor
    {
        public static void ProcessCurrentReaderStatusesFromDsr(Guid dsrGuid, IChangeNotifier changeNotifier)
        {
            Common.AssaAbloyObjects.DoorServiceRouter dsr = CacheManager.Dsr.Get(dsrGuid);
            // An unknown router GUID ends the call silently, before any service is contacted.
            if (dsr == null)
            {
                return;
            }

            try
            {
                Server.GalveLio.ManagementService.ManagementInterfaceClient managementServiceClient = AAServices.GetManagementClient(dsr.GUID);
                var accessPointList = managementServiceClient.listAllAccessPoints();

                foreach (ManagementService.AccessPoint accessPoint in accessPointList)
                {
                    if (accessPoint != null && accessPoint.confirmed)
                    {
                        // Makes one remote call per confirmed access point; a null status is
                        // logged as a warning and that access point is skipped.
                        var accessPointStatus = managementServiceClient.getAccessPointStatus(accessPoint.id);
                        if (accessPointStatus == null)
                        {
                            Loggers.Driver.Warning("AAL-W7330: Received null status for access point: " + accessPoint.id, true);
                        }
                        else
                        {
                            Common.AssaAbloyObjects.AssaAbloyReader reader = CacheManager.Reader.GetByAccessPointId(accessPoint.id);
                            // Readers missing from the cache or not yet confirmed are skipped
                            // without a log entry.
                            if (reader != null && reader.Confirmed)
                            {
                                AccessPointAttributeValue[] attributeValues = Util.ConvertAttributeValueArray(accessPoint.accessPointAttributes);
                                DsrCallbackService.AccessPoint converted = Util.ConvertAccessPoint(accessPoint);
                                AccessPointAttributeProcessor.AccessPointAttributeListProcessor(reader, converted, attributeValues, changeNotifier);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Loggers.Driver.Error("AAL-E9650: Exception Generated for dsr:" + dsr.Name + " Exception:" + e.Message);
            }
        }
    }
}
