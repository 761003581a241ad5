/*
 * Describes the visitor check-in message that includes a door: a three-placeholder template, its
 * resource key and IDs, one tag per slot, and the resource set name the localized text is read
 * from.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
	public class VisitorManagementFormat2 : VisitorManagementFormat
	{
		public override int ObjectID => 3;

		public override int MessageId => 3;

		public override string FormatKey => "VisitorManagementFormatString_2";

		public override string DefaultFormatString => "Visitor '{0}' has Checked In for the Visit '{1}' at Door '{2}'.";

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
		/// Built from the runtime type's assembly, so an assembly named Foo gives
		/// "Foo.Properties.Resources"; a subclass in another assembly would point at that
		/// assembly's resources instead.
		/// </summary>
		public override string ResourceName => $"{GetType().Assembly.GetName().Name}.Properties.Resources";
	}
}
