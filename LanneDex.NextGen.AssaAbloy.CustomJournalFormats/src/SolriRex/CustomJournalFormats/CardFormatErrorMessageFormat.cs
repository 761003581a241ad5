/*
 * Describes the journal entry for a credential that could not be downloaded to a DSR because of a
 * card format or CHUID problem. Ids 1, 2 and 3, set by the three subclasses, share one resource
 * key and one default text with three placeholders. MessageItemTags lists three tags: the object
 * name, the error code translated as an enum, and a plain name.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.NextGen.SolriRex.CustomJournalFormats.Properties;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
	public class CardFormatErrorMessageFormat : MessageFormatBase
	{
		/// <summary>
		/// A fixed literal, unlike the error-code tag, which is taken from the CardFormatErrorTag
		/// enum.
		/// </summary>
		public const string TAG_CardFormatError = "NameForMultipleOrMissingCardFormatOrChuid";
		public static string TAG_CardFormatErrorCode = CardFormatErrorTag.CardFormatErrorCode.ToString();

		public override int MessageId { get; }

		/// <summary>
		/// Public, so any id can be passed; ids outside 1 to 3 take the default branches.
		/// </summary>
		public CardFormatErrorMessageFormat(int msgId)
		{
			this.MessageId = msgId;
		}

		public override string FormatKey
		{
			get
			{
				switch (this.MessageId)
				{
					case 1:
					case 2:
					case 3:
						return "CardFormatErrorCustomMessageFormatWithChuid";
					default:
						// Any other id gives a null key, while DefaultFormatString still returns
						// "CardFormatError".
						return null;
				}
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				switch (this.MessageId)
				{
					case 1:
					case 2:
					case 3:
						return "Unable to download credential to DSR '{0}'. '{1}' - '{2}'.";
					default:
						return "CardFormatError";
				}
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				return new List<FormatTagData>
				{
					new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new FormatTagData(TAG_CardFormatErrorCode, LogFormatTranslationOptions.Enum),
					new FormatTagData(TAG_CardFormatError, LogFormatTranslationOptions.None)
				}.ToArray();
			}
		}
	}

	/// <summary>
	/// Message format for missing card format
	/// </summary>
	public class CardFormatErrorMessageFormatMissingCardFormat : CardFormatErrorMessageFormat
	{
		public CardFormatErrorMessageFormatMissingCardFormat() : base(1) { }
	}

	/// <summary>
	/// Message format for multiple card formats
	/// </summary>
	public class CardFormatErrorMessageFormatMultipleCardFormats : CardFormatErrorMessageFormat
	{
		public CardFormatErrorMessageFormatMultipleCardFormats() : base(2) { }
	}

	/// <summary>
	/// Message format for missing chuid 
	/// </summary>
	public class CardFormatErrorMessageFormatMissingCHUIDFormat : CardFormatErrorMessageFormat
	{
		public CardFormatErrorMessageFormatMissingCHUIDFormat() : base(3) { }
	}
}
