using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.NextGen.Common.LogMessageFormats
{
	/// <summary>
	/// message statement:
	/// Admitted access ({3}) {6} {5} at '%(SecondaryObjectName)' {1} ({2}){4}.
	/// </summary>
	public class CardAdmittedFormat6 : CardAdmittedFormat
	{
		#region virtual functions
		/// <summary>
		/// use number daclaration 133 from &lt;&lt;Journalog_Message_ID&gt;&gt;
		/// </summary>
		public override System.Int32 ObjectID { get { return 133; } }

		/// <summary>
		/// a message is defined by millestone version of product.
		/// Each time you change the format's definition we recommend 
		/// to increment it's MessageId
		/// </summary>
		public override System.Int32 MessageId { get { return 6; } }

		/// <summary>
		/// unique key for MessageItemResource object. This key will
		/// be used to find appropriate localized format string
		/// </summary>
		public override System.String FormatKey { get { return "CardAdmittedFormatString_6"; } }

		/// <summary>
		/// src for found by key format string when not localized variant of message item is found.
		/// </summary>
		public override System.String DefaultFormatString
		{
			// This is format 5 with the CHUID and escort data added. The CHUID is {3} and appears
			// first, then {6} escort options and {5} who escorted. After the door come {1}
			// direction, ({2}) options and {4} area.
			get { return "Admitted access ({3}) {6} {5} at '{0}' {1} ({2}){4}."; }
		}

		/// <summary>
		/// getter for list of format tags used by format
		/// </summary>
		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// The CHUID follows the options, which makes it {3}. The escort tags are {5} and
				// {6}.
				List<FormatTagData> tags = new List<FormatTagData>();
				tags.Add(new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None)); // SecondaryObjectName
				tags.Add(new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource)); // Access_Direction
				tags.Add(new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource)); // Access_Options
				tags.Add(new FormatTagData(TAG_Access_Chuid, LogFormatTranslationOptions.None)); // Access_Chuid
				tags.Add(new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea)); // Access_Area
				tags.Add(new FormatTagData(TAG_Escort, LogFormatTranslationOptions.None, EscortedBy)); // EscortedBy
				tags.Add(new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource, EscortOptionDec)); // EscortOptionDec
				return tags.ToArray();
			}
		}

		/// <summary>
		/// name of resource containing message format
		/// </summary>
		public override System.String ResourceName
		{
			// The resource set is named after the assembly that declares the concrete format.
			get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
		}
		#endregion
	}
}
