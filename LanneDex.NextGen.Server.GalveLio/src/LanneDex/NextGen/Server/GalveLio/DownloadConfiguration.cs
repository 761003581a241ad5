/*
 * Turns one reader's settings into a series of download packages for its access point: enable or
 * disable status, hardware parameters, encryption key, scheduler, magnetic card fields, door
 * timings, alarms, event filters and access point mode, followed by a SQLite reader record.
 * DownloadAccessPointConfiguration is the entry point and hands each Download* section an
 * ObjectChangedEventArgs. A section sends only the properties named in it, and a null argument
 * means send all of them. ConfigHW, ConfigAlarm and ConfigEventFilters each wrap a small XML
 * payload in a device-specific command and queue it as its own package, so a full download queues
 * many packages in call order. The static, locked _statusVersions dictionary is shared across
 * calls so that a delayed disable can be dropped if a newer status change for the same access
 * point came in.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using LanneDex.NextGen.Server.GalveLio.ManagementService;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Holds only static members; its one piece of shared state is _statusVersions.
    /// </summary>
    internal class DownloadConfiguration
    {
        /// <summary>
        /// Maps an access point ID (null stored as the empty string) to a counter bumped on every
        /// enable or disable. It is read from a thread-pool task, so every access locks on the
        /// dictionary itself.
        /// </summary>
        private static readonly Dictionary<string, int> _statusVersions = new Dictionary<string, int>();
        /// <summary>
        /// Does nothing unless the reader exists and is Confirmed. action.Dsr must be non-null
        /// because its Name goes into every package. It may return before a disable package is
        /// queued, because that package is queued from a delayed task.
        /// </summary>
        public static void DownloadAccessPointConfiguration(DownloadRequiredAction action, IDownloader downloader, AssaAbloyReader reader)
        {
            if (reader == null)
            {
                return;
            }

            if (!reader.Confirmed)
            {
                return;
            }

            // Null when no door is linked to the reader key; the door and alarm sections then fall
            // back to built-in defaults.
            var door = CacheManager.Door.GetByReaderKey(reader.ObjectKey);

            // Null for creations and any other event type, and null later means every section is
            // sent in full.
            var changeed = action.Action as ObjectChangedEventArgs;

            // A non-reader data object, such as a door, carries nothing to narrow by unless it
            // arrives as a change, so such actions stop here. A reader with a non-change action
            // goes on with a full download.
            if (!(action.DataObject is AssaAbloyReader) && changeed == null)
            {
                return;
            }

            // Reader status change
            if (changeed?["Enabled"] != null || action.Action is ObjectCreatedEventArgs)
            {
                // The status package carries a single management item addressed by AccessPointID.
                var package = new DownloadPackage(action.DsrGuid)
                {
                    DsrName = action.Dsr.Name,
                    Items = new List<IDownloadItem>()
                };

                var accessPointItem = new AADownloadItem()
                {
                    ManagementItem = new AccessPoint
                    {
                        id = reader.AccessPointID
                    }
                };

                // Enabling also clears changeed, so an access point that comes back on receives
                // every section below, not only Enabled.
                if (reader.Enabled)
                {
                    accessPointItem.Operation = OperationType.EnableAccessPoint;
                    changeed = null;
                }
                else
                {
                    // Disabling keeps changeed, but the sections below run only for enabled
                    // readers, so this path sends just the status package and the SQLite record.
                    accessPointItem.Operation = OperationType.DisableAccessPoint;
                }

                package.Items.Add(accessPointItem);
                // The version is bumped for enables as well as disables, so an enable arriving
                // during the disable's wait makes that disable stale.
                var statusVersion = NextStatusVersion(reader.AccessPointID);

                if (accessPointItem.Operation == OperationType.DisableAccessPoint)
                {
                    // The disable waits 6000 ms and is queued only if no newer status change
                    // happened. Example: a disable takes version 3, an enable 2 s later takes
                    // version 4, so after the delay IsCurrentStatusVersion(id, 3) is false and the
                    // disable is dropped. The task is not awaited, so this method returns first.
                    Task.Run(async () =>
                    {
                        await Task.Delay(6000);
                        if (IsCurrentStatusVersion(reader.AccessPointID, statusVersion))
                            downloader.QueueDownloadItem(package,action.DownloadOption);
                    });
                }
                else
                {
                    // Enables go out at once, ahead of the configuration sections queued below.
                    downloader.QueueDownloadItem(package,action.DownloadOption);
                }
            }
            else if (changeed?["Confirmed"] != null)
            {
                // A change to Confirmed is treated like a creation: clearing changeed makes every
                // section send everything.
                changeed = null;
            }

            // Disabled readers skip all device configuration; only the status package above and
            // the SQLite record below are queued for them.
            if (reader.Enabled)
            {
                // When a door's ReaderID changed, the reader has just been tied to that door, so
                // the full configuration is resent rather than only the named property.
                if (action.DataObject is AssaAbloyDoor && changeed?["ReaderID"] != null)
                {
                    changeed = null;
                }

                // Packages reach the downloader in this call order, since each section queues its
                // own packages as it builds them.
                DownloadReaderConfiguration(action, downloader, reader, changeed);

                DownloadSchedulerConfiguration(action, downloader, reader, changeed);

                DownloadMagCardFieldsConfiguration(action, downloader, reader, changeed);

                DownloadDoorConfiguration(action, downloader, reader, door, changeed);

                DownloadAlarmConfiguration(action, downloader, reader, door, changeed);

                DownloadEventFilterConfiguration(action, downloader, reader, changeed);

                DownloadDefaultAccesspointMode(action, downloader, reader, changeed);
            }

            // The SQLite step runs for every confirmed reader, enabled or not.
            var dataManager = DataManagerFactory.GetDataManager(action.DsrGuid);

            // download required post processing for sqlite table 
            var package2 = new DownloadPackage(action.DsrGuid, new IPostDownloadProcessor[] { dataManager })
            {
                // This package takes dataManager as its post-download processor and carries no
                // Items, only the completion record added below.
                DsrName = action.Dsr.Name, 
                PostDownloadItems = new List<IPostDownloadItem>()
            };

            // Either lookup may come back null when the reader has no such reference; the record
            // is built from whatever the caches return.
            var magCardFields = CacheManager.AssaAbloyMagCardFields.Get(reader.MagCardFields);
            var scheduler = CacheManager.AssaAbloyScheduler.Get(reader.AssaAbloyScheduler);

            var readerRecord = new SQLiteReaderRecord(reader, door, magCardFields, scheduler);

            // Creations insert a row and every other action updates it, so the row exists before
            // its completion record is processed.
            if (action.Action is ObjectCreatedEventArgs)
            {
                dataManager.ReaderManager.Add(readerRecord);
            }
            else
            {
                dataManager.ReaderManager.Update(readerRecord);
            }

            package2.PostDownloadItems.Add(readerRecord.CreateAddOrUpdateCompletedRecord());
            downloader.QueueDownloadItem(package2,action.DownloadOption);
        }

        #region Config Methods

        /// <summary>
        /// Each block runs on a full download (null args) or when its own property is named.
        /// Parameters 157, 158 and 110 go out only on full downloads, since no single property
        /// change triggers them.
        /// </summary>
        private static void DownloadReaderConfiguration(DownloadRequiredAction action, IDownloader downloader,
            AssaAbloyReader reader, ObjectChangedEventArgs changedEventArgs)
        {
            if (changedEventArgs == null || changedEventArgs["Name"] != null)
            {
                // name
                ConfigHW("162", reader.Name, "STRING", reader.AccessPointID, action, downloader);
            }

            // The key goes out through a separate endpoint-parameters operation, not as a
            // SETCONFIGPARAM item.
            if (changedEventArgs == null || changedEventArgs["AESEncryptionKey"] != null)
            {
                ConfigAccessPointEncryptionKey(reader.AESEncryptionKey, reader.AccessPointID, action, downloader);
            }

            if (changedEventArgs == null || changedEventArgs["VisibleFeedback"] != null)
            {
                // visible feedback
                var visible = reader.VisibleFeedback ? "1" : "0";
                ConfigHW("72", visible, "BOOL", reader.AccessPointID, action, downloader);
            }

            if (changedEventArgs == null || changedEventArgs["AudibleFeedback"] != null)
            {
                // audible feedback
                var audible = reader.AudibleFeedback ? "1" : "0";
                ConfigHW("73", audible, "BOOL", reader.AccessPointID, action, downloader);
            }

            if (changedEventArgs == null || changedEventArgs["VisibleIndicators"] != null)
            {
                // visible indicators
                var visibleIndicators = reader.VisibleIndicators ? "1" : "0";
                ConfigHW("74", visibleIndicators, "BOOL", reader.AccessPointID, action, downloader);
            }

            if (changedEventArgs == null || changedEventArgs["AudibleIndicators"] != null)
            {
                // audible indicators
                var audibleIndicators = reader.AudibleIndicators ? "1" : "0";
                ConfigHW("75", audibleIndicators, "BOOL", reader.AccessPointID, action, downloader);
            }

            if (changedEventArgs == null || changedEventArgs["AwakeTime"] != null)
            {
                // awake time
                var awakeTime = (reader.AwakeTime / 10).ToString();
                // The stored value is divided by 10 before sending: a stored 50 is sent as "5".
                ConfigHW("115", awakeTime, "U8", reader.AccessPointID, action, downloader);
            }

            if (changedEventArgs == null)
            {
                // daylight savings yes
                ConfigHW("157", "1", "BOOL", reader.AccessPointID, action, downloader);

                // daylight savings impacts alarms yes
                ConfigHW("158", "1", "BOOL", reader.AccessPointID, action, downloader);                

                // Only battery readers get parameter 110; for others nothing is sent, so the
                // device keeps its current value.
                if (reader.IsBatteries)
                {
                    ConfigHW("110", "4", "U8", reader.AccessPointID, action, downloader);
                }
            }
        }

        /// <summary>
        /// Skips unless this is a full download or SchedulerID was named, which is how a scheduler
        /// edit reaches readers through the SchedulerID-only change.
        /// </summary>
        private static void DownloadSchedulerConfiguration(DownloadRequiredAction action, IDownloader downloader,
            AssaAbloyReader reader, ObjectChangedEventArgs changedEventArgs)
        {
            if (changedEventArgs != null && changedEventArgs["SchedulerID"] == null)
            {
                return;
            }

            var schedulerRecord = CacheManager.AssaAbloyScheduler.Get(reader.AssaAbloyScheduler);

            // With no scheduler record, parameter 114 is chosen by power source alone: "4" for
            // batteries, "0" otherwise.
            if (schedulerRecord == null)
            {
                // Scheduler value
                var schedulerValue = reader.IsBatteries ? "4" : "0";
                ConfigHW("114", schedulerValue, "U8", reader.AccessPointID, action, downloader);
                return;
            }

            // Each scheduler type maps to its own 114 value. Only AlwaysON also sends 116, and
            // only DayOfWeek sends 118 and 120–123. A type not listed sends nothing.
            if (schedulerRecord.SchedulerType == SchedulerType.AlwaysON)
            {
                // Scheduler value
                ConfigHW("114", "1", "U8", reader.AccessPointID, action, downloader);

                // schedule always sleeptime
                ConfigHW("116", schedulerRecord.SleepPeriod.ToString(), "U16", reader.AccessPointID, action, downloader);
            }
            else if (schedulerRecord.SchedulerType == SchedulerType.ENERGYSAVINGCONSTANT)
            {
                // Scheduler value
                ConfigHW("114", "4", "U8", reader.AccessPointID, action, downloader);
            }
            else if (schedulerRecord.SchedulerType == SchedulerType.MINIMUMSLEEPTIMECONSTANT)
            {
                // Scheduler value
                ConfigHW("114", "0", "U8", reader.AccessPointID, action, downloader);
            }
            else if (schedulerRecord.SchedulerType == SchedulerType.DayOfWeek)
            {
                // Scheduler value
                ConfigHW("114", "3", "U8", reader.AccessPointID, action, downloader);

                // Builds a day bitmask from Sunday at bit 0 to Saturday at bit 6. Example: Monday,
                // Wednesday and Friday give 2 + 8 + 32 = 42. The largest value is 127, which fits
                // U8.
                var daysSelected = 0;
                daysSelected += schedulerRecord.Sunday ? 1 : 0;
                daysSelected += schedulerRecord.Monday ? 2 : 0;
                daysSelected += schedulerRecord.Tuesday ? 4 : 0;
                daysSelected += schedulerRecord.Wednesday ? 8 : 0;
                daysSelected += schedulerRecord.Thursday ? 16 : 0;
                daysSelected += schedulerRecord.Friday ? 32 : 0;
                daysSelected += schedulerRecord.Saturday ? 64 : 0;

                // day field selections
                ConfigHW("118", daysSelected.ToString(), "U8", reader.AccessPointID, action, downloader);

                // Each contact time is packed by ConvertContactTimes into one U16, and an empty
                // time is sent as 0.
                var contactTime1 = ConvertContactTimes(schedulerRecord.ContactTime1);
                ConfigHW("120", contactTime1.ToString(), "U16", reader.AccessPointID, action, downloader);
                var contactTime2 = ConvertContactTimes(schedulerRecord.ContactTime2);
                ConfigHW("121", contactTime2.ToString(), "U16", reader.AccessPointID, action, downloader);
                var contactTime3 = ConvertContactTimes(schedulerRecord.ContactTime3);
                ConfigHW("122", contactTime3.ToString(), "U16", reader.AccessPointID, action, downloader);
                var contactTime4 = ConvertContactTimes(schedulerRecord.ContactTime4);
                ConfigHW("123", contactTime4.ToString(), "U16", reader.AccessPointID, action, downloader);

            }
        }

        /// <summary>
        /// Skips unless this is a full download or MagCardFieldsID was named.
        /// </summary>
        private static void DownloadMagCardFieldsConfiguration(DownloadRequiredAction action, IDownloader downloader,
            AssaAbloyReader reader, ObjectChangedEventArgs changedEventArgs)
        {
            if (changedEventArgs != null && changedEventArgs["MagCardFieldsID"] == null)
            {
                return;
            }

            var magRecord = CacheManager.AssaAbloyMagCardFields.Get(reader.MagCardFields);
            // A missing or disabled record sends fixed defaults: parsing on, mask 255, offset 0
            // and length 0.
            if (magRecord == null || !magRecord.Enabled)
            {
                // track strip parsing
                ConfigHW("141", "1", "BOOL", reader.AccessPointID, action, downloader);

                // magnetic card -fields selection
                ConfigHW("142", "255", "U8", reader.AccessPointID, action, downloader);

                // magnetic card - character offset
                ConfigHW("143", "0", "U8", reader.AccessPointID, action, downloader);

                // magnetic card - card length
                ConfigHW("144", "0", "U8", reader.AccessPointID, action, downloader);
            }
            else
            {
                // track strip parsing
                var value = magRecord.IncludeSeperator ? "1" : "0";
                ConfigHW("141", value, "BOOL", reader.AccessPointID, action, downloader);

                // magnetic card -fields selection
                var magFieldsMask = 0;
                // IncludeAllMagFields forces 255. Otherwise MagField1..8 set bits 0..7, so fields
                // 1 and 3 give 1 + 4 = 5.
                if (magRecord.IncludeAllMagFields)
                {
                    magFieldsMask = 255;
                }
                else
                {
                    magFieldsMask += (magRecord.MagField1) ? 1 : 0;
                    magFieldsMask += (magRecord.MagField2) ? 2 : 0;
                    magFieldsMask += (magRecord.MagField3) ? 4 : 0;
                    magFieldsMask += (magRecord.MagField4) ? 8 : 0;
                    magFieldsMask += (magRecord.MagField5) ? 16 : 0;
                    magFieldsMask += (magRecord.MagField6) ? 32 : 0;
                    magFieldsMask += (magRecord.MagField7) ? 64 : 0;
                    magFieldsMask += (magRecord.MagField8) ? 128 : 0;
                }
                ConfigHW("142", magFieldsMask.ToString(), "U8", reader.AccessPointID, action, downloader);

                // magnetic card - character offset
                ConfigHW("143", magRecord.Offset.ToString(), "U8", reader.AccessPointID, action, downloader);

                // magnetic card - card length
                ConfigHW("144", magRecord.CardLength.ToString(), "U8", reader.AccessPointID, action, downloader);
            }
        }

        private static void DownloadDoorConfiguration(DownloadRequiredAction action, IDownloader downloader,
            AssaAbloyReader reader, AssaAbloyDoor door, ObjectChangedEventArgs changedEventArgs)
        {
            // A ReaderDirection change resends every door value, because the values come from
            // whichever door the reader is linked to.
            if (changedEventArgs == null || changedEventArgs["ReaderDirection"] != null
                || changedEventArgs["ABShuntTime"] != null)
            {
                // ab shuntTime
                var abshuntTime = door?.ABShuntTime.ToString() ?? "30";
                ConfigHW("104", abshuntTime, "U8", reader.AccessPointID, action, downloader);
            }

            if (changedEventArgs == null || changedEventArgs["ReaderDirection"] != null
                || changedEventArgs["ABUnlockTime"] != null)
            {
                // ab unlocktime
                var abUnlocktime = door?.ABUnlockTime.ToString() ?? "5";
                ConfigHW("102", abUnlocktime, "U8", reader.AccessPointID, action, downloader);
            }

            if (changedEventArgs == null || changedEventArgs["ReaderDirection"] != null
                || changedEventArgs["ABAltUnlockTime"] != null)
            {
                // ab altunlocktime
                var abAltUnlocktime = door?.ABAltUnlockTime.ToString() ?? "10";
                ConfigHW("103", abAltUnlocktime, "U8", reader.AccessPointID, action, downloader);
            }

            if (changedEventArgs == null || changedEventArgs["ReaderDirection"] != null
                || changedEventArgs["EscapeReturnAllowed"] != null)
            {
                // ab repOpenAllowed
                var escapeReturnAllowed = (door != null && door.EscapeReturnAllowed) ? "1" : "0";
                ConfigHW("169", escapeReturnAllowed, "BOOL", reader.AccessPointID, action, downloader);
            }
        }

        /// <summary>
        /// Each alarm block is sent on a full download, on a ReaderDirection change, or when one of
        /// its own door flags is named.
        /// </summary>
        private static void DownloadAlarmConfiguration(DownloadRequiredAction action, IDownloader downloader,
            AssaAbloyReader reader, AssaAbloyDoor door, ObjectChangedEventArgs changedEventArgs)
        {
            if (changedEventArgs == null || changedEventArgs["ReaderDirection"] != null
                || changedEventArgs["SecuredAccessGranted"] != null)
            {
                // Access Granted
                var value = door != null && door.SecuredAccessGranted ? "1" : "0";
                ConfigAlarm("1", value, reader.AccessPointID, action, downloader);
            }

            if (changedEventArgs == null || changedEventArgs["ReaderDirection"] != null
                || changedEventArgs["SecuredAccessDenied"] != null || changedEventArgs["PassageAccessDenied"] != null)
            {
                // Access Denied
                if (door != null && door.SecuredAccessDenied && door.PassageAccessDenied)
                {
                    ConfigAlarm("2", "7", reader.AccessPointID, action, downloader);
                }
                else if (door != null && door.SecuredAccessDenied)
                {
                    ConfigAlarm("2", "1", reader.AccessPointID, action, downloader);
                }
                else if (door != null && door.PassageAccessDenied)
                {
                    ConfigAlarm("2", "6", reader.AccessPointID, action, downloader);
                }
                else //AccessDenied not required
                {
                    ConfigAlarm("2", "0", reader.AccessPointID, action, downloader);
                }
            }

            if (changedEventArgs == null || changedEventArgs["ReaderDirection"] != null
                || changedEventArgs["SecuredDoorForced"] != null)
            {
                // Door Forced
                var value = door != null && door.SecuredDoorForced ? "1" : "0";
                ConfigAlarm("4", value, reader.AccessPointID, action, downloader);
            }

            if (changedEventArgs == null || changedEventArgs["ReaderDirection"] != null
                || changedEventArgs["SecuredDoorSecured"] != null || changedEventArgs["PassageDoorSecured"] != null)
            {
                // Door Secured
                if (door != null && door.SecuredDoorSecured && door.PassageDoorSecured)
                {
                    ConfigAlarm("3", "7", reader.AccessPointID, action, downloader);
                }
                else if (door != null && door.SecuredDoorSecured)
                {
                    ConfigAlarm("3", "1", reader.AccessPointID, action, downloader);
                }
                else if (door != null && door.PassageDoorSecured)
                {
                    ConfigAlarm("3", "6", reader.AccessPointID, action, downloader);
                }
                else //Door Secured not required
                {
                    ConfigAlarm("3", "0", reader.AccessPointID, action, downloader);
                }
            }

            if (changedEventArgs == null || changedEventArgs["ReaderDirection"] != null
                || changedEventArgs["SecuredDoorOpen"] != null || changedEventArgs["PassageDoorOpen"] != null)
            {
                // Door Open
                if (door != null && door.SecuredDoorOpen && door.PassageDoorOpen)
                {
                    ConfigAlarm("7", "7", reader.AccessPointID, action, downloader);
                }
                else if (door != null && door.SecuredDoorOpen)
                {
                    ConfigAlarm("7", "1", reader.AccessPointID, action, downloader);
                }
                else if (door != null && door.PassageDoorOpen)
                {
                    ConfigAlarm("7", "6", reader.AccessPointID, action, downloader);
                }
                else //Door Open not required
                {
                    ConfigAlarm("7", "0", reader.AccessPointID, action, downloader);
                }
            }

            if (changedEventArgs == null || changedEventArgs["ReaderDirection"] != null
                || changedEventArgs["SecuredRxHeld"] != null || changedEventArgs["PassageRxHeld"] != null)
            {
                // Door Rx Held
                if (door != null && door.SecuredRxHeld && door.PassageRxHeld)
                {
                    ConfigAlarm("9", "7", reader.AccessPointID, action, downloader);
                }
                else if (door != null && door.SecuredRxHeld)
                {
                    ConfigAlarm("9", "1", reader.AccessPointID, action, downloader);
                }
                else if (door != null && door.PassageRxHeld)
                {
                    ConfigAlarm("9", "6", reader.AccessPointID, action, downloader);
                }
                else //Door Rx Held not required
                {
                    ConfigAlarm("9", "0", reader.AccessPointID, action, downloader);
                }
            }

            // Low battery is sent only on full downloads: "7" for battery readers, "0" otherwise.
            if (changedEventArgs == null)
            {
                // Low Battery
                var value = reader.IsBatteries ? "7" : "0";
                ConfigAlarm("8", value, reader.AccessPointID, action, downloader);
            }
        }

        private static void DownloadEventFilterConfiguration(DownloadRequiredAction action, IDownloader downloader,
            AssaAbloyReader reader, ObjectChangedEventArgs changedEventArgs)
        {
            // Only full downloads send the filters, and the list is fixed rather than taken from
            // the reader.
            if (changedEventArgs == null)
            {
                // filters
                var filters = new List<string> { "FF", "2B", "2E", "0A", "0B" };
                ConfigEventFilters(filters, reader.AccessPointID, action, downloader);
            }
        }

        private static void DownloadDefaultAccesspointMode(DownloadRequiredAction action, IDownloader downloader, AssaAbloyReader reader, ObjectChangedEventArgs changedEventArgs)
        {
            // Sends one access point mode item on a full download or when either PIN property was
            // named.
            if (changedEventArgs == null ||
                (changedEventArgs["PinRequiredWhenDefined"] != null || changedEventArgs["PinExemptScheduleID"] != null))
            {
                var accesspointModeType = reader.PinRequiredWhenDefined ? AccessPointModeType.ACCESSMODE_PRIMARYANDSECONDARY : AccessPointModeType.ACCESSMODE_PRIMARY;
                // This fixed ID is sent whenever no usable exempt schedule is found.
                var scheduleId = "ffffffff-ffff-ffff-ffff-ffffffffffff";
                // A PinExemptScheduleID of 0 means no exempt schedule is looked up.
                if (reader.PinExemptScheduleID != 0)
                {
                    var scheduleItem = ClientServerConnection.Instance.FindObject(typeof(ScheduleItem), reader.PinExemptScheduleID) as ScheduleItem;
                    // A missing object, a non-ScheduleItem or a template leaves the defaults in
                    // place. A usable schedule replaces the ID and forces ACCESSMODE_PRIMARY
                    // whatever PinRequiredWhenDefined says.
                    if (scheduleItem != null && !scheduleItem.Template)
                    {
                        scheduleId = Util.GetScheduleId(scheduleItem.GUID);
                        accesspointModeType = AccessPointModeType.ACCESSMODE_PRIMARY;
                    }
                }
                // The mode's id is derived from the reader's GUID, and the mode lists only this
                // reader's access point.
                var downloadItem = new AccessPointMode
                {
                    id = Util.GetId(reader.GUID),
                    accessPointModeType = accesspointModeType,
                    scheduleId = scheduleId,
                    accessPointIds = new[] { reader.AccessPointID }
                };

                var package = new DownloadPackage(action.DsrGuid)
                {
                    DsrName = action.Dsr.Name,
                    Items = new List<IDownloadItem>(),
                    PostDownloadItems = new List<IPostDownloadItem>()
                };


                var item = new AADownloadItem()
                {
                    Operation = OperationType.Modify,
                    AccessControlItem = downloadItem,
                };

                package.Items.Add(item);
                downloader.QueueDownloadItem(package,action.DownloadOption);
            }
        }

        #endregion

        #region Util Methods

        /// <summary>
        /// Reads the counter (0 if absent), increments it and stores it, so the first call for an
        /// ID returns 1. Null IDs share the empty-string counter.
        /// </summary>
        private static int NextStatusVersion(string accessPointId)
        {
            lock (_statusVersions)
            {
                int version;
                _statusVersions.TryGetValue(accessPointId ?? string.Empty, out version);
                version++;
                _statusVersions[accessPointId ?? string.Empty] = version;
                return version;
            }
        }

        /// <summary>
        /// False when the ID has no entry or the counter has moved past the given version.
        /// </summary>
        private static bool IsCurrentStatusVersion(string accessPointId, int version)
        {
            lock (_statusVersions)
            {
                int current;
                return _statusVersions.TryGetValue(accessPointId ?? string.Empty, out current) && current == version;
            }
        }

        /// <summary>
        /// Builds
        /// &lt;Configuration&gt;&lt;configitem&gt;&lt;paramname&gt;N&lt;/paramname&gt;&lt;paramvalue
        /// paramtype="T"&gt;V&lt;/paramvalue&gt;&lt;/configitem&gt;&lt;/Configuration&gt; and
        /// queues it as a SETCONFIGPARAM command in a package of its own, one package per
        /// parameter.
        /// </summary>
        private static void ConfigHW(string paramNameText, string paramValueText, string paramValueAttribute, string accessPointID, DownloadRequiredAction action, IDownloader downloader)
        {
            var item = new DeviceSpecificCommandEntity()
            {
                id = accessPointID
            };

            // create configuration xml document
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Configuration"));
            var documentElement = doc.DocumentElement;

            // The root was appended just above, so DocumentElement is that root. If the check
            // fails, nothing is queued.
            if (documentElement == null)
            {
                return;
            }

            XmlElement paramName = doc.CreateElement("paramname");
            XmlText paramNameElement = doc.CreateTextNode(paramNameText);
            paramName.AppendChild(paramNameElement);

            XmlElement paramValue = doc.CreateElement("", "paramvalue", "");
            paramValue.SetAttribute("paramtype", "", paramValueAttribute);

            XmlText paramValueElement = doc.CreateTextNode(paramValueText);
            paramValue.AppendChild(paramValueElement);

            XmlElement configItem = doc.CreateElement("configitem");
            configItem.AppendChild(paramName);
            configItem.AppendChild(paramValue);

            documentElement.AppendChild(configItem);

            // The payload is the root element, not the XmlDocument.
            var command = new DeviceSpecificCommandType()
            {
                commandName = "SETCONFIGPARAM",
                commandPayload = documentElement
            };

            item.DeviceSpecificCommand = command;

            var writteItem = new AADownloadItem()
            {
                Operation = OperationType.DeviceSpecificCommand,
                AccessControlItem = item,
            };

            var package = new DownloadPackage(action.DsrGuid)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>
                {
                    writteItem
                }
            };

            downloader.QueueDownloadItem(package,action.DownloadOption);
        }

        /// <summary>
        /// Queues the access point's endpoint parameters, keeping the key string as given.
        /// </summary>
        private static void ConfigAccessPointEncryptionKey(string aesEncryptionKey, string accessPointId, DownloadRequiredAction action, IDownloader downloader)
        {
            var privateKey = new EndpointParam
            {
                sharedSecretKeyHexString = aesEncryptionKey
            };

            // A null, empty or whitespace key switches to CLEARTEXT with lifespan 0. Any other key
            // uses AES_CTR_R_3 with lifespan 84000.
            if (string.IsNullOrWhiteSpace(aesEncryptionKey))
            {
                privateKey.cryptoAlgorithm = CryptoAlgorithm.CLEARTEXT;
                privateKey.keyLifespan = 0;
            }
            else
            {
                privateKey.cryptoAlgorithm = CryptoAlgorithm.AES_CTR_R_3;
                privateKey.keyLifespan = 84000;
            }

            var endpointKeyEntity = new AccessPointEncryptionKeyEntity
            {
                id = accessPointId,
                EndpointParam = privateKey
            };


            var writteItem = new AADownloadItem()
            {
                Operation = OperationType.SetAccessPointEndPointParams,
                ManagementItem = endpointKeyEntity,
            };

            var package = new DownloadPackage(action.DsrGuid)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>
                {
                    writteItem
                }
            };

            downloader.QueueDownloadItem(package,action.DownloadOption);
        }

        /// <summary>
        /// Builds
        /// &lt;AlarmConfig&gt;&lt;alarm&gt;&lt;alarmid&gt;id&lt;/alarmid&gt;&lt;alarmmode&gt;mode&lt;/alarmmode&gt;&lt;/alarm&gt;&lt;/AlarmConfig&gt;
        /// and queues it as an ALARMCONFIG command, one package per alarm.
        /// </summary>
        private static void ConfigAlarm(string paramNameText, string paramValueText, string accessPointID, DownloadRequiredAction action, IDownloader downloader)
        {
            var item = new DeviceSpecificCommandEntity()
            {
                id = accessPointID
            };

            // create configuration xml document
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("AlarmConfig"));
            var documentElement = doc.DocumentElement;

            if (documentElement == null)
            {
                return;
            }

            XmlElement paramName = doc.CreateElement("alarmid");
            XmlText paramNameElement = doc.CreateTextNode(paramNameText);
            paramName.AppendChild(paramNameElement);

            XmlElement paramValue = doc.CreateElement("alarmmode");
            XmlText paramValueElement = doc.CreateTextNode(paramValueText);
            paramValue.AppendChild(paramValueElement);

            XmlElement configItem = doc.CreateElement("alarm");
            configItem.AppendChild(paramName);
            configItem.AppendChild(paramValue);

            documentElement.AppendChild(configItem);

            var command = new DeviceSpecificCommandType()
            {
                commandName = "ALARMCONFIG",
                commandPayload = documentElement
            };

            item.DeviceSpecificCommand = command;

            var writteItem = new AADownloadItem()
            {
                Operation = OperationType.DeviceSpecificCommand,
                AccessControlItem = item,
            };

            var package = new DownloadPackage(action.DsrGuid)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>
                {
                    writteItem
                }
            };

            downloader.QueueDownloadItem(package,action.DownloadOption);
        }

        /// <summary>
        /// Builds &lt;FiltersSetting&gt;&lt;target&gt;0&lt;/target&gt;&lt;filters&gt; with one
        /// &lt;filter&gt; per entry, and queues it as a FILTERS command. An empty sequence still
        /// sends an empty &lt;filters&gt; element.
        /// </summary>
        private static void ConfigEventFilters(IEnumerable<string> filters, string accessPointID,
            DownloadRequiredAction action, IDownloader downloader)
        {
            var item = new DeviceSpecificCommandEntity()
            {
                id = accessPointID
            };

            // create configuration xml document
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("FiltersSetting"));
            var documentElement = doc.DocumentElement;

            if (documentElement == null)
            {
                return;
            }

            var targetElement = doc.CreateElement("target");
            var targetElementText = doc.CreateTextNode("0"); // device
            targetElement.AppendChild(targetElementText);

            var filtersElement = doc.CreateElement("filters");

            // The sequence is enumerated once, and entries keep their order in the XML.
            foreach (var filter in filters)
            {
                var filterElement = doc.CreateElement("filter");
                var filterElementText = doc.CreateTextNode(filter);
                filterElement.AppendChild(filterElementText);

                filtersElement.AppendChild(filterElement);
            }

            documentElement.AppendChild(targetElement);
            documentElement.AppendChild(filtersElement);

            var command = new DeviceSpecificCommandType()
            {
                commandName = "FILTERS",
                commandPayload = documentElement
            };

            item.DeviceSpecificCommand = command;

            var writteItem = new AADownloadItem()
            {
                Operation = OperationType.DeviceSpecificCommand,
                AccessControlItem = item,
            };

            var package = new DownloadPackage(action.DsrGuid)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>
                {
                    writteItem
                }
            };

            downloader.QueueDownloadItem(package,action.DownloadOption);
        }

        /// <summary>
        /// Packs a time of day into hours in the high byte and minutes in the low byte. Example:
        /// "14:30" gives 14 &lt;&lt; 8 = 3584, OR 30 = 3614. The largest value, 23:59, gives 5947,
        /// which fits U16. Null or empty returns 0.
        /// </summary>
        private static long ConvertContactTimes(string time)
        {
            long convertedTime = 0;

            if (string.IsNullOrEmpty(time))
            {
                return convertedTime;
            }

            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot parse, and that exception leaves the scheduler section. Reformatting
            // to 24-hour "HH:mm" fixes the hour at offset 0 and the minutes at offset 3 (for
            // example "2:05 PM" becomes "14:05"), and the date part is dropped.
            var x = Convert.ToDateTime(time).ToString("HH:mm");
            var hours = Convert.ToInt32(x.Substring(0, 2));
            var min = Convert.ToInt32(x.Substring(3, 2));

            convertedTime = (hours << 8) | min;

            return convertedTime;
        }

        #endregion
    }
}
