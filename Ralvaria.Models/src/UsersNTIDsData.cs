using System.Data;
using Ralvaria.Models;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
	/// <summary>
	/// Network login of a user; one user may have several rows, read in creation order.
	/// </summary>
	[
		ParentTable("users_ntids", "created_at ASC", "name"),
		DataContractAttribute()
	]
	public class UsersNTIDsData : BaseData
	{
		[DataMemberAttribute()]
		public int user_id;
		[DataMemberAttribute()]
		public string ntid;
		[DataMemberAttribute()]
		public string sid;
		[DataMemberAttribute()]
		public int application_id;

		#region Constructors
		public UsersNTIDsData()
		{
		}
		
		public UsersNTIDsData(DataRow dr) : base()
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
			// application_id is not read here, so after a fill it keeps its earlier value, 0 for a
			// new object.
			base.Fill(dr);
			// All three columns must be present; a null user_id becomes -1.
			user_id = modSafeCasts.NullToInteger(dr["user_id"], -1);
			ntid = modSafeCasts.NullToString(dr["ntid"], "");
			this.sid = modSafeCasts.NullToString(dr["sid"], "");
		}

		public override string GetSingularName()
		{
			return "User NTID";
		}

		public override string GetPluralName()
		{
			return "User NTIDs";
		}
	}

}
