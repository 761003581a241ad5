using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.NextGen.Common.LogMessageFormats
{
	/// <summary>
	/// message statement:
	/// Admitted '%(PrimaryObjectName)' {6} {5} at '%(SecondaryObjectName)' {2} ({3}){4}.
	/// </summary>
	public class CardAdmittedFormat2 : CardAdmittedFormat
	{
		#region virtual functions
		/// <summary>
		/// use number daclaration 55 from &lt;&lt;Journalog_Message_ID&gt;&gt;
		/// </summary>
		public override System.Int32 ObjectID { get { return 55; } }

		/// <summary>
		/// a message is defined by millestone version of product.
		/// Each time you change the format's definition we recommend 
		/// to increment it's MessageId
		/// </summary>
		public override System.Int32 MessageId { get { return 2; } }

		/// <summary>
		/// unique key for MessageItemResource object. This key will
		/// be used to find appropriate localized format string
		/// </summary>
		public override System.String FormatKey { get { return "CardAdmittedFormatString_0"; } }

		/// <summary>
		/// src for found by key format string when not localized variant of message item is found.
		/// </summary>
		public override System.String DefaultFormatString
		{
			// Each placeholder number is the zero-based position of a tag in MessageItemTags: {0}
			// is the person, {1} the door, {2} the direction, {3} the options, {4} the area, {5}
			// who escorted and {6} the escort options. A localized text under FormatKey has to use
			// the same numbering.
			get { return "Admitted  '{0}' {6} {5} at '{1}' {2} ({3}){4}."; }
		}

		/// <summary>
		/// getter for list of format tags used by format
		/// </summary>
		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// The order of the Add calls sets the placeholder numbers. Inserting or moving a
				// tag renumbers every later placeholder, both in the default text and in each
				// localized text.
				List<FormatTagData> tags = new List<FormatTagData>();
				tags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None)); // PrimaryObjectName
				tags.Add(new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None)); // SecondaryObjectName
				// Localized tags are translated before they are inserted. Tags marked None are
				// inserted as stored.
				tags.Add(new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource)); // Access_Direction
				tags.Add(new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource)); // Access_Options
				// The third argument is passed only for the area and the two escort tags. For this
				// format they are the only tags that take one.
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
			// Moving this class to another assembly changes where its texts are looked up.
			get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
		}
		#endregion
	}
}
