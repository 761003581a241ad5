using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.NextGen.Common.LogMessageFormats
{
	/// <summary>
	/// message statement:
	/// Admitted unknown person with card number {0} {5} {4} at '%(PrimaryObjectName)' {2}{3}.
	/// </summary>
	public class CardAdmittedFormat10 : CardAdmittedFormat
	{
		#region virtual functions
		/// <summary>
		/// No number daclaration is found as `Object ID` in &lt;&lt;Journalog_Message_ID&gt;&gt;.
		/// Proposal is 183
		/// </summary>
		public override System.Int32 ObjectID { get { return 183; } }

		/// <summary>
		/// a message is defined by millestone version of product.
		/// Each time you change the format's definition we recommend 
		/// to increment it's MessageId
		/// </summary>
		public override System.Int32 MessageId { get { return 10; } }

		/// <summary>
		/// unique key for MessageItemResource object. This key will
		/// be used to find appropriate localized format string
		/// </summary>
		public override System.String FormatKey { get { return "CardAdmittedFormatString_10"; } }

		/// <summary>
		/// src for found by key format string when not localized variant of message item is found.
		/// </summary>
		public override System.String DefaultFormatString
		{
			// Here {0} is the raw card data, not a personnel name, and {1} is the
			// PrimaryObjectName. In this format the door text comes from PrimaryObjectName rather
			// than SecondaryObjectName.
			get { return "Admitted unknown person with card number {0} {5} {4} at '{1}' {2}{3}."; }
		}

		/// <summary>
		/// getter for list of format tags used by format
		/// </summary>
		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// Card data is added first, so it is {0}. The remaining tags keep the same
				// relative order as in format 3: {2} direction, {3} area, {4} who escorted, {5}
				// escort options.
				List<FormatTagData> tags = new List<FormatTagData>();
				// The card data is not translated, because it is a value and not a word.
				tags.Add(new FormatTagData(TAG_Access_CardData, LogFormatTranslationOptions.None)); // Access_CardData
				tags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None)); // PrimaryObjectName
				tags.Add(new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource)); // Access_Direction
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
