/*
 * Internal per-tag settings: the tag name, translation option, case change and a decoration
 * resource id.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	internal struct LogMessageFormatTag
	{
		internal string tag;
		internal LogFormatTranslationOptions needTranslate;
		internal LogFormatTranslationCases caseChange;
		internal string decorationResourceId;
	}
}
