/*
 * Internal per-format record holding format strings, assembly load state, tag and option arrays,
 * and short indexes for object names and types.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	internal struct LogMessageFormatInformation
	{
		internal string formatString;
		internal string replaceFormatString;
		internal string assemblyName;
		internal short assemblyLoaded;

		internal LogMessageFormatTag[] tags;
		internal LogMessageFormatConfigurationOption[] confOptions;
		internal int formatId;
		internal LogMessageFormatMessageOption[] msgOptions;

		/// <summary>
		/// The four object indexes pair one to one with the four type indexes below.
		/// </summary>
		internal short primaryObjectIndex;
		internal short secondaryObjectIndex;
		internal short thirdObjectIndex;
		internal short fourthObjectIndex;

		internal short primaryObjectTypeIndex;
		internal short secondaryObjectTypeIndex;
		internal short thirdObjectTypeIndex;
		internal short fourthObjectTypeIndex;

		internal string messageType;
	};
}
