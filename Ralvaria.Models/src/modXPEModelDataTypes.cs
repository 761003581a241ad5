/*
 * Groups the enums the models share for activities, data types, sync, settings pages, send
 * results, alarms and reader card modes. Most members take implicit values in declaration order,
 * so inserting or reordering a member changes the number of every member after it, which matters
 * wherever these values are stored or compared as integers.
 */
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.IO.IsolatedStorage;
using static Ralvaria.Models.modXPEModelDataTypes;
namespace Ralvaria.Models
{
    public sealed class modXPEModelDataTypes
    {
        /// <summary>
        /// BADGE_ACTIVITY is 0, so a default ActivityType value means a badge activity.
        /// </summary>
        public enum ActivityType
        {
            BADGE_ACTIVITY,
            MUSTER_ACTIVITY,
            VERIFY_ACTIVITY,
            ALARM_ACTIVITY
        }
        /// <summary>
        /// Unknown is pinned at -1 so that the first real type, ActivityFormFieldData, is 0 and
        /// each later member counts up from there, e.g. VisitorData is 45 and RFIDReaderData 49.
        /// HolidayData and RFIDReaderData sit after ZoneData, out of alphabetical order, so no
        /// other member's number depends on them.
        /// </summary>
        public enum ApplicationDataTypes
        {
            Unknown = -1,
            ActivityFormFieldData,
            AlertData,
            BadgeActivityData,
            BadgeData,
            BadgeInvalidStatusesData,
            BadgeLayoutData,
            BadgePrinterData,
            BadgeTypeData,
            CompanyData,
            ClientSettingsData,
            DoorData,
            EventActivityData,
            EventData,
            EventsCompaniesData,
            EventsGroupsData,
            EventsUsersData,
            EventsZonesData,
            FingerprintData,
            FreedomMemoryData,
            GroupData,
            GroupHolidayData,
            GroupReaderData,
            GroupUserData,
            GroupZoneData,
            MusterActivityData,
            MusterData,
            MusterSiteData,
            MusterSitesReaderData,
            MusterSitesMonitoredZonesData,
            MusterSitesMusterToZonesData,
            PictureData,
            PreRegistrationData,
            ReaderData,
            ReaderProfileData,
            RoleData,
            TimezoneData,
            TimezoneIntervalData,
            TimezoneDateData,
            TimezonesUserData,
            UDFData,
            UserData,
            UserLastZoneData,
            UsersNTIDsData,
            UsersUDFsData,
            UserZoneData,
            VisitorData,
            WatchListData,
            ZoneData,
            HolidayData,
            RFIDReaderData
        }
        public enum SyncType
        {
            CUSTOM_SYNC,//Custom Sync Clients 
            PARTIAL_SYNC, //Partial Sync Clients
            OCCUPANCY_SYNC,
            FULL_SYNC,
            PULL_ACTIVITY_SYNC,
            PUSH_ACTIVITY_SYNC
        }
        /// <summary>
        /// Pages start at 1, so this type's default value 0 names no page; the last member ends up
        /// as 29.
        /// </summary>
        public enum SETTINGS_PAGE
        {
            GENERAL = 1,
            GENERAL_ADD_EDIT_DISPLAY,
            GENERAL_BADGES,
            GENERAL_RFID,
            GENERAL_USER_DEFINED_FIELDS,
            GENERAL_MUSTER_SETTINGS,
            GENERAL_QUESTIONNAIRES,
            GENERAL_LOGGING,
            CLIENT_SETTINGS,
            GENERAL_WIEGAND_FORMAT,
            SERVER,
            SERVER_SERVICE_SETTINGS,
            SERVER_DATABASE,
            DATA_MANAGER,
            READER_PROFILES,
            READER_PROFILES_FUNCTIONALITY,
            READER_PROFILES_READER_VALIDATIONS,
            READER_PROFILES_PASSWORDS,
            READER_PROFILES_BADGE_SETTINGS,
            READER_PROFILES_CUSTOM_DISPLAY,
            READER_PROFILES_VALIDATION_COLORS,
            READER_PROFILES_QUESTIONNAIRE_FIELDS,
            READER_PROFILES_VISITORS,
            READER_PROFILES_DOORS,
            READER_PROFILES_TREND_SETTINGS,
            READER_PROFILES_MUSTERS,
            ALERT_SETTINGS_GENERAL,
            ALERT_SETTINGS_EMAIL,
            ALERT_SETTINGS_TWILIO
        }
        /// <summary>
        /// Outcome of handing one activity to a data manager (AddActivity) or its server.
        /// </summary>
        public enum ACTIVITY_RESULT
        {
            /// <summary>
            /// eSendSucess is 0, the enum's default, so an ACTIVITY_RESULT that is never assigned
            /// reads as success.
            /// </summary>
            eSendSucess = 0,
            eComFailure,
            eError,
            eErrorLog,
            INVALID_RESULT,
            ACTIVITY_ERROR,
            ACTIVITY_COM_ERROR
        }
        public enum AlarmType
        {
            PANIC_ALARM
        }
        public enum AlarmSourceType
        {
            ALARM_SOURCE_READER,
            ALARM_SOURCE_USER
        }
        /// <summary>
        /// CARD_ONLY is 0, the default, so a reader mode left unset means card only.
        /// </summary>
        public enum READER_CARD_MODE
        {
            CARD_ONLY,
            CARD_AND_PIN
        }
    }
}
