/*
 * Records where a user was last placed: the current zone with its name and time, and the last
 * reader that saw the user with its name and time. It is keyed by the user's id in id. It is built
 * from an activity, from explicit user, zone and time values, or from a data row. The row form
 * reads only the columns the row actually has, so the same joined row used for UserData can fill
 * it. The local-time helpers return "" when a timestamp is missing.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Models
{
	[
		ParentTable("user_occupancy", "current_zone_timestamp DESC", "name"),
		DataContractAttribute()
	]
	public class UserLastZoneData : BaseData
	{
		[DataMemberAttribute()]
		public int current_zone_id;
		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public string current_zone;
		[DataMemberAttribute()]
		public DateTime? current_zone_timestamp;
		[DataMemberAttribute()]
		public int last_seen_reader_id;
		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public string last_seen_reader_name;
		[DataMemberAttribute()]
		public DateTime? last_seen_timestamp;
		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public string external_data;
		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public bool ignore_occupancy_update;
		#region Constructors
		public UserLastZoneData()
		{
			last_seen_reader_name = "";
			ignore_occupancy_update = false;
		}

		/// <summary>
		/// id comes from the activity's user id, and the activity's ending zone becomes the current
		/// zone. Reader fields and the ignore flag are copied only from a BadgeActivityData; any
		/// other activity leaves last_seen_reader_id at 0, last_seen_timestamp null and
		/// last_seen_reader_name "".
		/// </summary>
		public UserLastZoneData(ActivityData act)
		{
			last_seen_reader_name = "";
			ignore_occupancy_update = false;

			id = act.user_id;
			current_zone_id = act.zone_end_id;
			current_zone = act.zone_end_name;
			current_zone_timestamp = act.timestamp;
			if (act is BadgeActivityData)
			{
				ignore_occupancy_update = (act as BadgeActivityData).ignore_occupancy_update;
			}

			if (act is BadgeActivityData)
			{
				last_seen_reader_id = act.reader_id;
				last_seen_timestamp = act.timestamp;
				last_seen_reader_name = act.reader_name;
			}
		}

		/// <summary>
		/// The last-seen fields keep 0, null and "", and current_zone stays null.
		/// </summary>
		public UserLastZoneData(int iUserID, int iZoneID, DateTime dtTimestamp)
		{
			last_seen_reader_name = "";
			ignore_occupancy_update = false;

			id = iUserID;
			current_zone_id = iZoneID;
			current_zone_timestamp = dtTimestamp;
		}

		public UserLastZoneData(DataRow dr)
			: base()
		{
			last_seen_reader_name = "";
			ignore_occupancy_update = false;

			Fill(dr);
		}
		#endregion

		/// <summary>
		/// Fill the fields of this data object from the relevant fields in a data row.
		/// </summary>
		/// <param name="dr">Data Row containing required fields.</param>
		public override void Fill(DataRow dr)
		{
			base.Fill(dr);

			// Each column is checked first, so a missing column leaves that field at its earlier
			// value instead of making the indexer throw.
			if (dr.Table.Columns.Contains("current_zone_id"))
				current_zone_id = modSafeCasts.NullToInteger(dr["current_zone_id"], -1);
			// The zone name comes from the current_zone_name column and passes the string "-1" as
			// its fallback.
			if (dr.Table.Columns.Contains("current_zone_name"))
				current_zone = modSafeCasts.NullToString(dr["current_zone_name"], Conversions.ToString(-1));
			if (dr.Table.Columns.Contains("current_zone_timestamp"))
				current_zone_timestamp = modSafeCasts.NullToDate(dr["current_zone_timestamp"]);
			if (dr.Table.Columns.Contains("last_seen_reader_id"))
				last_seen_reader_id = modSafeCasts.NullToInteger(dr["last_seen_reader_id"], -1);
			if (dr.Table.Columns.Contains("last_seen_timestamp"))
				last_seen_timestamp = modSafeCasts.NullToDate(dr["last_seen_timestamp"]);
			if (dr.Table.Columns.Contains("last_seen_reader_name"))
				last_seen_reader_name = modSafeCasts.NullToString(dr["last_seen_reader_name"], "");
		}

		#region Conversion Methods
		/// <summary>
		/// Returns "" when there is no timestamp; ToLocalTime treats an Unspecified kind as UTC.
		/// </summary>
		public string GetCurrentZoneTimestampAsLocalTime(string sFormat)
		{
			string time = "";
			if (current_zone_timestamp != null)
			{
				time = ((DateTime)current_zone_timestamp).ToLocalTime().ToString(sFormat);
			}

			return time;
		}

		public string GetLastSeenTimestampAsLocalTime(string sFormat)
		{
			string time = "";
			if (last_seen_timestamp != null)
			{
				time = ((DateTime)last_seen_timestamp).ToLocalTime().ToString(sFormat);
			}

			return time;
		}
		#endregion

		public override string GetSingularName()
		{
			return "User Last Zone";
		}

		public override string GetPluralName()
		{
			return "User Last Zones";
		}
	}

}
