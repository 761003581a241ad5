/*
 * Holds guard-client page identifiers and activity-grid display settings, and converts pages to
 * and from stored form. Pages become display titles, and a semicolon-separated string of page
 * numbers from settings becomes a list of enabled pages, with an empty string meaning all pages
 * are enabled.
 */
using System;

namespace XPressEntry
{
    using System.Collections.Generic;
    using System.Globalization;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    public sealed class modGuardSharedEnums
    {
        #region Client Enums
        /// <summary>
        /// Settings store these pages by their integer values, so renumbering a member changes
        /// which stored page it matches.
        /// </summary>
        public enum GUARD_PAGES
        {
            LOGIN = -1,
            VISITOR = 0,
            ALERTS = 1,
            ACTIVITY = 2,
            MUSTER = 3,
            OCCUPANCY = 4,
            EVENTS = 5,
            READER_STATUS = 6,
            SETTINGS = 7,
            MDIHOST = 8,
            ENROLL = 9,
            ISSUE_BADGE = 10,
            EDUCATION_ENROLL = 11,
            ADD_EDIT_INFO = 12,
            LIST_OCCUPANCY_CHANGES = 13,
            HEALTH_CHECK = 14,
            BLUVISION_ENROLL = 15
        }

        // Client Activity
        public static List<string> g_lstClientActivityColumnHiddenNames = new List<string> { "RowNum", "id", "reader_id", "door_id", "user_id", "badge_id", "zone_start_id", "zone_end_id",
            "paired_activity_id", "processed", "deleted_at", "created_at", "updated_at", "full_text", "auto_exit", "timestamp1", "external_id", "external_data", "destination", "occupancy" };
        /// <summary>
        /// Keys are raw activity column names; values are the header text shown for them.
        /// </summary>
        public static Dictionary<string, string> g_dicClientActivityColumnMappings = new Dictionary<string, string> { { "entry_granted", "Entry Granted" }, { "timestamp", "Timestamp" },
            { "access_granted", "Access Granted" }, { "name", "Name" }, { "company_name", "Company Name" }, { "zone_name", "Zone" }, { "zone_start", "Zone Start"}, { "door_name", "Door" },
            { "reader_name", "Reader" }, { "badge_no", "Badge No" }, { "user_name", "User Name" }, { "notes", "Notes" }, { "company", "Company" }, { "employee_no", "Employee No" } };

        public static string GetClientFormName(GUARD_PAGES gp)
        {
            string sFormName = "";
            TextInfo ti = CultureInfo.CurrentCulture.TextInfo;

            switch (gp)
            {
                // Title-casing would turn ADD_EDIT_INFO into "Add Edit Info", so the slash form is
                // set explicitly.
                case GUARD_PAGES.ADD_EDIT_INFO:
                    sFormName = "Add/Edit Info";
                    break;
                default:
                    // Example: READER_STATUS becomes "reader status" and then "Reader Status"; the
                    // casing rules follow the current culture.
                    sFormName = ti.ToTitleCase(gp.ToString().ToLower().Replace("_", " "));
                    break;
            }

            return sFormName;
        }

        public static List<GUARD_PAGES> GetEnabledListFromSettings(ref bool bAllEnabled, ref string sEnabledPages)
        {
            List<GUARD_PAGES> result = new List<GUARD_PAGES>();
            string[] values = sEnabledPages.Split(';');
            // Split always yields at least one element, so this branch really turns on whether
            // sEnabledPages is empty; an empty string sets bAllEnabled and returns an empty list.
            if (values.Length > 0 & !string.IsNullOrEmpty(sEnabledPages))
            {
                string[] pageEntries = values;
                foreach (string pageEntry in pageEntries)
                {
                    foreach (var p in Enum.GetValues(typeof(GUARD_PAGES)))
                    {
                        int i = (int)p;
                        // Binary comparison of the enum's integer text with the entry: "6" matches
                        // READER_STATUS, but " 6" or unknown text adds nothing, and a repeated
                        // entry adds its page twice.
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(i.ToString(), pageEntry, false) == 0)
                        {
                            result.Add((GUARD_PAGES)i);
                        }
                    }
                }
                bAllEnabled = false;
            }
            else
            {
                bAllEnabled = true;
            }
            return result;
        }

        #endregion
    }
}
