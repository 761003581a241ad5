/*
 * Holds display configuration: ten typed user-defined field slots, singular and plural nouns for
 * doors, users, zones and companies, and three duration and color pairs for highlighting
 * occupants. The parameterless constructor sets the nouns to empty except "Company" and
 * "Companies", turns highlighting off and zeroes the durations. It leaves the UDF slots null and
 * the colors at their default value. The full constructor applies those same defaults and then
 * overwrites every field from its arguments.
 */
using System.Runtime.Serialization;
using System.Drawing;

namespace Ralvaria.Models
{
	[DataContractAttribute()]
	public class UserDefinedFieldData
	{
		[DataMemberAttribute()]
		public UDFWithType NCUDF1;
		[DataMemberAttribute()]
		public UDFWithType NCUDF2;
		[DataMemberAttribute()]
		public UDFWithType NCUDF3;
		[DataMemberAttribute()]
		public UDFWithType NCUDF4;
		[DataMemberAttribute()]
		public UDFWithType NCUDF5;
		[DataMemberAttribute()]
		public UDFWithType NCUDF6;
		[DataMemberAttribute()]
		public UDFWithType NCUDF7;
		[DataMemberAttribute()]
		public UDFWithType NCUDF8;
		[DataMemberAttribute()]
		public UDFWithType NCUDF9;
		[DataMemberAttribute()]
		public UDFWithType NCUDF10;

		[DataMemberAttribute()]
		public string NCDoor;
		[DataMemberAttribute()]
		public string NCUser;
		[DataMemberAttribute()]
		public string NCZone;
		[DataMemberAttribute()]
		public string NCCompany;

		[DataMemberAttribute()]
		public string NCPluralDoor;
		[DataMemberAttribute()]
		public string NCPluralUser;
		[DataMemberAttribute()]
		public string NCPluralZone;
		[DataMemberAttribute()]
		public string NCPluralCompanies;

		/// <summary>
		/// The pairs are numbered 1 to 3; the full constructor maps duration1 and duration_color_1
		/// to the _1 fields, duration2 and duration_color_2 to the _2 fields, and duration3 and
		/// duration_color_3 to the _3 fields.
		/// </summary>
		[DataMemberAttribute()]
		public bool HighlightOccupants;
		[DataMemberAttribute()]
		public int OccupantHighlightDuration_3;
		[DataMemberAttribute()]
		public Color OccupantHighlightColor_3;
		[DataMemberAttribute()]
		public int OccupantHighlightDuration_2;
		[DataMemberAttribute()]
		public Color OccupantHighlightColor_2;
		[DataMemberAttribute()]
		public int OccupantHighlightDuration_1;
		[DataMemberAttribute()]
		public Color OccupantHighlightColor_1;

		#region Constructor
		public UserDefinedFieldData()
		{
			NCDoor = "";
			NCUser = "";
			NCZone = "";
			NCCompany = "Company";
			NCPluralDoor = "";
			NCPluralUser = "";
			NCPluralZone = "";
			NCPluralCompanies = "Companies";
			HighlightOccupants = false;
			OccupantHighlightDuration_3 = 0;
			OccupantHighlightDuration_2 = 0;
			OccupantHighlightDuration_1 = 0;
		}
		/// <summary>
		/// Arguments pair each singular noun with its plural (door, doors, user, users and so on),
		/// which differs from the field order. Passing null for company or companies replaces the
		/// "Company" and "Companies" defaults with null.
		/// </summary>
		public UserDefinedFieldData(UDFWithType field1, UDFWithType field2, UDFWithType field3, UDFWithType field4, UDFWithType field5, UDFWithType field6, UDFWithType field7, UDFWithType field8, UDFWithType field9, UDFWithType field10, string door, string doors, string user, string users, string zone, string zones, string company, string companies, bool highlight, int duration1, Color duration_color_1, int duration2, Color duration_color_2, int duration3, Color duration_color_3)
		{
			NCDoor = "";
			NCUser = "";
			NCZone = "";
			NCCompany = "Company";
			NCPluralDoor = "";
			NCPluralUser = "";
			NCPluralZone = "";
			NCPluralCompanies = "Companies";
			HighlightOccupants = false;
			OccupantHighlightDuration_3 = 0;
			OccupantHighlightDuration_2 = 0;
			OccupantHighlightDuration_1 = 0;
			this.NCDoor = door;
			this.NCPluralDoor = doors;
			this.NCUser = user;
			this.NCPluralUser = users;
			this.NCZone = zone;
			this.NCPluralZone = zones;
			this.NCCompany = company;
			this.NCPluralCompanies = companies;
			this.NCUDF1 = field1;
			this.NCUDF2 = field2;
			this.NCUDF3 = field3;
			this.NCUDF4 = field4;
			this.NCUDF5 = field5;
			this.NCUDF6 = field6;
			this.NCUDF7 = field7;
			this.NCUDF8 = field8;
			this.NCUDF9 = field9;
			this.NCUDF10 = field10;
			this.HighlightOccupants = highlight;
			this.OccupantHighlightDuration_1 = duration1;
			this.OccupantHighlightDuration_2 = duration2;
			this.OccupantHighlightDuration_3 = duration3;
			this.OccupantHighlightColor_1 = duration_color_1;
			this.OccupantHighlightColor_2 = duration_color_2;
			this.OccupantHighlightColor_3 = duration_color_3;
		}
		#endregion
	}
}
