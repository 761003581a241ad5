using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.NextGen.Common.LogMessageFormats
{
	/// <summary>
	/// message statement:
	/// Admitted '%(PrimaryObjectName)' ({3}) {6} {5} at '%(SecondaryObjectName)' {2}{4}.
	/// </summary>
	public class CardAdmittedFormat4 : CardAdmittedFormat
	{
		#region virtual functions
		/// <summary>
		/// use number daclaration 66 from &lt;&lt;Journalog_Message_ID&gt;&gt;
		/// </summary>
		public override System.Int32 ObjectID { get { return 66; } }

		/// <summary>
		/// a message is defined by millestone version of product.
		/// Each time you change the format's definition we recommend 
		/// to increment it's MessageId
		/// </summary>
		public override System.Int32 MessageId { get { return 4; } }

		/// <summary>
		/// unique key for MessageItemResource object. This key will
		/// be used to find appropriate localized format string
		/// </summary>
		public override System.String FormatKey { get { return "CardAdmittedFormatString_4"; } }

		/// <summary>
		/// src for found by key format string when not localized variant of message item is found.
		/// </summary>
		public override System.String DefaultFormatString
		{
			// This is format 3 with the CHUID added in brackets after the name. {3} is the CHUID,
			// and the area, escort and escort options move to {4}, {5} and {6}.
			get { return "Admitted '{0}' ({3}) {6} {5} at '{1}' {2}{4}."; }
		}

		/// <summary>
		/// getter for list of format tags used by format
		/// </summary>
		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// The CHUID sits fourth, between the direction and the area. That places it at
				// {3}, and the later placeholders depend on this position.
				List<FormatTagData> tags = new List<FormatTagData>();
				tags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None)); // PrimaryObjectName
				tags.Add(new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None)); // SecondaryObjectName
				tags.Add(new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource)); // Access_Direction
				// The CHUID is inserted as stored, without translation.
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
