/*
 * Defines the reader-confirmation journal entry: which message formats exist, how their text is
 * chosen by message id, and which filters the journal query screen offers for it.
 * SolriRexConfirmReaderJournalLog passes its format and option types through the generic
 * ConfirmReaderCustomJournalLog into ConfirmReaderCustomJournalLogBase. That base class stores
 * them and uses them in CreateDefaultExpression to add a reader filter and a result filter. The
 * format classes differ only in the message id they hand to ConfirmReaderCustomFormat, whose
 * properties switch on that id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml.Serialization;
using LanneDex.NextGen.SolriRex.CustomJournalFormats.Properties;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
	/// <summary>
	/// Fixes the XML type name and namespace used when instances are serialized with XmlSerializer.
	/// </summary>
	[XmlType(TypeName = "SolriRexConfirmReaderOptionInfo", Namespace = "LanneDex.NextGen.SolriRex.CustomJournalFormats")]
	public class SolriRexConfirmReaderOptionInfo : SolriRexCustomConfirmReaderOptionInfo
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to create instances while
		/// deserializing.
		/// </summary>
		public SolriRexConfirmReaderOptionInfo() { }

		public SolriRexConfirmReaderOptionInfo(string name) : base(name) { }
	}

	/// <summary>
	/// Binds the SolriRex format and option types; the generic base turns them into FormatBaseType
	/// and into the type behind the result filter.
	/// </summary>
	public class SolriRexConfirmReaderJournalLog : ConfirmReaderCustomJournalLog<SolriRexConfirmReaderCustomMessageFormat, SolriRexConfirmReaderOptionInfo>
	{
		private const string SolriRexReaderGuidEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexReaderGuidEditorAdapter";
		private const string SolriRexReaderObjectEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexReaderObjectEditorAdapter";

		/// <summary>
		/// The editor adapters are passed as type-name strings that the compiler cannot check;
		/// typeof(Resources) is where CreateDefaultExpression looks up the filter labels.
		/// </summary>
		public SolriRexConfirmReaderJournalLog()
			: base("LanneDex.NextGen.Client.SolriRexClient.SolriRexReaderGuidEditorAdapter",
				"LanneDex.NextGen.Client.SolriRexClient.SolriRexReaderObjectEditorAdapter",
				typeof(Resources))
		{
		}

		/// <summary>
		/// Reports the runtime type name, so a derived class reports its own name rather than
		/// "SolriRexConfirmReaderJournalLog".
		/// </summary>
		public override string Name => GetType().Name;
	}

	public class SolriRexConfirmReaderCustomMessageFormat : ConfirmReaderCustomFormat
	{
		/// <summary>
		/// Id 0 matches no case in FormatKey or DefaultFormatString, so this format yields the
		/// generic "Confirm Reader Custom Message" as both key and text.
		/// </summary>
		public SolriRexConfirmReaderCustomMessageFormat() : base(0) { }

		public SolriRexConfirmReaderCustomMessageFormat(int msgId) : base(msgId) { }
	}

	public class SolriRexConfirmReaderFailedCustomFormat : SolriRexConfirmReaderCustomMessageFormat
	{
		/// <summary>
		/// Id 1 selects the failed key and the text "'{0}' failed to confirm.".
		/// </summary>
		public SolriRexConfirmReaderFailedCustomFormat() : base(1) { }
	}

	public class SolriRexConfirmReaderConfirmedCustomFormat : SolriRexConfirmReaderCustomMessageFormat
	{
		/// <summary>
		/// Id 2 selects the confirmed key and text.
		/// </summary>
		public SolriRexConfirmReaderConfirmedCustomFormat() : base(2) { }
	}

	public class SolriRexConfirmReaderAutoConfirmCustomFormat : SolriRexConfirmReaderCustomMessageFormat
	{
		/// <summary>
		/// Id 3 selects the auto-confirm key and text.
		/// </summary>
		public SolriRexConfirmReaderAutoConfirmCustomFormat() : base(3) { }
	}
}
namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
	/// <summary>
	/// The message info appended to the ConfirmReaderCustom journal message.
	/// </summary>
	public abstract class ConfirmReaderCustomJournalLog<TMsgFormat, TConfirmReaderCustomMessageInfo> : ConfirmReaderCustomJournalLogBase
		where TMsgFormat : ConfirmReaderCustomFormat
		where TConfirmReaderCustomMessageInfo : SolriRexConfirmReaderOptionInfo
	{
		/// <summary>
		/// Converts the generic arguments to Type objects and forwards them, together with the
		/// resource type and the two adapter names, in the base constructor's parameter order.
		/// </summary>
		protected ConfirmReaderCustomJournalLog(string readerGuidEditorAdapter,
			string readerObjectEditorAdapter,
			Type resourceInfo)
			: base(typeof(TMsgFormat),
				typeof(TConfirmReaderCustomMessageInfo),
				resourceInfo,
				readerGuidEditorAdapter,
				readerObjectEditorAdapter)
		{
		}
	}

	/// <summary>
	/// RuntimeEnum that displays the ConfirmReaderCustom journal message result option.
	/// </summary>
	[XmlType(TypeName = "SolriRexCustomConfirmReaderOptionInfo", Namespace = "LanneDex.NextGen.SolriRex.CustomJournalFormats")]
	public abstract class SolriRexCustomConfirmReaderOptionInfo : RuntimeEnum<SolriRexConfirmReaderOption>
	{
		public SolriRexCustomConfirmReaderOptionInfo()
		{
		}

		public SolriRexCustomConfirmReaderOptionInfo(string name)
			: base(name)
		{
		}
	}

	/// <summary>
	/// Display the journal log message store on Journal Log share DLL.
	/// </summary>
	public abstract class ConfirmReaderCustomJournalLogBase : JournalLogTypeBase
	{
		/// <summary>
		/// Only stores its arguments; resourceInfo must not be null, because
		/// CreateDefaultExpression reads its FullName and Assembly without a check.
		/// </summary>
		protected ConfirmReaderCustomJournalLogBase(System.Type formatBase,
													System.Type typeOfConfirmReaderResultInfo,
													System.Type resourceInfo,
													string readerGuidEditorAdapter,
													string readerObjectEditorAdapter)
		{
			this.FormatBaseType = formatBase;
			this.ResourceInfoType = resourceInfo;
			this.ConfirmReaderOptionInfoType = typeOfConfirmReaderResultInfo;

			ReaderGuidEditorAdapter = readerGuidEditorAdapter;
			ReaderObjectEditorAdapter = readerObjectEditorAdapter;
		}

		/// <summary>
		/// When null, CreateDefaultExpression leaves out the result filter and offers only the
		/// reader filter.
		/// </summary>
		protected Type ConfirmReaderOptionInfoType { get; }

		protected Type ResourceInfoType { get; }

		protected string ReaderGuidEditorAdapter { get; }

		protected string ReaderObjectEditorAdapter { get; }

		public override Type FormatBaseType { get; }

		protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
		{
			// Base criteria are added first, so the reader and result filters follow them in the
			// expression.
			base.CreateDefaultExpression(expression);
			// Looks up strings by the resource type's full name in the assembly that defines it; a
			// missing key makes GetString return null rather than throw.
			var resourceManager = new ResourceManager(ResourceInfoType.FullName, ResourceInfoType.Assembly);

			var confirmReaderResult = resourceManager.GetString("MessageTypeQuery_Readers", CultureInfo.CurrentCulture);
			// The ObjectIdentity filter holds a Guid; Equals is edited through the GUID adapter
			// and ValueInList through the object adapter.
			expression.AddCriteria(new MessageTypeQueryCriteria("ObjectIdentity",
				confirmReaderResult,
				typeof(Guid).FullName,
				new MessageTypeQueryCriteria.OperatorDefinition[]
				{
					new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, ReaderGuidEditorAdapter),
					new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ValueInList, ReaderObjectEditorAdapter)
				}));

			var xmlMessage = resourceManager.GetString("MessageTypeQuery_ConfirmReaderOptionResult", CultureInfo.CurrentCulture);
			if (ConfirmReaderOptionInfoType != null)
			{
				// Filters on the ConfirmReaderResult tag inside the XML message; the values
				// offered come from the option info type through the enum editor.
				expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage",
					JournalXmlTagConfirmReaderResult.ConfirmReaderResult.ToString(),
					xmlMessage,
					ConfirmReaderOptionInfoType.FullName, QueryOperator.Equals,
					"LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
			}
		}
	}

	/// <summary>
	/// Base class for journal format of reader confirmation.
	/// </summary>
	public class ConfirmReaderCustomFormat : MessageFormatBase
	{
		protected ConfirmReaderCustomFormat(int msgId)
		{
			this.MessageId = msgId;
		}

		/// <summary>
		/// Built from the same enum member as the query's XmlMessage filter, so the message tag and
		/// the filter tag are the same string.
		/// </summary>
		public static string TAG_ConfirmReaderResult = JournalXmlTagConfirmReaderResult.ConfirmReaderResult.ToString();

		public override int MessageId
		{
			get;
		}

		public override string FormatKey
		{
			get
			{
				// Ids 1 to 3 have matching cases here and in DefaultFormatString; a new id needs a
				// case in both switches, or it falls to the generic default.
				switch (MessageId)
				{
					case 2:
						return "ConfirmReaderFormatString_Confirmed";
					case 1:
						return "ConfirmReaderFormatString_Failed";
					case 3:
						return "ConfirmReaderFormatString_AutoConfirm";
					default:
						return "Confirm Reader Custom Message";
				}
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				switch (MessageId)
				{
					case 2:
						return "'{0}' is confirmed.";
					case 1:
						return "'{0}' failed to confirm.";
					case 3:
						return "'{0}' is enabled and will be automatically confirmed.";
					default:
						return "Confirm Reader Custom Message";
				}
			}
		}

		/// <summary>
		/// Lists the object name first and the result second, translated as an enum value; the
		/// default strings use only '{0}'.
		/// </summary>
		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// A fresh array is built on each read.
				return new List<FormatTagData>()
				{
					new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new FormatTagData(TAG_ConfirmReaderResult, LogFormatTranslationOptions.Enum)
				}.ToArray();
			}
		}

		/// <summary>
		/// Derives the resource base name from the assembly of the runtime type: in an assembly
		/// named X it is "X.Properties.Resources".
		/// </summary>
		public override string ResourceName => GetType().Assembly.GetName().Name + ".Properties.Resources";
	}
}
