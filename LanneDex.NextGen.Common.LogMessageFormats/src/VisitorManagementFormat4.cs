/*
 * Describes the failed check-in message: a three-placeholder template for visitor, door and reject
 * code, with its resource key, IDs, matching tags and the resource set to localize from.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
	public class VisitorManagementFormat4 : VisitorManagementFormat
	{
		public override int ObjectID => 5;

		public override int MessageId => 5;

		public override string FormatKey => "VisitorManagementFormatString_4";

		public override string DefaultFormatString => "Check-In failed for Visitor '{0}' at Door '{1}' [{2}].";

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				FormatTagData[] tags = new FormatTagData[3];
				tags[0] = new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None);
				// With no visit slot, the door tag sits at index 1 and the reject code at index 2,
				// lining up with {1} and {2} in the template.
				tags[1] = new FormatTagData(TAG_LogThirdJournalObject, LogFormatTranslationOptions.None);
				tags[2] = new FormatTagData(TAG_LogCheckInRejectCode, LogFormatTranslationOptions.None);
				return tags;
			}
		}

		/// <summary>
		/// For an assembly named Foo this yields "Foo.Properties.Resources".
		/// </summary>
		public override string ResourceName => $"{GetType().Assembly.GetName().Name}.Properties.Resources";
	}
}
