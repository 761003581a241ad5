using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.NextGen.Common.LogMessageFormats
{
	/// <summary>
	/// message statement:
	/// Admitted '%(PrimaryObjectName)' {5} {4} at '%(SecondaryObjectName)' {2}{3}.
	/// </summary>
	public class CardAdmittedFormat3 : CardAdmittedFormat
	{
		#region virtual functions
		/// <summary>
		/// use number daclaration 65 from &lt;&lt;Journalog_Message_ID&gt;&gt;
		/// </summary>
		public override System.Int32 ObjectID { get { return 65; } }

		/// <summary>
		/// a message is defined by millestone version of product.
		/// Each time you change the format's definition we recommend 
		/// to increment it's MessageId
		/// </summary>
		public override System.Int32 MessageId { get { return 3; } }

		/// <summary>
		/// unique key for MessageItemResource object. This key will
		/// be used to find appropriate localized format string
		/// </summary>
		public override System.String FormatKey { get { return "CardAdmittedFormatString_3"; } }

		/// <summary>
		/// src for found by key format string when not localized variant of message item is found.
		/// </summary>
		public override System.String DefaultFormatString
		{
			// This format has no options tag, so everything from the area onwards moves down by
			// one: {3} is the area, {4} who escorted and {5} the escort options.
			get { return "Admitted '{0}' {5} {4} at '{1}' {2}{3}."; }
		}

		/// <summary>
		/// getter for list of format tags used by format
		/// </summary>
		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// The positions here differ from format 2 because the options tag is left out.
				// Texts cannot be copied between the two formats without renumbering.
				List<FormatTagData> tags = new List<FormatTagData>();
				tags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None)); // PrimaryObjectName
				tags.Add(new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None)); // SecondaryObjectName
				tags.Add(new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource)); // Access_Direction
				tags.Add(new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea)); // Access_Area
				tags.Add(new FormatTagData(TAG_Escort, LogFormatTranslationOptions.None, EscortedBy)); // EscortedBy
				tags.Add(new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource, EscortOptionDec)); // EscortOptionDec
				return tags.ToArray();
			}
		}

		/// <summary>
		/// format specific options
		/// </summary>
		public override string ConfigurationOptions
		{
			// This option ties format 4 to the DisplayCardInJournal configuration through the
			// CHUID tag. Format 4 is the variant that adds the card's CHUID, shown as ({3}).
			get { return @"<Options> <Option><FormatID>4</FormatID><Configuration>DisplayCardInJournal</Configuration><Tag>CHUID</Tag></Option></Options>"; }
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
