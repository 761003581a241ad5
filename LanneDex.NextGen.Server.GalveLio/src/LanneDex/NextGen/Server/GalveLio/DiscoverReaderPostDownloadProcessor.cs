/*
 * Handles the result of a reader discovery download for one DSR: it sets the DSR's discovery
 * status to Failed or Succeeded and creates or updates Assa Abloy reader records for the
 * discovered access points. ProcessPostDownload takes a process-wide lock and looks up the DSR in
 * the cache. On success, it compares the discovered access points with the cached readers plus
 * readers of disabled DSRs that are missing from the cache. Each access point is checked for a
 * serial number already used under another controller and for name clashes before it is persisted
 * or updated on the server. Orphaned readers, clashes and server errors are journaled and make the
 * final status Failed, but the remaining access points are still processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using Reader = LanneDex.NextGen.Server.GalveLio.ManagementService.AccessPoint;
using SecurityReader = LanneDex.NextGen.Common.SecurityObjects.Reader;
using ReaderSupplementary = LanneDex.NextGen.Common.AssaAbloyObjects.AssaAbloyReader;
using Resources = LanneDex.NextGen.Server.GalveLio.Properties.Resources;
using AttributesNames = LanneDex.NextGen.Server.GalveLio.ManagementService.AccessPointAttribute;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DiscoverReaderPostDownloadProcessor : IPostDownloadProcessor
    {
        /// <summary>
        /// Static, so post-download calls from any instance run one at a time while they read and
        /// change shared reader and DSR state.
        /// </summary>
        private static readonly object DiscoveryReadersLock = new object();
        public void ProcessPostDownload(DownloadPackage downloadPackage)
        {
            // A package without post-download items is ignored, even when the download failed, so
            // the DSR status is left as it was.
            if (downloadPackage?.PostDownloadItems == null)
            {
                return;
            }
            lock (DiscoveryReadersLock)
            {
                var discoveryDsr = CacheManager.Dsr.Get(downloadPackage.DsrGuid);
                // On a failed download no access points are examined, and only the DSR status is
                // set to Failed.
                if (downloadPackage.IsDownloadFailed)
                {
                    ProcessDiscoverReadersFailed(discoveryDsr);
                    return;
                }
                ProcessDiscoverReadersSucceeded(downloadPackage, discoveryDsr);
            }
        }

        private void ProcessDiscoverReadersFailed(DoorServiceRouter discoveryDsr)
        {
            // If the DSR is not in the cache, no status is written.
            if (discoveryDsr == null)
            {
                return;
            }

            UpdateDsrDiscoveryStatus(discoveryDsr, DiscoverReaderStates.Failed, Resources.DSRDiscoverReaderFailed);
        }

        private void ProcessDiscoverReadersSucceeded(DownloadPackage downloadPackage, DoorServiceRouter discoveryDsr)
        {
            if (downloadPackage.PostDownloadItems == null || discoveryDsr == null)
            {
                return;
            }
            // Every item must be an AccessPointPostDownloadItem, because Cast throws
            // InvalidCastException on any other item type.
            var accessPoints = downloadPackage.PostDownloadItems.Cast<AccessPointPostDownloadItem>().Select(x => x.AccessPoint).ToList();
            // An empty discovery counts as success, and orphan detection is skipped, so existing
            // readers of this DSR are not journaled in this case.
            if (accessPoints.Count == 0)
            {
                UpdateDsrDiscoveryStatus(discoveryDsr, DiscoverReaderStates.Succeeded, Resources.DSRDiscoverReaderSucceeded);
                return;
            }
            // Orphans make the final status Failed but do not stop the discovered access points
            // from being processed.
            var downloadFailed = FindOrphanReaders(accessPoints, discoveryDsr);
            var nonCachedDisabledDsrs = GetNonCachedDisabledDsrs();
            // Readers of disabled DSRs that are absent from the cache are appended to readerList,
            // so the serial number and name checks below also see those readers.
            CacheManager.Dsr.GetAll().AddRange(nonCachedDisabledDsrs);
            var readerList = CacheManager.Reader.GetAll();
            readerList.AddRange(GetNonCachedDisabledReaders(nonCachedDisabledDsrs));
            foreach (var accessPoint in accessPoints)
            {
                // A serial number already used by a reader under another controller skips this
                // access point entirely.
                if (FindDuplicateSerialNumberReader(readerList, accessPoint.serialNumber, discoveryDsr))
                {
                    downloadFailed = true;
                    continue;
                }
                // Readers are matched to access points by AccessPointID, not by serial number.
                var existingReader = readerList.FirstOrDefault(x => x.AccessPointID == accessPoint.id);
                var isNewReader = existingReader == null;

                // The reader to save comes back through the out parameter, and for a new access
                // point it is created inside this call.
                var downloadPreConditionFailed = FindDuplicateNameReader(existingReader, accessPoint, readerList, discoveryDsr, out var readerToAddOrUpdate);
                if (downloadPreConditionFailed)
                {
                    downloadFailed = true;
                    continue;
                }
                if (!PersistOrUpdateAReader(isNewReader, readerToAddOrUpdate, discoveryDsr.Name))
                {
                    downloadFailed = true;
                }
            }
            // Any skipped access point or failed save turns the whole discovery into Failed,
            // although the saves that succeeded are kept.
            if (downloadFailed)
            {
                UpdateDsrDiscoveryStatus(discoveryDsr, DiscoverReaderStates.Failed, Resources.DSRDiscoverReaderFailed);
                return;
            }
            UpdateDsrDiscoveryStatus(discoveryDsr, DiscoverReaderStates.Succeeded, Resources.DSRDiscoverReaderSucceeded);
        }

        private void UpdateDsrDiscoveryStatus(DoorServiceRouter dsr, DiscoverReaderStates discoverReaderState,
            string resourceString)
        {
            // The local object is changed first, then the two fields are pushed to the server, and
            // the name and value arrays must stay in the same order.
            dsr.DiscoveryStatus = discoverReaderState;
            dsr.LastDiscoveryStatusUpdatedDateTime = DateTime.UtcNow;
            ClientServerConnection.Instance.UpdateObject(dsr.ObjectKey,
                new[] {"DiscoveryStatus", "LastDiscoveryStatusUpdatedDateTime"},
                new object[] {dsr.DiscoveryStatus, dsr.LastDiscoveryStatusUpdatedDateTime});
            // The journal entry carries the DSR's current monitor state and the given resource
            // text.
            JournalingFactory.SendObjectChangedStateJournalMessage(dsr, JournalLogStateCode.ChangedObject,
                (int)dsr.MonitorState, DateTimeOffset.Now, resourceString);
        }

        private ReaderSupplementary CreateANewReader(Reader accessPoint, DoorServiceRouter discoveryDsr)
        {
            // New readers start disabled and are parented to the discovering DSR within its
            // partition.
            var reader = (ReaderSupplementary)ClientServerConnection.Instance.CreateObject(typeof(ReaderSupplementary));
            reader.Enabled = false;
            UpdateAReaderProperties(accessPoint, reader, true);
            reader.ControllerClassType = discoveryDsr.ClassType;
            reader.ControllerID = discoveryDsr.ObjectID;
            reader.PartitionID = discoveryDsr.PartitionID;
            reader.ParentObjectType = discoveryDsr.ClassType;
            reader.ParentObjectID = discoveryDsr.ObjectID;
            // This is set after UpdateAReaderProperties, which assigns IsPowered to the same flag,
            // so new readers always end up with false.
            reader.DeleteProvisioningDataWhenDisabled = false;
            return reader;
        }

        private bool PersistOrUpdateAReader(bool isNewReader, ReaderSupplementary reader, string discoveryDsrName)
        {
            // New readers are persisted whole, while existing ones update only the listed
            // properties, and each property name must line up with the value at the same position.
            var serverResult = isNewReader            ? ClientServerConnection.Instance.PersistObject(reader, null)            : ClientServerConnection.Instance.UpdateObject(                reader.ObjectKey,                new[] {"Name", "SerialNumber", "AccessPointType", "AccessPointID", "LastContactTime", "Confirmed", "AssaAbloyReaderType", "Description", "FirmwareVersion", "BatteryStatus", "BatteryLevel"},                new object[]                {reader.Name, reader.SerialNumber, reader.AccessPointType, reader.AccessPointID, reader.LastContactTime, reader.Confirmed,                    reader.AssaAbloyReaderType, reader.Description, reader.FirmwareVersion, reader.BatteryStatus, reader.BatteryLevel});

            // A null result counts as a failure and is not logged.
            if (serverResult != null && serverResult.Exception == null && serverResult.Fault == null)
            {
                return true;
            }
            if (serverResult?.Fault != null || serverResult?.Exception != null)
            {
                var faultMessage = serverResult.Fault == null ? string.Empty : "Fault: " + serverResult.Fault.Message + ".";
                var exceptionMessage = serverResult.Exception == null ? string.Empty : "Fault: " + serverResult.Exception.Message + ".";

                Loggers.Download.Error("Unable to create/persist an Assa Abloy reader '" + reader.Name + "' with serial number '" + reader.SerialNumber + "' while discovering readers for DSR '" + discoveryDsrName + "'; " + exceptionMessage + faultMessage);
            }
            return false;
        }

        private void UpdateAReaderProperties(Reader accessPoint, ReaderSupplementary reader, bool newReader)
        {
            // Name and description are seeded only for new readers, so an existing reader keeps
            // its current name and description.
            if (newReader)
            {
                reader.Name = accessPoint.serialNumber;
                reader.Description = Resources.AccessPointDescriptionPrefix + accessPoint.serialNumber;
            }
            reader.SerialNumber = accessPoint.serialNumber;
            reader.AccessPointType = accessPoint.accessPointType.id;
            // LogState is only set for battery readers, and other readers keep their current
            // value.
            if (reader.IsBatteries)
            {
                reader.LogState = LogState.FullHistoricalExceptLink;
            }
            reader.DeleteProvisioningDataWhenDisabled = reader.IsPowered;
            reader.AccessPointID = accessPoint.id;
            // The character at index 14 is read, so the serial number must be at least 15
            // characters long; when that character is 'C', PlatformValues.MinDate is stored
            // instead of the last-seen time.
            reader.LastContactTime = accessPoint.serialNumber[14] != 'C' ? accessPoint.lastSeen : PlatformValues.MinDate;
            reader.Confirmed = accessPoint.confirmed;
            reader.AssaAbloyReaderType = GetReaderType(accessPoint.serialNumber);
            foreach (var attribute in accessPoint.accessPointAttributes)
            {
                // For new readers, a non-blank DESCRIPTION attribute replaces the serial number as
                // the name, cut to 32 characters, so a 40-character value keeps only its first 32.
                if (attribute.name == AttributesNames.DESCRIPTION && !string.IsNullOrWhiteSpace(attribute.Value) && newReader)
                {
                    reader.Name = attribute.Value.Length > 32 ? attribute.Value.Substring(0, 32) : attribute.Value;
                }
                if (attribute.name == AttributesNames.FIRMWARE_VERSION)
                {
                    reader.FirmwareVersion = attribute.Value;
                }
                if (attribute.name == AttributesNames.BATTERY_STATUS)
                {
                    // When parsing fails, TryParse yields the default value and it is still
                    // assigned, so an unreadable attribute overwrites the previous status.
                    Enum.TryParse(attribute.Value, out BatteryStatus batteryStatus);
                    reader.BatteryStatus = batteryStatus;
                }
                if (attribute.name == AttributesNames.BATTERY_LEVEL)
                {
                    // An unparsable level is stored as 0.
                    double.TryParse(attribute.Value, out var batteryLevel);
                    reader.BatteryLevel = batteryLevel;
                }
            }
        }

        private string GetReaderType(string serialNumber)
        {
            // Characters 12 and 13 of the serial number are parsed as one hex byte and written as
            // 8 binary digits; non-hex characters make Convert.ToInt32 throw.
            var binaryReaderType = Convert.ToString(Convert.ToInt32(serialNumber.Substring(12, 2), 16), 2).PadLeft(8, '0');
            var binaryReaderTypeBits = new List<bool>();

            // Inserting each digit at the front reverses the order, so index 0 is the least
            // significant bit. For example, "1A" is 26, or 00011010, which gives 0,1,0,1,1 at
            // indexes 0 to 4 and the result Prox, MagCard and Biometrics.
            foreach (var bit in binaryReaderType)
            {
                binaryReaderTypeBits.Insert(0, Convert.ToBoolean(Convert.ToInt16(bit.ToString())));
            }
            var readerTypes = new List<string>();
            if(binaryReaderTypeBits[0])
            {
                readerTypes.Add(Resources.ReaderType_Keypad);
            }
            if (binaryReaderTypeBits[1])
            {
                readerTypes.Add(Resources.ReaderType_Prox);
            }
            if (binaryReaderTypeBits[2])
            {
                readerTypes.Add(Resources.ReaderType_iClass);
            }
            if (binaryReaderTypeBits[3])
            {
                readerTypes.Add(Resources.ReaderType_MagCard);
            }
            if (binaryReaderTypeBits[4])
            {
                readerTypes.Add(Resources.ReaderType_Biometrics);
            }
            // Bits 5 to 7 are ignored, and when none of bits 0 to 4 is set the result is an empty
            // string.
            return string.Join(",", readerTypes);
        }

        private bool FindOrphanReaders(List<Reader> accessPoints, DoorServiceRouter discoveryDsr)
        {
            var isDownloadFailed = false;
            // Only readers returned by the reader cache are checked, and each reader of this DSR
            // whose AccessPointID is not among the discovered ids gets its own journal entry.
            foreach(var reader in CacheManager.Reader.GetAll())
            {
                if (reader.ControllerID == discoveryDsr.ObjectID && accessPoints.FirstOrDefault(x => x.id == reader.AccessPointID) == null)
                {
                    JournalingFactory.SendJournal(JournalingFactory.DiscoverReaderOrphanReader(reader, discoveryDsr, (int) reader.MonitorState));
                    isDownloadFailed = true;
                }
            }
            return isDownloadFailed;
        }

        private bool FindDuplicateSerialNumberReader(List<ReaderSupplementary> readerList, string accessPointSerialNumber,
            DoorServiceRouter discoveryDsr)
        {
            if (string.IsNullOrWhiteSpace(accessPointSerialNumber) || discoveryDsr == null)
            {
                return false;
            }
            // Readers under this same DSR are excluded, so rediscovering its own readers is not a
            // duplicate, and only the first match is journaled.
            var existingReaderWithSameSerialNumberThatHasBeenReplaced = readerList.FirstOrDefault(x =>
                x.ControllerID != discoveryDsr.ObjectID && x.SerialNumber == accessPointSerialNumber);
            if (existingReaderWithSameSerialNumberThatHasBeenReplaced == null)
            {
                return false;
            }

            JournalingFactory.SendJournal(JournalingFactory.DiscoverReaderDuplicateSerialNumber(existingReaderWithSameSerialNumberThatHasBeenReplaced, discoveryDsr, (int) existingReaderWithSameSerialNumberThatHasBeenReplaced.MonitorState));
            return true;
        }

        private bool FindDuplicateNameReader(ReaderSupplementary existingReader, Reader accessPoint, List<ReaderSupplementary> readerList, DoorServiceRouter discoveryDsr, out ReaderSupplementary readerToAddOrUpdate)
        {
            // When no reader matches the access point, a new reader is built here so that its
            // derived name can be checked before it is saved.
            readerToAddOrUpdate = existingReader;
            if (readerToAddOrUpdate == null)
            {
                readerToAddOrUpdate = CreateANewReader(accessPoint, discoveryDsr);
                var newReaderName = readerToAddOrUpdate.Name;

                // The name check is an exact, case-sensitive comparison against every reader in
                // the combined list.
                var cachedReaderWithSameName = readerList.FirstOrDefault(x => x.Name == newReaderName);
                if (cachedReaderWithSameName != null)
                {
                    JournalingFactory.SendJournal(JournalingFactory.DiscoverReaderDuplicateReaderName(cachedReaderWithSameName, discoveryDsr, (int) cachedReaderWithSameName.MonitorState));
                    return true;
                }

                //extra protection in case of a cache issue
                if (ClientServerConnection.Instance.FindCollection(typeof(SecurityReader),"Name = ? AND Template = ? AND PartitionID = ?", readerToAddOrUpdate.Name, false, readerToAddOrUpdate.PartitionID) is DataServiceCollection serverCachedNewReaderWithSameName)
                {
                    // Any non-template reader with the same name in the same partition found on
                    // the server counts as a clash.
                    if (serverCachedNewReaderWithSameName.FirstOrDefault() is SecurityReader existingReaderWithSameName)
                    {
                        JournalingFactory.SendJournal(JournalingFactory.DiscoverReaderDuplicateReaderName(existingReaderWithSameName, discoveryDsr, (int) existingReaderWithSameName.MonitorState));
                        return true;
                    }
                }
                return false;
            }

            // For an existing reader, its name before and after refreshing the properties is
            // compared, and an unchanged name needs no further check.
            var oldReaderName = readerToAddOrUpdate.Name;
            UpdateAReaderProperties(accessPoint, readerToAddOrUpdate, false);
            var updatingAccessPointName = readerToAddOrUpdate.Name;

            if (oldReaderName.Equals(updatingAccessPointName))
            {
                return false;
            }
            var cachedReaderWithSameUpdatedName =
                readerList.FirstOrDefault(x => x.AccessPointID != accessPoint.id && x.Name == updatingAccessPointName);
            if (cachedReaderWithSameUpdatedName != null)
            {
                // The old name is restored before journaling, but the other refreshed properties
                // stay on the in-memory object, which the caller does not save because true is
                // returned.
                readerToAddOrUpdate.Name = oldReaderName;
                JournalingFactory.SendJournal(JournalingFactory.DiscoverReaderDuplicateReaderNameOnNameChanged(readerToAddOrUpdate, discoveryDsr, cachedReaderWithSameUpdatedName, (int) readerToAddOrUpdate.MonitorState));
                return true;
            }

            //extra protection in case of a cache issue
            if (ClientServerConnection.Instance.FindCollection(typeof(SecurityReader),"Name = ? AND Template = ? AND PartitionID = ?", readerToAddOrUpdate.Name, false, readerToAddOrUpdate.PartitionID) is DataServiceCollection serverCachedReaderWithSameName)
            {
                // As with a cached clash, the old name is put back before the journal entry is
                // sent.
                if (serverCachedReaderWithSameName.FirstOrDefault() is SecurityReader existingReaderWithSameName)
                {
                    readerToAddOrUpdate.Name = oldReaderName;
                    JournalingFactory.SendJournal(JournalingFactory.DiscoverReaderDuplicateReaderNameOnNameChanged(readerToAddOrUpdate, discoveryDsr, existingReaderWithSameName, (int) readerToAddOrUpdate.MonitorState));
                    return true;
                }
            }
            return false;
        }

        private List<DoorServiceRouter> GetNonCachedDisabledDsrs()
        {
            // The ids of all cached DSRs are collected so the query below can exclude them.
            var dsrIds = CacheManager.Dsr.GetAll().Select(dsr => (object) dsr.ObjectID);
            // The query asks for DSRs whose ObjectID is not among the cached ids and that are
            // disabled and not templates.
            var collectionCriteria = new CollectionCriteria
            {
                TypeFullName = typeof(DoorServiceRouter).FullName,
                InStatementInfo =
                    new InStatementInfo(
                        typeof(DoorServiceRouter).FullName, "ObjectID", dsrIds.ToArray(),
                        InStatementInfo.InStatmentOperator.InExclusion),
                WhereClause = "Enabled = 0 AND Template = 0",
                Arguments = new object[0]
            };
            // Null is returned when the server result is not a DataServiceCollection.
            return ClientServerConnection.Instance.FindCollection(collectionCriteria) is DataServiceCollection dsrList ? dsrList.Cast<DoorServiceRouter>().ToList() : null;
        }

        private List<ReaderSupplementary> GetNonCachedDisabledReaders(List<DoorServiceRouter> dsrList)
        {
            var dsrIds = dsrList.Select(dsr => (object) dsr.ObjectID).ToArray();
            // With no DSR ids there is nothing to query, so an empty list is returned without a
            // server call.
            if (!dsrIds.Any())
            {
                return new List<ReaderSupplementary>();
            }
            var collectionCriteria = new CollectionCriteria
            {
                TypeFullName = typeof(ReaderSupplementary).FullName,
                InStatementInfo = new InStatementInfo(typeof(ReaderSupplementary).FullName, "ControllerID", dsrIds),
                WhereClause = string.Empty,
                Arguments = new object[0]
            };
            // Null is returned when the server result is not a DataServiceCollection, otherwise
            // every reader whose ControllerID is one of the given DSR ids.
            return ClientServerConnection.Instance.FindCollection(collectionCriteria) is DataServiceCollection readerList ? readerList.Cast<ReaderSupplementary>().ToList() : null;
        }
    }
}
