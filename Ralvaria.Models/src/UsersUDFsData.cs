/*
 * Represents one user's value for one user-defined field in users_udfs, plus the field's name when
 * the row also carries a name column. Fill reads the id, value and status columns, and
 * FillExtended adds the name. Equals and ToString identify an entry by user and field.
 */
using System.Data;
using System.Runtime.Serialization;
using Ralvaria.Models;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Models
{
	[
		ParentTable("users_udfs", "created_at ASC", "name"),
		DataContractAttribute()
	]
	public class UsersUDFsData : BaseData
	{
		[DataMemberAttribute()]
		public int user_id;
		[DataMemberAttribute()]
		public int udf_id;
		[DataMemberAttribute()]
		public string value;
		[
			DataMemberAttribute(),
			FieldNotSynchronized(useInSDK = true)
		]
		public string status;

		[
			DataMemberAttribute(),
			FieldNotSynchronized()
		]
		public string sUDFName;

        /// <summary>
        /// Numbered from 0: TEXTBOX is 0 and DATETIME_PICKER is 4.
        /// </summary>
        public enum UDF_TYPES
        {
            TEXTBOX=0,
            CHECKBOX,
            COMBOBOX,
            NUMERIC_UP_DOWN,
            DATETIME_PICKER
        }
		#region Constructors
		public UsersUDFsData()
		{
		}
		
		public UsersUDFsData(DataRow dr) : base()
		{
			Fill(dr);
		}

		public UsersUDFsData(DataRow dr, bool bFillAdditional) : base()
		{
			Fill(dr);
			if (bFillAdditional)
			{
				FillExtended(dr);
			}
		}
		#endregion

		/// <summary>
		/// Fill the fields of this data object from the relevant fields in a data row.
		/// </summary>
		/// <param name="dr">Data Row containing required fields.</param>
		public override void Fill(DataRow dr)
		{
			base.Fill(dr);
			user_id = modSafeCasts.NullToInteger(dr["user_id"], -1);
			udf_id = modSafeCasts.NullToInteger(dr["udf_id"], -1);
			value = modSafeCasts.NullToString(dr["value"], "");
			status = modSafeCasts.NullToString(dr["status"], "");
		}

		#region Conversion Methods
		/// <summary>
		/// Two entries are equal when user_id, udf_id and value all match; value uses a
		/// case-sensitive binary compare. The record id, status and sUDFName are ignored, and obj's
		/// members are read by name at run time.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is UsersUDFsData
				&& user_id == Conversions.ToInteger(Interaction.CallByName(obj, "user_id", CallType.Get))
				&& udf_id == Conversions.ToInteger(Interaction.CallByName(obj, "udf_id", CallType.Get))
				&& Operators.CompareString(value, Conversions.ToString(Interaction.CallByName(obj, "value", CallType.Get)), false) == 0;
		}

		private void FillExtended(DataRow dr)
		{
			// The name column is read without a presence check, so the row must have it whenever
			// bFillAdditional is true.
			sUDFName = Conversions.ToString(dr["name"]);
		}

		public override string ToString()
		{
			// For example, user 5 and field 12 give "5_12".
			return Conversions.ToString(user_id) + "_" + Conversions.ToString(udf_id);
		}
		#endregion

		public override string GetSingularName()
		{
			return "User UDF";
		}

		public override string GetPluralName()
		{
			return "User UDFs";
		}
	}

}
