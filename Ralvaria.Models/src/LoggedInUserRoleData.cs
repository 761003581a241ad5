using System;


using System.Linq;



using System.Data;

using System.Runtime.Serialization;


using Microsoft.VisualBasic;

using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Models
{
    /// <summary>
    /// Role record for the logged-in operator; the Can* methods combine the raw flags so that
    /// is_admin grants most rights without the individual flags being set.
    /// </summary>
    [DataContract()]
    [ParentTable("roles", "name DESC", "name")]
    public class LoggedInUserRoleData : BaseData
    {
        [DataMember()]
        public string user_id;

        [DataMember()]
        public string name;
        [DataMember()]
        public bool is_admin;
        [DataMember()]
        public bool can_add_records;
        [DataMember()]
        public bool can_delete_records;
        [DataMember()]
        public bool can_edit_records;
        [DataMember()]
        public bool can_view_records;
        [DataMember()]
        public int badge_layout_id;
        [DataMember()]
        public bool can_enter_exit_users;
        [DataMember()]
        public bool can_login;
        [DataMember()]
        public bool can_login_guard_app;
        [DataMember()]
        public bool can_set_badge_status;
        [DataMember()]
        public string activity_columns;
        [DataMember()]
        public string enabled_pages;
        [DataMember()]
        public int startup_page;
        [DataMember()]
        public bool layout_locked;
        [DataMember()]
        public string enabled_reports;
        [DataMember()]
        public bool can_print_badges;
        [DataMember()]
        public string enabled_bdfs;
        [DataMember()]
        public bool allow_update_badge;


        public LoggedInUserRoleData() : base()
        {
        }

        /// <summary>
        /// This constructor calls base.Fill directly and Fill calls it again, so the base columns
        /// are read twice per row; both calls need the same columns present.
        /// </summary>
        public LoggedInUserRoleData(DataRow drPermissions)
        {
            base.Fill(drPermissions);

            Fill(drPermissions);
        }

        /// <summary>
        /// Every column named here must exist in the row, because indexing a DataRow by a missing
        /// column name throws rather than returning null.
        /// </summary>
        public override void Fill(DataRow drPermissions)
        {
            base.Fill(drPermissions);

            name = modSafeCasts.NullToString(drPermissions["name"]);
            is_admin = modSafeCasts.NullToBoolean(drPermissions["is_admin"]);
            can_add_records = modSafeCasts.NullToBoolean(drPermissions["can_add_records"]);
            can_delete_records = modSafeCasts.NullToBoolean(drPermissions["can_delete_records"]);
            can_edit_records = modSafeCasts.NullToBoolean(drPermissions["can_edit_records"]);
            can_view_records = modSafeCasts.NullToBoolean(drPermissions["can_view_records"]);
            // -1 marks "no badge layout" when the column is null, so check for -1 rather than 0.
            badge_layout_id = modSafeCasts.NullToInteger(drPermissions["badge_layout_id"], -1);
            can_enter_exit_users = modSafeCasts.NullToBoolean(drPermissions["can_enter_exit_users"]);
            // The field is called can_login but it reads the can_login_handheld column; CanLogin()
            // uses can_login_guard_app, not this field.
            can_login = modSafeCasts.NullToBoolean(drPermissions["can_login_handheld"]);
            can_login_guard_app = modSafeCasts.NullToBoolean(drPermissions["can_login_guard_app"]);
            can_set_badge_status = modSafeCasts.NullToBoolean(drPermissions["can_set_badge_status"]);
            activity_columns = modSafeCasts.NullToString(drPermissions["activity_columns"]);
            enabled_pages = modSafeCasts.NullToString(drPermissions["enabled_pages"]);
            startup_page = modSafeCasts.NullToInteger(drPermissions["startup_page"], -1);
            layout_locked = modSafeCasts.NullToBoolean(drPermissions["layout_locked"]);
            // Semicolons become commas, so "a;b" is stored as "a,b"; any code that splits this
            // field must use commas.
            enabled_reports = modSafeCasts.NullToString(drPermissions["enabled_reports"]).Replace(";", ",");
            can_print_badges = modSafeCasts.NullToBoolean(drPermissions["can_print_badges"]);
            // The column is enabled_bdf, singular, while the field is enabled_bdfs.
            enabled_bdfs = modSafeCasts.NullToString(drPermissions["enabled_bdf"]);
            allow_update_badge = modSafeCasts.NullToBoolean(drPermissions["allow_update_badge"]);
            // The integer is turned back into a string, so a null user_id is stored as "-1"
            // instead of an empty string.
            user_id = Conversions.ToString(modSafeCasts.NullToInteger(drPermissions["user_id"], -1));
        }
        
        // PURPOSE: Returns the name for the Logged in User
        public string GetName()
        {
            return name;
        }

        public int UserID()
        {
            // This parses user_id back to an int; it throws if user_id was set to text that is not
            // a number instead of being filled from a row.
            return Conversions.ToInteger(user_id);
        }

        // PURPOSE: Returns booleen value if the Logged In User is an administrator
        public bool IsAdmin()
        {
            return is_admin;
        }

        // PURPOSE: Returns a boolean indicating if the logged in user has view permissions inside the application
        public bool CanView()
        {
            // Edit rights imply view rights, so a role with can_edit_records and no
            // can_view_records still passes.
            return this.is_admin || this.can_edit_records || this.can_view_records;
        }

        // PURPOSE: Returns a boolean if this role can login to the guard application
        public bool CanLogin()
        {
            return this.can_login_guard_app || this.is_admin;
        }

        // PURPOSE: Returns a boolean to indicate if this role can enter or exit users to or from the site
        public bool CanEnterExit()
        {
            return this.is_admin || this.can_enter_exit_users;
        }

        // PURPOSE: Returns a boolean to indicate if this role has edit permissions inside the application
        public bool CanEdit()
        {
            return this.is_admin || this.can_edit_records;
        }

        // PURPOSE: Returns a boolean to indicate if this role can set the badges status
        public bool CanSetBadgeStatus()
        {
            // Through CanEdit(), admins and editors can also set badge status.
            return this.can_set_badge_status || this.CanEdit();
        }

        // PURPOSE: Determines if the user can print badges
        public bool CanPrintBadges()
        {
            return this.can_print_badges || this.is_admin;
        }

        // PURPOSE: Renders the role of this object to string
        public override string ToString()
        {
            return name;
        }
        public override string GetSingularName()
        {
            return "Logged in User Role";
        }

        public override string GetPluralName()
        {
            return "Logged in User Roles";
        }
    }
}
