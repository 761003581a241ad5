using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.NextGen.Common.LogMessageFormats
{
	/// <summary>
	/// message statement:
	/// Admitted access at '%(SecondaryObjectName)' {1}{2}.
	/// </summary>
	public class CardAdmittedFormat8 : CardAdmittedFormat
	{
		#region virtual functions
		/// <summary>
		/// use number daclaration 135 from &lt;&lt;Journalog_Message_ID&gt;&gt;
		/// </summary>
		public override System.Int32 ObjectID { get { return 135; } }

		/// <summary>
		/// a message is defined by millestone version of product.
		/// Each time you change the format's definition we recommend 
		/// to increment it's MessageId
		/// </summary>
		public override System.Int32 MessageId { get { return 8; } }

		/// <summary>
		/// unique key for MessageItemResource object. This key will
		/// be used to find appropriate localized format string
		/// </summary>
		public override System.String FormatKey { get { return "CardAdmittedFormatString_8"; } }

		/// <summary>
		/// src for found by key format string when not localized variant of message item is found.
		/// </summary>
		public override System.String DefaultFormatString
		{
			// There is no options tag, so the area is {2} straight after the direction {1}.
			get { return "Admitted access at '{0}' {1}{2}."; }
		}

		/// <summary>
		/// getter for list of format tags used by format
		/// </summary>
		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// There are only three tags, so the placeholders run from {0} to {2}.
				List<FormatTagData> tags = new List<FormatTagData>();
				tags.Add(new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None)); // SecondaryObjectName
				tags.Add(new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource)); // Access_Direction
				tags.Add(new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea)); // Access_Area
				return tags.ToArray();
			}
		}

		/// <summary>
		/// format specific options
		/// </summary>
		public override string ConfigurationOptions
		{
			get
			{
				// This option links format 9 to DisplayCardInJournal through the CHUID tag. Format
				// 9 is the CHUID and escort variant of this message.
				return @"<Options> <Option><FormatID>9</FormatID><Configuration>DisplayCardInJournal</Configuration><Tag>CHUID</Tag></Option></Options>";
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
