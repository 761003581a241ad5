/*
 * Describes the visitor check-out message that includes a door: a three-placeholder template, its
 * resource key and IDs, one tag per slot, and the resource set name for localized text.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
	public class VisitorManagementFormat3 : VisitorManagementFormat
	{
		public override int ObjectID => 4;

		public override int MessageId => 4;

		public override string FormatKey => "VisitorManagementFormatString_3";

		public override string DefaultFormatString => "Visitor '{0}' has Checked Out from the Visit '{1}' at Door '{2}'.";

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				FormatTagData[] tags = new FormatTagData[3];
				tags[0] = new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None);
				tags[1] = new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None);
				tags[2] = new FormatTagData(TAG_LogThirdJournalObject, LogFormatTranslationOptions.None);
				return tags;
			}
		}

		/// <summary>
		/// GetType() resolves to the runtime type, so a subclass defined in a different assembly
		/// would name that assembly's Properties.Resources, not this one's.
		/// </summary>
		public override string ResourceName => $"{GetType().Assembly.GetName().Name}.Properties.Resources";
	}
}
