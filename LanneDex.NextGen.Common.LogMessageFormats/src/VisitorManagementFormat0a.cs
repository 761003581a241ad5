/*
 * Describes one visitor log message: a four-slot default template, the resource key to look it up
 * under, two numeric IDs, and one tag per placeholder, using the shared tag constants from
 * VisitorManagementFormat.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
	public class VisitorManagementFormat0a : VisitorManagementFormat
	{
		/// <summary>
		/// Unlike the other formats in this set, ObjectID (1001) and MessageId (1000) differ here.
		/// </summary>
		public override int ObjectID => 1001;

		public override int MessageId => 1000;

		public override string FormatKey => "VisitorManagementFormatString_0a";

		public override string DefaultFormatString => "Visitor '{0}' has been {1} {2} {3}";

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// A new array is built on every read, so a caller that edits it cannot change
				// later reads.
				FormatTagData[] tags = new FormatTagData[4];
				tags[0] = new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None);
				tags[1] = new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.None);
				tags[2] = new FormatTagData("ThirdObjectName", LogFormatTranslationOptions.None, "ActedAt");
				tags[3] = new FormatTagData("FourthObjectName", LogFormatTranslationOptions.None, "ActedBy");
				return tags;
			}
		}
	}
}
