using System.Data;
using Ralvaria.Models;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
	/// <summary>
	/// Grants a user a zone under a timezone; an empty sort string means no order is set.
	/// </summary>
	[
		ParentTable("users_zones", "", "name"),
		DataContractAttribute()
	]
	public class UserZoneData : BaseData
	{
		[DataMemberAttribute()]
		public int user_id;
		[DataMemberAttribute()]
		public int zone_id;
		[DataMemberAttribute()]
		public int timezone_id;

		#region Constructors
		public UserZoneData()
		{
		}
		
		public UserZoneData(DataRow dr) : base()
		{
			Fill(dr);
		}
		#endregion

		/// <summary>
		/// Fill the fields of this data object from the relevant fields in a data row.
		/// </summary>
		/// <param name="dr">Data Row containing required fields.</param>
		public override void Fill(DataRow dr)
		{
			// All three columns must be present; a null in any of them becomes -1.
			base.Fill(dr);
			user_id = modSafeCasts.NullToInteger(dr["user_id"], -1);
			zone_id = modSafeCasts.NullToInteger(dr["zone_id"], -1);
			timezone_id = modSafeCasts.NullToInteger(dr["timezone_id"], -1);
		}

		public override string GetSingularName()
		{
			return "User Zone";
		}

		public override string GetPluralName()
		{
			return "User Zones";
		}
	}

}
