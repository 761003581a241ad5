using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.NextGen.Common.LogMessageFormats
{
	/// <summary>
	/// message statement:
	/// Admitted access at '%(SecondaryObjectName)' {1} ({2}){3}.
	/// </summary>
	public class CardAdmittedFormat5 : CardAdmittedFormat
	{
		#region virtual functions
		/// <summary>
		/// use number daclaration 132 from &lt;&lt;Journalog_Message_ID&gt;&gt;
		/// </summary>
		public override System.Int32 ObjectID { get { return 132; } }

		/// <summary>
		/// a message is defined by millestone version of product.
		/// Each time you change the format's definition we recommend 
		/// to increment it's MessageId
		/// </summary>
		public override System.Int32 MessageId { get { return 5; } }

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
			// This message has no person, so the door is {0}, then direction {1}, options {2} and
			// area {3}. There are no escort tags.
			get { return "Admitted access at '{0}' {1} ({2}){3}."; }
		}

		/// <summary>
		/// getter for list of format tags used by format
		/// </summary>
		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// There are only four tags, so no placeholder above {3} may appear in this text or
				// in a localized one.
				List<FormatTagData> tags = new List<FormatTagData>();
				tags.Add(new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None)); // SecondaryObjectName
				tags.Add(new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource)); // Access_Direction
				tags.Add(new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource)); // Access_Options
				tags.Add(new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea)); // Access_Area
				return tags.ToArray();
			}
		}

		/// <summary>
		/// specifies what tags and formatid's options (from same format)
		/// should not appear
		/// </summary>
		public override string MessageOptions
		{
			get
			{
				// The double quote is used to write the attribute value NotExist="True" inside
				// the XML.
				string doubleQuote = "\"";
				// There are three Option elements in all. Each names a format ID and the tags that
				// must be absent for the option to hold. This one asks for format 8 with neither
				// CHUID nor Options.
				string options = "<Options>" + "<Option NotExist=" + doubleQuote + "True" + doubleQuote + ">" +
								" <FormatID>8</FormatID>" +
								" <Tag>CHUID</Tag>" +
								" <Tag>Options</Tag>" +
								"</Option>";
				// The second Option asks for format 7 with no CHUID.
				options += " <Option NotExist=" + doubleQuote + "True" + doubleQuote + ">" +
								" <FormatID>7</FormatID>" +
								" <Tag>CHUID</Tag>" +
								" </Option>";
				// The third Option asks for format 8 with no Options. It also closes the root
				// element, so any new Option has to be added before this part.
				options += " <Option NotExist=" + doubleQuote + "True" + doubleQuote + ">" +
								" <FormatID>8</FormatID>" +
								" <Tag>Options</Tag>" +
								" </Option>" +
								" </Options>";
				return options;
			}

		}

		/// <summary>
		/// format specific options
		/// </summary>
		public override string ConfigurationOptions
		{
			// This option links format 6 to the DisplayCardInJournal configuration through the
			// CHUID tag. Format 6 is the CHUID variant of this message.
			get { return @"<Options> <Option><FormatID>6</FormatID><Configuration>DisplayCardInJournal</Configuration><Tag>CHUID</Tag></Option></Options>"; }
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
