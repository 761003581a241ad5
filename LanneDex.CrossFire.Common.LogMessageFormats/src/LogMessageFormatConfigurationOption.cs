/*
 * Internal record linking a configuration option and its ids to a format and a tag.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	internal struct LogMessageFormatConfigurationOption
	{
		internal string option;
		internal int formatId;
		internal string tag;
		internal int tagId;
		internal int optionId;
	}
}
