/*
 * Describes the visitor check-out message that has no door slot, pairing its two-placeholder
 * template with a resource key, IDs and two tags.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
	public class VisitorManagementFormat1 : VisitorManagementFormat
	{
		public override int ObjectID => 2;

		public override int MessageId => 2;

		public override string FormatKey => "VisitorManagementFormatString_1";

		public override string DefaultFormatString => "Visitor '{0}' has Checked Out from the Visit '{1}'.";

		/// <summary>
		/// The expression body makes a fresh two-element array on each read.
		/// </summary>
		public override FormatTagData[] MessageItemTags => new FormatTagData[2]
		{
			new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
			new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None)
		};
	}
}
