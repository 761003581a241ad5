using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.NextGen.Common.LogMessageFormats
{
	/// <summary>
	/// message statement:
	/// Admitted access at '%(SecondaryObjectName)' {1} ({2}){3}.
	/// </summary>
	public class CardAdmittedFormat7 : CardAdmittedFormat
	{
		#region virtual functions
		/// <summary>
		/// use number daclaration 134 from &lt;&lt;Journalog_Message_ID&gt;&gt;
		/// </summary>
		public override System.Int32 ObjectID { get { return 134; } }

		/// <summary>
		/// a message is defined by millestone version of product.
		/// Each time you change the format's definition we recommend 
		/// to increment it's MessageId
		/// </summary>
		public override System.Int32 MessageId { get { return 7; } }

		/// <summary>
		/// unique key for MessageItemResource object. This key will
		/// be used to find appropriate localized format string
		/// </summary>
		public override System.String FormatKey { get { return "CardAdmittedFormatString_5"; } }

		/// <summary>
		/// src for found by key format string when not localized variant of message item is found.
		/// </summary>
		public override System.String DefaultFormatString
		{
			// The default text and the tag list are the same as format 5.
			get { return "Admitted access at '{0}' {1} ({2}){3}."; }
		}

		/// <summary>
		/// getter for list of format tags used by format
		/// </summary>
		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// The tags are in the same order as format 5, so a text written for one format
				// lines up with the other.
				List<FormatTagData> tags = new List<FormatTagData>();
				tags.Add(new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None)); // SecondaryObjectName
				tags.Add(new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource)); // Access_Direction
				tags.Add(new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource)); // Access_Options
				tags.Add(new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea)); // Access_Area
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
