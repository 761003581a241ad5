/*
 * Wraps the core time zone record with user-interface, tooltip and range-validation attributes,
 * and provides static helpers that resolve a time zone ID to its name or its current UTC offset in
 * hours. The helpers share one process-wide collection of all time zones. LoadTimeZoneCache loads
 * it on first use, ObjectDelta refreshes it whenever the server reports a time zone being created,
 * changed or deleted, and it is disposed on application exit. Lookups read the cached DataTable
 * under a shared lock and fall back to fetching a single object from the server when an ID is not
 * cached, while IDs of zero or less can be mapped to the host server's zone.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    [ClassDescription(typeof(TimeZone), "TimeZoneDescription")]
    [Guid("e6a7a2c4-a529-4bcd-b436-655ecaa239ca")]
    [UserSelectable(UserSelectableParams.False)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class TimeZone : CoreTimeZone, ITimeZone
    {
        private static object _lock = new object(); // To synchronize the access on _TimeZoneCache
        /// <summary>
        /// Null until the first successful LoadTimeZoneCache and again after DisposeTimeZoneCache;
        /// every static lookup checks for null before using it.
        /// </summary>
        private static IDataServiceCollection _TimeZoneCache = null;
        /// <summary>
        /// Starts at 0, since new int() is zero, and is set to the index of the Name column once
        /// the cache loads, so row reads by index avoid a column-name search on each call.
        /// </summary>
        private static int _TimeZoneCacheNameColumn = new int();

        /// <summary>
        /// Only a getter is overridden, so this adds attributes to ObjectID without offering a
        /// setter through this override.
        /// </summary>
        [ToolTipText(typeof(TimeZone), "TimeZoneObjectIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public override int ObjectID
        {
            get { return base.ObjectID; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneNameToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public override string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.CheckBoxSelectable)]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public override bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// The range 1 to Int32.MaxValue rejects zero and negative user IDs; the partition ID below
        /// uses the same bound.
        /// </summary>
        [ToolTipText(typeof(TimeZone), "TimeZoneLastModifiedByIDToolTipText")]
        [NoAuditDetail()]
        [Configurable()]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public override int LastModifiedByID
        {
            get { return base.LastModifiedByID; }
            set { base.LastModifiedByID = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneLastModifiedTimeToolTipText")]
        [NoAuditDetail()]
        [Configurable()]
        [DynamicView(typeof(TimeZone), DynamicViewColumnType.Date, DateTimeKind = DateTimeKind.Local)]
        public override DateTime LastModifiedTime
        {
            get { return base.LastModifiedTime; }
            set { base.LastModifiedTime = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZonePartitionIDToolTipText")]
        [Configurable()]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public override int PartitionID
        {
            get { return base.PartitionID; }
            set { base.PartitionID = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneGUIDToolTipText")]
        public override Guid GUID
        {
            get { return base.GUID; }
            set { base.GUID = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneProtectedToolTipText")]
        public override bool Protected
        {
            get { return base.Protected; }
            set { base.Protected = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneStandardNameToolTipText")]
        [UserSelectable(UserSelectableParams.TextBoxSelectable)]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public override string StandardName
        {
            get { return base.StandardName; }
            set { base.StandardName = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneDaylightNameToolTipText")]
        [UserSelectable(UserSelectableParams.TextBoxSelectable)]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public override string DaylightName
        {
            get { return base.DaylightName; }
            set { base.DaylightName = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneBiasToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public override int Bias
        {
            get { return base.Bias; }
            set { base.Bias = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneDaylightBiasToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public override int DaylightBias
        {
            get { return base.DaylightBias; }
            set { base.DaylightBias = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneStandardBiasToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public override int StandardBias
        {
            get { return base.StandardBias; }
            set { base.StandardBias = value; }
        }

        /// <summary>
        /// The range attributes on the daylight transition fields allow zero-based months 0 to 11,
        /// days of week 0 to 6, day values 0 to 30, hours 0 to 23 and minutes or seconds 0 to 59,
        /// while the getters and setters just forward to the base.
        /// </summary>
        [ToolTipText(typeof(TimeZone), "TimeZoneDaylightStartMonthToolTipText")]
        [ControlIntegerRangeValidation(0, 11)]
        public override short DaylightStartMonth
        {
            get { return base.DaylightStartMonth; }
            set { base.DaylightStartMonth = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneDaylightStartDayOfWeekToolTipText")]
        [ControlIntegerRangeValidation(0, 6)]
        public override short DaylightStartDayOfWeek
        {
            get { return base.DaylightStartDayOfWeek; }
            set { base.DaylightStartDayOfWeek = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneDaylightStartDayToolTipText")]
        [ControlIntegerRangeValidation(0, 30)]
        public override short DaylightStartDay
        {
            get { return base.DaylightStartDay; }
            set { base.DaylightStartDay = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneDaylightStartHourToolTipText")]
        [ControlIntegerRangeValidation(0, 23)]
        public override short DaylightStartHour
        {
            get { return base.DaylightStartHour; }
            set { base.DaylightStartHour = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneDaylightStartMinuteToolTipText")]
        [ControlIntegerRangeValidation(0, 59)]
        public override short DaylightStartMinute
        {
            get { return base.DaylightStartMinute; }
            set { base.DaylightStartMinute = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneDaylightStartSecondToolTipText")]
        [ControlIntegerRangeValidation(0, 59)]
        public override short DaylightStartSecond
        {
            get { return base.DaylightStartSecond; }
            set { base.DaylightStartSecond = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneStandardStartMonthToolTipText")]
        [ControlIntegerRangeValidation(0, 11)]
        public override short StandardStartMonth
        {
            get
            {
                object retVal = base.StandardStartMonth;

                if (retVal == null)
                {
                    return Int16.MinValue;
                }
                else
                {
                    return (short)retVal;
                }
            }
            set
            {
                base.StandardStartMonth = value;
            }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneStandardStartDayOfWeekToolTipText")]
        [ControlIntegerRangeValidation(0, 6)]
        public override short StandardStartDayOfWeek
        {
            get { return base.StandardStartDayOfWeek; }
            set { base.StandardStartDayOfWeek = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneStandardStartDayToolTipText")]
        [ControlIntegerRangeValidation(0, 30)]
        public override short StandardStartDay
        {
            get { return base.StandardStartDay; }
            set { base.StandardStartDay = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneStandardStartHourToolTipText")]
        [ControlIntegerRangeValidation(0, 23)]
        public override short StandardStartHour
        {
            get { return base.StandardStartHour; }
            set { base.StandardStartHour = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneStandardStartMinuteToolTipText")]
        [ControlIntegerRangeValidation(Int16.MinValue, Int16.MaxValue)]
        public override short StandardStartMinute
        {
            get { return base.StandardStartMinute; }
            set { base.StandardStartMinute = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneStandardStartSecondToolTipText")]
        [ControlIntegerRangeValidation(0, 59)]
        public override short StandardStartSecond
        {
            get { return base.StandardStartSecond; }
            set { base.StandardStartSecond = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneRegistryIndexToolTipText")]
        [ControlIntegerRangeValidation(-2148532224, 2148532224)]
        public override long RegistryIndex
        {
            get { return base.RegistryIndex; }
            set { base.RegistryIndex = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneDefaultRecordToolTipText")]
        public override bool DefaultRecord
        {
            get { return base.DefaultRecord; }
            set { base.DefaultRecord = value; }
        }

        [ToolTipText(typeof(TimeZone), "TimeZoneTemplateToolTipText")]
        public override bool Template
        {
            get { return base.Template; }
            set { base.Template = value; }
        }

        /// <summary>
        /// A text description of the TimeZone rule.
        /// </summary>
        [ToolTipText(typeof(TimeZone), "TimeZoneDescriptionToolTipText")]
        public override string Description
        {
            get { return base.Description; }
        }

        /// <summary>
        /// Reads TimeZoneID from the application server object held by the client singleton; the
        /// cast through object to ApplicationServer throws if that instance is of another type.
        /// </summary>
        public static Int32 GetHostTimeZone()
        {
            return ((ApplicationServer)(object)(TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer)).TimeZoneID;
        }

        public static Int32 ConvertNulltoHostTimeZone(Int32 timezoneID)
        {
            // Zero and negative IDs are replaced by the host's zone, e.g. 0 or -1 becomes the host
            // zone ID while 7 is returned unchanged.
            if (timezoneID <= 0)
                timezoneID = GetHostTimeZone();

            return timezoneID;
        }

        /// <summary>
        /// These explicit interface implementations forward to CoreTimeZone, so callers holding an
        /// ITimeZone reach the base conversion logic.
        /// </summary>
        DateTime ITimeZone.Localize(DateTime dateTime)
        {
            return base.Localize(dateTime);
        }

        DateTime ITimeZone.ToUniversalTime(DateTime dateTime)
        {
            return base.ToUniversalTime(dateTime);
        }

        /// <summary>
        /// Setting the field back to null after Dispose lets the next lookup reload the collection
        /// through LoadTimeZoneCache.
        /// </summary>
        public static void DisposeTimeZoneCache()
        {
            if (_TimeZoneCache != null)
            {
                _TimeZoneCache.Dispose();
                _TimeZoneCache = null;
            }
        }

        /// <summary>
        /// Subscribed in LoadTimeZoneCache once a cache has been loaded, so the shared collection
        /// is released when the Windows Forms application exits.
        /// </summary>
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            DisposeTimeZoneCache();
        }

        /// <summary>
        /// Handler for registration of updates to cache.
        /// </summary>
        private static void ObjectDelta(object sender, EventArgs e)
        {
            try
            {
                // Clearing and replacing happen inside _lock, so GetTimeZoneName and
                // GetTimeZoneOffsetfromUTC, which also take it, wait until the new collection is
                // in place. Any create, change or delete reloads the whole collection rather than
                // patching one row.
                lock (_lock)
                {
                    if (_TimeZoneCache != null)
                    {
                        _TimeZoneCache.Clear();
                    }

                    // Get a collection of TimeZone objects.
                    _TimeZoneCache = ClientServerConnection.Instance.FindCollection(typeof(TimeZone), null, null) as IDataServiceCollection;
                }
            }
            catch (DataServiceException ex)
            {
                // A failed reload is only traced and not rethrown, so the callback returns
                // normally.
                Trace.WriteLine(ex.Message);
            }
        }

        private static void LoadTimeZoneCache()
        {
            // Returns at once when a cache exists, so the load, the exit hook and the callback
            // registrations happen on a successful load; if FindCollection yields null, nothing is
            // registered and the next lookup tries again.
            if (_TimeZoneCache != null)
            {
                return;
            }

            // Note: this must NOT be locked, as it will deadlock.
            _TimeZoneCache = ClientServerConnection.Instance.FindCollection(typeof(TimeZone), null, null) as IDataServiceCollection;

            if (_TimeZoneCache != null)
            {
                System.Windows.Forms.Application.ApplicationExit += Application_ApplicationExit;

                // The three registrations subscribe to created, changed and deleted notifications
                // for CoreTimeZone by its full type name, all routed to ObjectDelta.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                    new string[] { typeof(CoreTimeZone).FullName },
                    ObjectDelta);

                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                    new string[] { typeof(CoreTimeZone).FullName },
                    ObjectDelta);

                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                    new string[] { typeof(CoreTimeZone).FullName },
                    ObjectDelta);

                // Caching the Name column index lets GetTimeZoneName read rows by position.
                _TimeZoneCacheNameColumn = _TimeZoneCache.DataTable.Columns.IndexOf("Name");
            }
        }

        /// <summary>
        /// Returns String.Empty if no cache could be loaded, and the cached name when the ID is in
        /// the table. Otherwise it returns the name fetched from the server, or null when that
        /// fetch finds nothing or throws a DataServiceException.
        /// </summary>
        public static string GetTimeZoneName(int TimeZoneID)
        {
            string retVal = String.Empty;

            LoadTimeZoneCache();

            lock (_lock)
            {
                if (_TimeZoneCache != null)
                {
                    // Rows.Find searches by the DataTable's primary key, so this relies on the
                    // collection's table being keyed by the time zone ID.
                    DataRow row = _TimeZoneCache.DataTable.Rows.Find(TimeZoneID);

                    if (row != null)
                    {
                        retVal = (string)row[_TimeZoneCacheNameColumn];
                    }
                    else
                    {
                        ITimeZone timeZone = null;
                        retVal = null;

                        try
                        {
                            // The server fetch happens while _lock is held, so other lookups wait
                            // for it; a DataServiceException is swallowed and leaves the result
                            // null.
                            timeZone = ClientServerConnection.Instance.FindObject(typeof(TimeZone), TimeZoneID, false) as ITimeZone;

                            if (timeZone != null)
                            {
                                retVal = timeZone.Name;
                            }
                        }
                        catch (DataServiceException)
                        {
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the whole-hour UTC offset in effect now, or 0 when no cache could be loaded. It
        /// returns -12 when the zone's StandardName is not a recognised system time zone ID or the
        /// conversion throws.
        /// </summary>
        public static int GetTimeZoneOffsetfromUTC(int TimeZoneID)
        {
            int retval = 0;

            LoadTimeZoneCache();

            lock (_lock)
            {
                if (_TimeZoneCache != null)
                {
                    DataRow row = _TimeZoneCache.DataTable.Rows.Find(TimeZoneID);

                    if (row != null)
                    {
                        try
                        {
                            // The record's StandardName is used as a system time zone ID;
                            // GetUtcOffset(DateTime.Now) includes any daylight saving in effect,
                            // and Hours drops the minutes, so +05:30 gives 5 and -03:30 gives -3.
                            TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById((string)row["StandardName"]);
                            retval = timeZone.GetUtcOffset(DateTime.Now).Hours;
                        }
                        catch (Exception e)
                        {
                            // Any failure here, including an unknown system zone ID, is traced and
                            // reported as -12.
                            Trace.WriteLine(e.Message);
                            Trace.WriteLine(e.Source);
                            Trace.WriteLine(e.StackTrace);
                            retval = -12;
                        }
                    }
                    else
                    {
                        try
                        {
                            // An ID missing from the cache is fetched from the server and handled
                            // as in the cached branch; a DataServiceException is traced and leaves
                            // the result at 0.
                            ITimeZone timeZone = ClientServerConnection.Instance.FindObject(typeof(TimeZone), TimeZoneID, false) as ITimeZone;

                            if (timeZone != null)
                            {
                                try
                                {
                                    TimeZoneInfo timeZone1 = TimeZoneInfo.FindSystemTimeZoneById(((TimeZone)timeZone).StandardName);
                                    retval = timeZone1.GetUtcOffset(DateTime.Now).Hours;
                                }
                                catch (Exception e)
                                {
                                    Trace.WriteLine(e.Message);
                                    Trace.WriteLine(e.Source);
                                    Trace.WriteLine(e.StackTrace);
                                    retval = -12;
                                }
                            }
                        }
                        catch (DataServiceException e)
                        {
                            Trace.WriteLine(e.Message);
                            Trace.WriteLine(e.Source);
                            Trace.WriteLine(e.StackTrace);
                        }

                        // A zero result is replaced by the host zone's offset, whether it comes
                        // from a missing zone, a swallowed fetch error or a zone whose current
                        // offset is under one whole hour. This fallback applies only to IDs not
                        // found in the cache.
                        if (retval == 0)
                        {
                            // Recurses with the host zone's ID unless that is the ID already being
                            // looked up, so the recursion stops after one level; the nested call
                            // re-enters _lock, which is allowed on the same thread.
                            int hostTimeZoneID = GetHostTimeZone();
                            if (hostTimeZoneID != TimeZoneID)
                            {
                                retval = GetTimeZoneOffsetfromUTC(hostTimeZoneID);
                            }
                        }
                    }
                }
            }

            return retval;
        }
    }
}
