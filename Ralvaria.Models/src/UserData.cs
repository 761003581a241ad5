/*
 * Maps one row of the users table, joined with user_occupancy, into a serializable user record,
 * and formats a user's name and occupancy times. A DataRow constructor runs Fill for the user
 * columns, which ends by rebuilding lUsersUDFs from each column whose name starts with "udf_". It
 * then optionally runs FillAdditional for badge_no and company_name, and finally hands the same
 * row to the nested UserLastZoneData. The read-only zone properties and the local-time helpers all
 * read through that nested user_occupancy object, which every constructor creates before any
 * filling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Models
{
	/// <summary>
	/// The LEFT JOIN keeps users who have no user_occupancy row; for them the occupancy columns
	/// arrive as database nulls, and UserLastZoneData.Fill has to cope with that.
	/// </summary>
	[
		ParentTable("users", "last_name ASC", "name"),
		JoinedTableAttribute(" LEFT JOIN user_occupancy on user_occupancy.id = users.id "),
		DataContractAttribute()
	]
	public class UserData : BaseData
	{
		[
			DataMemberAttribute(),
			MaxStringLengthAttribute(max_length = 255)
		]
		public string first_name;
		[
			DataMemberAttribute(),
			MaxStringLengthAttribute(max_length = 255)
		]
		public string last_name;
		[
			DataMemberAttribute(),
			MaxStringLengthAttribute(max_length = 255)
		]
		public string mi;
		[
			DataMemberAttribute(),
			MaxStringLengthAttribute(max_length = 55)
		]
		public string employee_no;
		[DataMemberAttribute()]
		public int company_id;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true),
			NotEmpty()
		]
		public int role_id;
		[DataMemberAttribute()]
		public string telephone;
		[DataMemberAttribute()]
		public string telephone_cell;
		[DataMemberAttribute()]
		public string address_zip;
		[DataMemberAttribute()]
		public string state;
		[DataMemberAttribute()]
		public string address_city;
		[DataMemberAttribute()]
		public string address_line_1;
		[DataMemberAttribute()]
		public string address_line_2;
		[DataMemberAttribute()]
		public string email;
		[DataMemberAttribute()]
		public string external_data_2;
		[DataMemberAttribute()]
		public DateTime? start_date;
		[DataMemberAttribute()]
		public DateTime? end_date;
		[DataMemberAttribute()]
		public bool active;
		[
			XmlIgnoreAttribute(),
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public Hashtable htCustomFields;
		/// <summary>
		/// Filled only by AddUDFs, with one entry per "udf_" column; only udf_id and value are set
		/// on each entry.
		/// </summary>
		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
        public List<UsersUDFsData> lUsersUDFs;
		[DataMemberAttribute()]
		public int watch_list_id;
        [DataMemberAttribute()]
		public bool is_visitor;
		[DataMemberAttribute()]
		public bool is_host;
		[DataMemberAttribute()]
		public int host_id;
		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public string host_name;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public int picture_id;
		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public string badge_no;
		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public string company_name;
		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public UserLastZoneData user_occupancy;
		[DataMemberAttribute()]
		public DateTime? last_form_field_response;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public string guid;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public int updated_by;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public int created_by;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true),
			NotDuplicate()
		]
		public string login;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public string salt;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public string crypted_password;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public int client_settings_id;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public bool alerts_on_rfid;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public bool alerts_on_muster;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public bool alerts_on_data_manager;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public bool alerts_on_panic;

		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public bool update_password;
		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public string new_password;

        #region UserLastZoneData
        /// <summary>
        /// Like the other properties in this region, this dereferences user_occupancy without a
        /// null check, so it throws if that field has been set to null; every constructor assigns
        /// it.
        /// </summary>
        public int current_zone_id 
	    {
            get { return user_occupancy.current_zone_id; }
	    }

		public DateTime? current_zone_timestamp
		{
			get { return user_occupancy.current_zone_timestamp; }
		}

		public int last_seen_reader_id
        {
			get { return user_occupancy.last_seen_reader_id; }
		}

		public DateTime? last_seen_timestamp
        {
			get { return user_occupancy.last_seen_timestamp; }
		}

		public string last_seen_reader_name
		{
			get { return user_occupancy.last_seen_reader_name; }
		}

		public string current_zone
		{
			get { return user_occupancy.current_zone; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// All three constructors create the hashtable, the UDF list and the occupancy object
		/// first, so Fill, AddUDFs and the properties above can use them.
		/// </summary>
		public UserData()
		{
			htCustomFields = new Hashtable();
            lUsersUDFs = new List<UsersUDFsData>();
            user_occupancy = new UserLastZoneData();
		}

		public UserData(DataRow drAct)
			: base()
		{
			htCustomFields = new Hashtable();
            lUsersUDFs = new List<UsersUDFsData>();
            user_occupancy = new UserLastZoneData();

			// The user Fill runs before user_occupancy.Fill, and both read the same row. That row
			// must contain every column Fill indexes directly, or the DataRow indexer throws.
			this.Fill(drAct);
			user_occupancy.Fill(drAct);
		}

		public UserData(DataRow drAct, bool bFillAdditional)
			: base()
		{
			htCustomFields = new Hashtable();
            lUsersUDFs = new List<UsersUDFsData>();
			user_occupancy = new UserLastZoneData();

			this.Fill(drAct);
			// Pass true only for rows that also carry badge_no and company_name columns; without
			// the flag those two fields stay null.
			if (bFillAdditional)
			{
				FillAdditional(drAct);
			}
			user_occupancy.Fill(drAct);
		}
		#endregion

		#region Fill
		/// <summary>
		/// Fill the fields of this data object from the relevant fields in a data row.
		/// </summary>
		/// <param name="dr">Data Row containing required fields.</param>
		public override void Fill(DataRow dr)
		{
			base.Fill(dr);
			// The integer ids below pass -1 as the NullToInteger default, and the strings pass "".
			first_name = modSafeCasts.NullToString(dr["first_name"], "");
			last_name = modSafeCasts.NullToString(dr["last_name"], "");
			mi = modSafeCasts.NullToString(dr["mi"], "");
			employee_no = modSafeCasts.NullToString(dr["employee_no"], "");
			company_id = Conversions.ToInteger(modSafeCasts.NullToInteger(dr["company_id"], -1));
			role_id = Conversions.ToInteger(modSafeCasts.NullToInteger(dr["role_id"], -1));
			telephone = modSafeCasts.NullToString(dr["telephone"], "");
			telephone_cell = modSafeCasts.NullToString(dr["telephone_cell"], "");
			address_zip = modSafeCasts.NullToString(dr["address_zip"], "");
			state = modSafeCasts.NullToString(dr["state"], "");
			address_city = modSafeCasts.NullToString(dr["address_city"], "");
			address_line_1 = modSafeCasts.NullToString(dr["address_line_1"], "");
			address_line_2 = modSafeCasts.NullToString(dr["address_line_2"], "");
			email = modSafeCasts.NullToString(dr["email"], "");
			external_data_2 = modSafeCasts.NullToString(dr["external_data_2"], "");
			// active is given true as its default, unlike the flags read through NullToBoolean,
			// which name no default.
			active = Conversions.ToBoolean(modSafeCasts.NullToBool(dr["active"], true));
            start_date = modSafeCasts.NullableToDate(dr["start_date"]);
			end_date = modSafeCasts.NullableToDate(dr["end_date"]);
			last_form_field_response = modSafeCasts.NullableToDate(dr["last_form_field_response"]);
			is_visitor = Conversions.ToBoolean(modSafeCasts.NullToBoolean(dr["is_visitor"]));
			is_host = Conversions.ToBoolean(modSafeCasts.NullToBoolean(dr["is_host"]));
			host_id = Conversions.ToInteger(modSafeCasts.NullToInteger(dr["host_id"], -1));
			picture_id = Conversions.ToInteger(modSafeCasts.NullToInteger(dr["picture_id"], -1));
			updated_by = Conversions.ToInteger(modSafeCasts.NullToInteger(dr["updated_by"], -1));
			created_by = Conversions.ToInteger(modSafeCasts.NullToInteger(dr["created_by"], -1));
			login = modSafeCasts.NullToString(dr["login"], "");
			client_settings_id = Conversions.ToInteger(modSafeCasts.NullToInteger(dr["client_settings_id"], -1));
			alerts_on_rfid = Conversions.ToBoolean(modSafeCasts.NullToBoolean(dr["alerts_on_rfid"]));
			alerts_on_muster = Conversions.ToBoolean(modSafeCasts.NullToBoolean(dr["alerts_on_muster"]));
			alerts_on_data_manager = Conversions.ToBoolean(modSafeCasts.NullToBoolean(dr["alerts_on_data_manager"]));
			alerts_on_panic = Conversions.ToBoolean(modSafeCasts.NullToBoolean(dr["alerts_on_panic"]));

            // Runs last, so the UDF list reflects this row's udf_ columns after every Fill.
            AddUDFs(dr);
		}

		public void AddUDFs(DataRow dr)
		{
            // Clearing first keeps repeated Fill calls from piling up duplicate entries.
            lUsersUDFs.Clear();

			foreach (DataColumn dc in dr.Table.Columns)
            {
                string sColumn = dc.ColumnName;
				if (sColumn.StartsWith("udf_"))
				{
                    UsersUDFsData data = new UsersUDFsData();
                    // The column suffix becomes the id: "udf_12" gives udf_id 12. Replace removes
                    // every "udf_" in the name, and Conversions.ToInteger throws if what is left
                    // is not numeric.
                    data.udf_id = Conversions.ToInteger(sColumn.Replace("udf_", ""));
                    data.value = modSafeCasts.NullToString(dr[sColumn], "");

                    lUsersUDFs.Add(data);
				}
			}
        }

        #region UserLastZoneData
		/// <summary>
		/// Unlike the properties above, this returns "" when user_occupancy or its timestamp is
		/// null. ToLocalTime treats a value of Unspecified kind as UTC before formatting with
		/// sFormat.
		/// </summary>
		public string GetCurrentZoneTimestampAsLocalTime(string sFormat)
		{
			string time = "";
			if (user_occupancy != null && user_occupancy.current_zone_timestamp != null)
			{
				time = ((DateTime)user_occupancy.current_zone_timestamp).ToLocalTime().ToString(sFormat);
			}

			return time;
		}

		public string GetLastSeenTimestampAsLocalTime(string sFormat)
		{
			string time = "";
			if (user_occupancy != null && user_occupancy.last_seen_timestamp != null)
			{
				time = ((DateTime)user_occupancy.last_seen_timestamp).ToLocalTime().ToString(sFormat);
			}

			return time;
		}
        #endregion

		private void FillAdditional(DataRow dr)
		{
			// Both columns are indexed without a presence check, so the row must have them.
			badge_no = modSafeCasts.NullToString(dr["badge_no"], "");
			company_name = modSafeCasts.NullToString(dr["company_name"], "");
        }
		#endregion

		#region Conversion Methods

		/// <summary>
		/// Method to get Full Name of User &lt;Last Name&gt;, &lt;First Name&gt; &lt;Middle Initial&gt;.
		/// </summary>
		/// <returns>Returns the full name of the user.</returns>
		public string full_name()
		{
			// Builds "Last, First" and adds " M." only when mi is non-empty. For example, last
			// "Doe", first "Jane", mi "Q" gives "Doe, Jane Q."; with mi empty the result is "Doe,
			// Jane".
			return Conversions.ToString(Operators.ConcatenateObject(modSafeCasts.NullToString(last_name, "") + ", " + modSafeCasts.NullToString(first_name, ""), Interaction.IIf(!string.IsNullOrEmpty(mi), " " + mi + ".", "")));
		}

		/// <summary>
		/// Anything that prints a UserData therefore shows the "Last, First M." form.
		/// </summary>
		public override string ToString()
		{
			return full_name();
		}

		#endregion

		public override string GetSingularName()
		{
			return "User";
		}

		public override string GetPluralName()
		{
			return "Users";
		}
	}

}
