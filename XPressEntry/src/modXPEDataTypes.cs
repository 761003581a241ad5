/*
 * Two enumerations with fixed integer values: connection states from not running to connected, and
 * settings pages grouped by prefix into general, client, server, data manager, reader profile and
 * alert sections.
 */
namespace XPressEntry;

[Microsoft.VisualBasic.CompilerServices.StandardModule]
public static class modXPEDataTypes
{
    public enum CONNECTION_STATUS
    {
        /// <summary>
        /// Zero is the default value of the enum, so an uninitialised status reads as NOT_RUNNING.
        /// </summary>
        NOT_RUNNING = 0,
        CERTIFICATE_CHECK_FAILED = 1,
        INVALID_LOGIN = 2,
        TOO_MANY_LOGIN_ATTEMPTS = 3,
        INTERNAL_SERVER_ERROR = 4,
        CONNECTION_TIMED_OUT = 5,
        OTHER_ERROR = 6,
        SERVICE_AVAILABLE = 7,
        CONNECTED = 8
    }

    public enum SETTINGS_PAGE
    {
        /// <summary>
        /// Numbering starts at one, so default(SETTINGS_PAGE) is zero and matches no named page.
        /// </summary>
        GENERAL = 1,
        GENERAL_ADD_EDIT_DISPLAY = 2,
        GENERAL_BADGES = 3,
        GENERAL_RFID = 4,
        GENERAL_USER_DEFINED_FIELDS = 5,
        GENERAL_MUSTER_SETTINGS = 6,
        GENERAL_QUESTIONNAIRES = 7,
        GENERAL_LOGGING = 8,
        CLIENT_SETTINGS = 9,
        GENERAL_WIEGAND_FORMAT = 10,
        SERVER = 11,
        SERVER_SERVICE_SETTINGS = 12,
        SERVER_DATABASE = 13,
        DATA_MANAGER = 14,
        READER_PROFILES = 15,
        READER_PROFILES_FUNCTIONALITY = 16,
        READER_PROFILES_READER_VALIDATIONS = 17,
        READER_PROFILES_PASSWORDS = 18,
        READER_PROFILES_BADGE_SETTINGS = 19,
        READER_PROFILES_CUSTOM_DISPLAY = 20,
        READER_PROFILES_VALIDATION_COLORS = 21,
        READER_PROFILES_QUESTIONNAIRE_FIELDS = 22,
        READER_PROFILES_VISITORS = 23,
        READER_PROFILES_DOORS = 24,
        READER_PROFILES_TREND_SETTINGS = 25,
        READER_PROFILES_MUSTERS = 26,
        ALERT_SETTINGS_GENERAL = 27,
        ALERT_SETTINGS_EMAIL = 28,
        ALERT_SETTINGS_TWILIO = 29
    }
}
