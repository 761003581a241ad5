/*
 * Applies an access point's reported state and attribute list to a cached reader. Each check
 * compares a reported value with the reader's value; on a difference it updates the cache, adds
 * the property to a shared change set and, for some changes, adds a journal entry.
 * AccessPointAttributeListProcessor runs the checks in a fixed order, sends all changed reader
 * properties to the server in one UpdateObject call, and only then sends the collected journals.
 * When a reader comes online, download-required actions for its door's cause properties are also
 * raised. Exceptions inside the list processor are logged with the reader name and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using AccessPoint = LanneDex.NextGen.Server.GalveLio.DsrCallbackService.AccessPoint;

namespace LanneDex.NextGen.Server.GalveLio;

internal static class AccessPointAttributeProcessor
{
    /// <summary>
    /// Acts only when the reported online flag differs from the reader's. The new value goes to the
    /// cache and the change set, and an online or comm-fail journal is added if the reader journals
    /// online and sync messages. An unchanged flag, whether online or offline, does nothing.
    /// </summary>
    private static void CheckOnlineFlag(AssaAbloyReader reader, AccessPoint accessPoint, HashSet<PropertyValueItem> propertiesChanged, HashSet<Journaling4> journalsGenerated, IChangeNotifier changeNotifier)
    {
        if (reader.Online != accessPoint.online)
        {
            CacheManager.Reader.UpdateProperty(reader.GUID, "Online", accessPoint.online);
            propertiesChanged.Add(new PropertyValueItem("Online", accessPoint.online));

            if (reader.JournalOnlineSyncMessages)
            {
                //journaling
                journalsGenerated.Add(accessPoint.online
                    ? JournalingFactory.ReaderOnline(reader)
                    : JournalingFactory.ReaderCommFail(reader));
            }

            // Only the change from offline to online queues cause resyncs; going offline queues
            // nothing.
            if (accessPoint.online)
            {
                QueueDoorTopCauses(reader, changeNotifier);
            }
        }
    }

    /// <summary>
    /// Raises one DownloadRequiredAction per cause property of the reader's door, each marked as an
    /// automatic, unforced resync keyed by the router's GUID. Nothing is raised when there is no
    /// change notifier, when the reader has no cached door, or when that door's controller is not a
    /// DoorServiceRouter.
    /// </summary>
    private static void QueueDoorTopCauses(AssaAbloyReader reader, IChangeNotifier changeNotifier)
    {
        if (changeNotifier == null) return;

        var door = CacheManager.Door.GetByReaderKey(reader.ObjectKey);
        if (door?.Controller is not DoorServiceRouter dsr) return;

        foreach (var causeProp in door.GetCauseListProperties())
        {
            var downloadRequiredAction = new DownloadRequiredAction(dsr.GUID)
            {
                Dsr = dsr,
                DataObject = door,
                Action = new StatusChangedEventArgs(),
                DownloadOption = DownloadOption.AutoResync,
                IsResync = true,
                ForceDownload = false
            };

            // When no top cause action item exists for this property, the property's default
            // action type and target value are used; otherwise both come from the top item.
            var causeActionItem = CauseListSynchronization.GetTopCauseActionItem(door, causeProp.PropertyName, Loggers.Upload);
            if (causeActionItem == null)
            {
                downloadRequiredAction.ActionTypeName = causeProp.DefaultActionTypeName;
                downloadRequiredAction.ActionTargetValue = causeProp.DefaultActionTargetValue;
                downloadRequiredAction.ActionTargetPropertyName = causeProp.PropertyName;
            }
            else
            {
                // If the top item's action is not a SetProperty, the cast yields null. The target
                // value and property name then stay null, while the action type is still taken
                // from the item.
                var setProp = causeActionItem.ActionObject as LanneDex.CrossFire.Common.Actions.SetProperty;
                downloadRequiredAction.ActionTypeName = causeActionItem.ActionType;
                downloadRequiredAction.ActionTargetValue = setProp?.Value?.ToString();
                downloadRequiredAction.ActionTargetPropertyName = setProp?.Property;
            }

            changeNotifier.OnDownloadRequiredChange(downloadRequiredAction);
        }
    }

    private static void ProcessLastContactTime(AssaAbloyReader reader, AccessPoint accessPoint, HashSet<PropertyValueItem> propertiesChanged)
    {
        if (reader.IsBatteries)
        {
            // Converted to UTC before it is compared and stored, so the comparison and the stored
            // value use the same form.
            var lastSeenUtc = accessPoint.lastSeen.ToUniversalTime();
            if (reader.LastContactTime != lastSeenUtc)
            {
                CacheManager.Reader.UpdateProperty(reader.GUID, "LastContactTime", lastSeenUtc);
                propertiesChanged.Add(new PropertyValueItem("LastContactTime", lastSeenUtc));
            }
        }
        else
        {
            // Readers without batteries are held at PlatformValues.MinDate, and the value is
            // written only when the reader holds something else.
            if (reader.LastContactTime != PlatformValues.MinDate)
            {
                CacheManager.Reader.UpdateProperty(reader.GUID, "LastContactTime", PlatformValues.MinDate);
                propertiesChanged.Add(new PropertyValueItem("LastContactTime", PlatformValues.MinDate));
            }
        }
    }

    /// <summary>
    /// Maps the reported synchronization status onto the reader's SyncStatus. Each branch returns
    /// early when the reader already holds the mapped value, so an unchanged status records nothing
    /// and journals nothing.
    /// </summary>
    private static void ProcessSyncStatus(AssaAbloyReader reader, AccessPoint accessPoint, HashSet<PropertyValueItem> propertiesChanged, HashSet<Journaling4> journalsGenerated)
    {
        if (accessPoint.syncStatus == AccessPointSynchronizationStatus.SYNCHRONIZED)
        {
            if (reader.SyncStatus == SyncStatus.Synchronized) return;
            CacheManager.Reader.UpdateProperty(reader.GUID, "SyncStatus", SyncStatus.Synchronized);
            propertiesChanged.Add(new PropertyValueItem("SyncStatus", SyncStatus.Synchronized));

            if (reader.JournalOnlineSyncMessages)
            {
                // Journaling
                journalsGenerated.Add(JournalingFactory.ReaderSyncSynchronized(reader));
            }
            return;
        }

        if (accessPoint.syncStatus == AccessPointSynchronizationStatus.PENDING)
        {
            if (reader.SyncStatus == SyncStatus.Pending) return;
            CacheManager.Reader.UpdateProperty(reader.GUID, "SyncStatus", SyncStatus.Pending);
            propertiesChanged.Add(new PropertyValueItem("SyncStatus", SyncStatus.Pending));

            if (reader.JournalOnlineSyncMessages)
            {
                // Journaling
                journalsGenerated.Add(JournalingFactory.ReaderSyncPending(reader));
            }
            return;
        }

        if (accessPoint.syncStatus == AccessPointSynchronizationStatus.OUT_OF_SYNC)
        {
            if (reader.SyncStatus == SyncStatus.Out_of_Sync) return;
            CacheManager.Reader.UpdateProperty(reader.GUID, "SyncStatus", SyncStatus.Out_of_Sync);
            propertiesChanged.Add(new PropertyValueItem("SyncStatus", SyncStatus.Out_of_Sync));

            // Always journal OutOfSync even if JournalOnlineSyncMessages is disabled.
            journalsGenerated.Add(JournalingFactory.ReaderSyncOutOfSync(reader));
            return;
        }

        if (accessPoint.syncStatus == AccessPointSynchronizationStatus.CLEARED)
        {
            if (reader.SyncStatus == SyncStatus.Cleared) return;
            CacheManager.Reader.UpdateProperty(reader.GUID, "SyncStatus", SyncStatus.Cleared);
            propertiesChanged.Add(new PropertyValueItem("SyncStatus", SyncStatus.Cleared));

            if (reader.JournalOnlineSyncMessages)
            {
                // Journaling
                journalsGenerated.Add(JournalingFactory.ReaderSyncCleared(reader));
            }
        }
        else
        {
            // Reached for any reported status other than SYNCHRONIZED, PENDING, OUT_OF_SYNC and
            // CLEARED, all of which map to Unknown.
            if (reader.SyncStatus == SyncStatus.Unknown) return;
            CacheManager.Reader.UpdateProperty(reader.GUID, "SyncStatus", SyncStatus.Unknown);
            propertiesChanged.Add(new PropertyValueItem("SyncStatus", SyncStatus.Unknown));

            if (reader.JournalOnlineSyncMessages)
            {
                // Journaling
                journalsGenerated.Add(JournalingFactory.ReaderSyncUnknown(reader));
            }
        }
    }
    
    /// <summary>
    /// Stores the attribute text as the firmware version whenever it differs; a version change adds
    /// no journal.
    /// </summary>
    private static void ProcessFirmwareVersion(AssaAbloyReader reader, AccessPoint accessPoint, AccessPointAttributeValue attribute, HashSet<PropertyValueItem> propertiesChanged, HashSet<Journaling4> journalsGenerated)
    {
        if (reader.FirmwareVersion != attribute.Value)
        {
            CacheManager.Reader.UpdateProperty(reader.GUID, "FirmwareVersion", attribute.Value);
            propertiesChanged.Add(new PropertyValueItem("FirmwareVersion", attribute.Value));
        }
    }
    private static void ProcessFirmwareTampered(AssaAbloyReader reader, AccessPointAttributeValue attribute, HashSet<PropertyValueItem> propertiesChanged, HashSet<Journaling4> journalsGenerated)
    {
        // Convert.ToBoolean accepts "true" or "false" in any case and treats null as false. Any
        // other text throws FormatException, and the caller's catch then skips the remaining
        // attributes, the server update and the journals.
        var isTampered = Convert.ToBoolean(attribute.Value);
        if (reader.FirmwareTampered != isTampered)
        {
            CacheManager.Reader.UpdateProperty(reader.GUID, "FirmwareTampered", isTampered);
            propertiesChanged.Add(new PropertyValueItem("FirmwareTampered", isTampered));

            // Every tamper-state change is journalled, whatever JournalOnlineSyncMessages says.
            journalsGenerated.Add(isTampered
                ? JournalingFactory.FirmwareTampered(reader)
                : JournalingFactory.FirmwareNormal(reader));
        }
    }

    private static void ProcessBatteryStatus(AssaAbloyReader reader, AccessPointAttributeValue attribute, HashSet<PropertyValueItem> propertiesChanged)
    {
        var status = BatteryStatus.Unknown;
        // HIGH and MEDIUM, in any letter case, both become BatteryStatus.Normal, so the Unknown
        // initial value is always replaced by one of the two branches.
        if (attribute.Value.ToUpper() == "HIGH" || attribute.Value.ToUpper() == "MEDIUM")
        {
            status = BatteryStatus.Normal; // no more Medium or High
        }
        else
        {
            // Any other text is parsed case-insensitively as a BatteryStatus name or number. Text
            // matching neither throws ArgumentException, which the caller logs; the rest of the
            // list is then not processed.
            status = (BatteryStatus)Enum.Parse(typeof(BatteryStatus), attribute.Value, true);
        }

        if (status != reader.BatteryStatus)
        {
            CacheManager.Reader.UpdateProperty(reader.GUID, "BatteryStatus", status);
            propertiesChanged.Add(new PropertyValueItem("BatteryStatus", status));
        }
    }

    /// <summary>
    /// Parses the level with the invariant culture, so "6.5" reads as 6.5 in any locale. Both the
    /// new and stored levels are rounded to three decimals before comparing, so 6.1234 against a
    /// stored 6.1231 counts as unchanged. A change stores both the level and a recomputed
    /// BatteryPercentage.
    /// </summary>
    private static void ProcessBatteryLevel(AssaAbloyReader reader, AccessPointAttributeValue attribute, HashSet<PropertyValueItem> propertiesChanged)
    {
        var attrLevel = Math.Round(Convert.ToDouble(attribute.Value, CultureInfo.InvariantCulture), 3);
        if (Math.Round(reader.BatteryLevel, 3) != attrLevel)
        {
            CacheManager.Reader.UpdateProperty(reader.GUID, "BatteryLevel", attrLevel);
            propertiesChanged.Add(new PropertyValueItem("BatteryLevel", attrLevel));

            var batteryPercentage = CalculateBatteryPercentage(reader, attrLevel);
            CacheManager.Reader.UpdateProperty(reader.GUID, "BatteryPercentage", batteryPercentage);
            propertiesChanged.Add(new PropertyValueItem("BatteryPercentage", batteryPercentage));
        }
    }

    /// <summary>
    /// Maps the level linearly onto a percentage, with 5.0 as 0 and 9.0 as 100, rounded to two
    /// decimals and capped at 100. For example, 7.0 gives (7.0 - 5.0) / 4.0 * 100 = 50, and 9.5
    /// gives 112.5, which is capped to 100. A level of zero or below returns 0 without applying the
    /// formula.
    /// </summary>
    private static double CalculateBatteryPercentage(AssaAbloyReader reader, double newBatteryLevel)
    {
        var newBatteryPercentage = 0.0;
        if (newBatteryLevel > 0)
        {
            newBatteryPercentage = Math.Round(((newBatteryLevel - 5.0) / 4.0) * 100, 2);
            if (newBatteryPercentage > 100)
                newBatteryPercentage = 100;
        }

        return newBatteryPercentage;
    }

    /// <summary>
    /// Copies the change set into parallel name and value arrays that share indexes, in the set's
    /// enumeration order. The arrays are sent in one UpdateObject call for the reader, and an empty
    /// set sends nothing.
    /// </summary>
    private static void UpdateReaderPersistedProperties(AssaAbloyReader reader, HashSet<PropertyValueItem> propertiesChanged)
    {
        var countPropertiesToUpdate = propertiesChanged.Count;
        if (countPropertiesToUpdate == 0) return;

        // For no changes, Ignore it.
        var name = new string[countPropertiesToUpdate];
        var value = new object[countPropertiesToUpdate];
        var count = 0L;

        foreach (var pv in propertiesChanged)
        {
            name[count] = pv.Property;
            value[count] = pv.Value;
            count++;
        }

        var result = ClientServerConnection.Instance.UpdateObject(reader.ObjectKey, name, value);
        // A fault or exception in the result is logged, not thrown. Only the fault message is
        // included, so when just the exception is set the logged reason is blank.
        if ((result.Fault != null) || (result.Exception != null))
        {
            Loggers.Driver.Error(string.Format(CultureInfo.InvariantCulture,
                "AAL-E0416: Properties cannot be updated to the server for reader '{0}' due to the reason '{1}", reader.Name,
                result.Fault?.Message));
        }
    }

    /// <summary>
    /// Uses the same flattening and single UpdateObject call as the reader method, keyed by the
    /// door's ObjectKey and logged under its own error code.
    /// </summary>
    private static void UpdateDoorPersistedProperties(AssaAbloyDoor door, HashSet<PropertyValueItem> propertiesChanged)
    {
        var countPropertiesToUpdate = propertiesChanged.Count;
        if (countPropertiesToUpdate == 0) return;

        // For no changes, Ignore it.
        var name = new string[countPropertiesToUpdate];
        var value = new object[countPropertiesToUpdate];
        var count = 0L;

        foreach (var pv in propertiesChanged)
        {
            name[count] = pv.Property;
            value[count] = pv.Value;
            count++;
        }

        var result = ClientServerConnection.Instance.UpdateObject(door.ObjectKey, name, value);
        if ((result.Fault != null) || (result.Exception != null))
        {
            Loggers.Driver.Error(string.Format(CultureInfo.InvariantCulture,
                "AAL-E3124: Properties cannot be updated to the server for door '{0}' due to the reason '{1}", door.Name,
                result.Fault?.Message));
        }
    }

    /// <summary>
    /// Sends the collected journals one at a time. An exception from one send leaves the remaining
    /// journals unsent and reaches the caller.
    /// </summary>
    public static void SendJournalMessages(HashSet<Journaling4> journalMessages)
    {
        foreach (var journalMessage in journalMessages)
        {
            JournalingFactory.SendJournal(journalMessage, true);
        }
    }

    /// <summary>
    /// Order matters here. The cache is updated as each step runs, but the server update and the
    /// journals wait until every step has finished. An exception partway through therefore leaves
    /// the cache changed while the server and the journal receive nothing.
    /// </summary>
    public static void AccessPointAttributeListProcessor(AssaAbloyReader reader, AccessPoint accessPoint, AccessPointAttributeValue[] attributesValues, IChangeNotifier changeNotifier)
    {
        try
        {
            var propertiesChanged = new HashSet<PropertyValueItem>();
            var doorPropertiesChanged = new HashSet<PropertyValueItem>();
            var journalsGenerated = new HashSet<Journaling4>();

            var door = CacheManager.Door.GetByReaderKey(reader.ObjectKey);
            CheckOnlineFlag(reader, accessPoint, propertiesChanged, journalsGenerated, changeNotifier);
            ProcessLastContactTime(reader, accessPoint, propertiesChanged);
            
            ProcessSyncStatus(reader, accessPoint, propertiesChanged, journalsGenerated);

            // Attribute names without a case below are ignored.
            foreach (var attribute in attributesValues)
            {
                switch (attribute.name)
                {
                    case AccessPointAttribute.FIRMWARE_VERSION:
                        ProcessFirmwareVersion(reader, accessPoint, attribute, propertiesChanged, journalsGenerated);
                        break;
                    case AccessPointAttribute.FIRMWARE_TAMPERED:
                        ProcessFirmwareTampered(reader, attribute, propertiesChanged, journalsGenerated);
                        break;
                    case AccessPointAttribute.BATTERY_STATUS:
                        ProcessBatteryStatus(reader, attribute, propertiesChanged);
                        break;
                    case AccessPointAttribute.BATTERY_LEVEL:
                        ProcessBatteryLevel(reader, attribute, propertiesChanged);
                        break;
                    default:
                        break;
                }
            }

            // All changed reader properties go to the server in a single update per call, and
            // journals are sent only after the server updates.
            UpdateReaderPersistedProperties(reader, propertiesChanged);
            UpdateDoorPersistedProperties(door, doorPropertiesChanged);
            SendJournalMessages(journalsGenerated);
        }
        catch (EndpointNotFoundException e)
        {
            // Endpoint-not-found and timeout failures get their own message prefix; other
            // exceptions are prefixed with their type name. All three handlers log the same
            // AAL-E0152 code with the reader name and swallow the exception.
            var strError = string.Format(CultureInfo.InvariantCulture, "EndpointNotFoundException:  '{0}' occurred in AAL-E0152 for Reader '{1}'",
                e.Message, reader.Name);

            Loggers.Driver.Error(strError);
        }
        catch (TimeoutException e)
        {
            var strError = string.Format(CultureInfo.InvariantCulture, "TimeoutException:  '{0}' occurred in AAL-E0152 for Reader '{1}'",
                e.Message, reader.Name);

            Loggers.Driver.Error(strError);
        }
        catch (Exception e)
        {
            var strError = string.Format(CultureInfo.InvariantCulture, "{0}:  '{1}' occurred in AAL-E0152 for Reader '{2}'",
                e.GetType().Name, e.Message, reader.Name);

            Loggers.Driver.Error(strError);
        }
    }


}
