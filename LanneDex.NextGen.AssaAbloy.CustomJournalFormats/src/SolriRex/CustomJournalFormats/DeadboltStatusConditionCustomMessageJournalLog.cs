/*
 * Defines the deadbolt status journal entry for a door.
 * SolriRexDeadboltStatusCustomMessageJournalLog hands its format and option types through the
 * generic DeadboltStatusCustomMessageJournalLog to DeadboltStatusCustomMessageJournalLogBase. That
 * base class keeps them and builds a door filter and a status filter in CreateDefaultExpression.
 * DeadboltStatusCustomMessageFormat picks its key and text by message id; the thrown and retracted
 * subclasses share both and differ only in their id.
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
	/// Sets the name and namespace this type carries in serialized XML.
	/// </summary>
	[XmlType(TypeName = "SolriRexDeadboltStatusOptionInfo", Namespace = "LanneDex.NextGen.SolriRex.CustomJournalFormats")]
	public class SolriRexDeadboltStatusOptionInfo : SolriRexCustomDeadboltStatusOptionInfo
	{
		/// <summary>
		/// Public parameterless constructor for XmlSerializer, which cannot create the type without
		/// one.
		/// </summary>
		public SolriRexDeadboltStatusOptionInfo() { }

		public SolriRexDeadboltStatusOptionInfo(string name) : base(name) { }
	}

	public class SolriRexDeadboltStatusCustomMessageJournalLog : DeadboltStatusCustomMessageJournalLog<SolriRexDeadboltStatusCustomMessageFormat, SolriRexDeadboltStatusOptionInfo>
	{
		private const string SolriRexDoorGuidEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexDoorGuidEditorAdapter";
		private const string SolriRexDoorObjectEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexDoorObjectEditorAdapter";

		/// <summary>
		/// Being protected, this constructor can be called only from a derived class; it passes the
		/// door adapter type names and the Resources type used for the filter labels.
		/// </summary>
		protected SolriRexDeadboltStatusCustomMessageJournalLog()
			: base("LanneDex.NextGen.Client.SolriRexClient.SolriRexDoorGuidEditorAdapter",
				"LanneDex.NextGen.Client.SolriRexClient.SolriRexDoorObjectEditorAdapter",
				typeof(Resources))
		{
		}

		/// <summary>
		/// Returns the runtime type's name, so a derived log reports its own name.
		/// </summary>
		public override string Name => GetType().Name;
	}

	public class SolriRexDeadboltStatusCustomMessageFormat : DeadboltStatusCustomMessageFormat
	{
		/// <summary>
		/// Id 0 hits the default branches, giving "Deadbolt Status Custom Message" as both key and
		/// text.
		/// </summary>
		public SolriRexDeadboltStatusCustomMessageFormat() : base(0) { }

		public SolriRexDeadboltStatusCustomMessageFormat(int msgId) : base(msgId) { }
	}

	public class SolriRexDeadboltStatusThrown : SolriRexDeadboltStatusCustomMessageFormat
	{
		/// <summary>
		/// Id 1 uses the same key and text as id 2.
		/// </summary>
		public SolriRexDeadboltStatusThrown() : base(1) { }
	}

	public class SolriRexDeadboltStatusRetracted : SolriRexDeadboltStatusCustomMessageFormat
	{
		/// <summary>
		/// Id 2 shares key and text with id 1, so the format alone does not tell thrown from
		/// retracted.
		/// </summary>
		public SolriRexDeadboltStatusRetracted() : base(2) { }
	}
}
namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
	/// <summary>
	/// The message info appended to the DeadboltStatus notification.
	/// </summary>
	public abstract class DeadboltStatusCustomMessageJournalLog<TMsgFormat, TCustomMessageOptionInfo> : DeadboltStatusCustomMessageJournalLogBase
		where TMsgFormat : DeadboltStatusCustomMessageFormat
		where TCustomMessageOptionInfo : SolriRexCustomDeadboltStatusOptionInfo
	{
		/// <summary>
		/// Turns the generic arguments into Type objects and forwards them, with the door adapter
		/// names last, in the base constructor's order.
		/// </summary>
		protected DeadboltStatusCustomMessageJournalLog(string doorGuidEditorAdapter,
			string doorObjectEditorAdapter,
			Type resourceInfo)
			: base(typeof(TMsgFormat),
				typeof(TCustomMessageOptionInfo),
				resourceInfo,
				doorGuidEditorAdapter,
				doorObjectEditorAdapter)
		{
		}
	}

	/// <summary>
	/// RuntimeEnum that displays the DeadboltStatus notification.
	/// </summary>
	[XmlType(TypeName = "SolriRexCustomDeadboltStatusOptionInfo", Namespace = "LanneDex.NextGen.SolriRex.CustomJournalFormats")]
	public abstract class SolriRexCustomDeadboltStatusOptionInfo : RuntimeEnum<DeadboltStatus>
	{
		public SolriRexCustomDeadboltStatusOptionInfo()
		{
		}

		public SolriRexCustomDeadboltStatusOptionInfo(string name)
			: base(name)
		{
		}
	}

	/// <summary>
	/// Display the journal log message store on Journal Log share DLL.
	/// </summary>
	public abstract class DeadboltStatusCustomMessageJournalLogBase : JournalLogTypeBase
	{
		protected DeadboltStatusCustomMessageJournalLogBase(System.Type formatBase,
			System.Type customMessageOptionInfo,
			System.Type resourceInfo,
			string doorGuidEditorAdapter,
			string doorObjectEditorAdapter)
		{
			// Stores the constructor arguments only; resourceInfo must be non-null because
			// CreateDefaultExpression reads it without a check.
			this.FormatBaseType = formatBase;
			this.ResourceInfoType = resourceInfo;
			this.CustomMessageOptionInfoType = customMessageOptionInfo;
			DoorGuidEditorAdapter = doorGuidEditorAdapter;
			DoorObjectEditorAdapter = doorObjectEditorAdapter;
		}

		/// <summary>
		/// May be null, in which case the status filter is left out.
		/// </summary>
		protected Type CustomMessageOptionInfoType { get; }

		protected Type ResourceInfoType { get; }

		protected string DoorGuidEditorAdapter { get; }

		protected string DoorObjectEditorAdapter { get; }

		public override Type FormatBaseType { get; }

		protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
		{
			// Base criteria come first; the door and status filters are appended after them.
			base.CreateDefaultExpression(expression);
			var resourceManager = new ResourceManager(ResourceInfoType.FullName, ResourceInfoType.Assembly);

			// The label for the door filter comes from the key
			// "MessageTypeQuery_DeadboltStatusCondition" in the current culture.
			var deadboltConditionResult = resourceManager.GetString("MessageTypeQuery_DeadboltStatusCondition", CultureInfo.CurrentCulture);
			// The filter holds a Guid: Equals is edited with the door GUID adapter and ValueInList
			// with the door object adapter.
			expression.AddCriteria(new MessageTypeQueryCriteria("ObjectIdentity",
				deadboltConditionResult,
				typeof(Guid).FullName,
				new MessageTypeQueryCriteria.OperatorDefinition[]
				{
					new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, DoorGuidEditorAdapter),
					new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ValueInList, DoorObjectEditorAdapter)
				}));

			var xmlMessage = resourceManager.GetString("MessageTypeQuery_DeadboltStatusConditionJournalMessage", CultureInfo.CurrentCulture);
			// Only the status filter depends on the option type; the door filter is added in every
			// case.
			if (CustomMessageOptionInfoType != null)
			{
				expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage",
					JournalXmlTagCustomMessage.CustomMessage.ToString(),
					xmlMessage,
					CustomMessageOptionInfoType.FullName, QueryOperator.Equals,
					"LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
			}
		}
	}

	/// <summary>
	/// Base class for journal format of deadbolt status notification.
	/// </summary>
	public class DeadboltStatusCustomMessageFormat : MessageFormatBase
	{
		protected DeadboltStatusCustomMessageFormat(int msgId)
		{
			this.MessageId = msgId;
		}

		/// <summary>
		/// Comes from the same enum member as the XmlMessage filter tag, so the filter looks at the
		/// tag this format lists.
		/// </summary>
		public static string TAG_CustomMessage_Code = JournalXmlTagCustomMessage.CustomMessage.ToString();

		public override int MessageId { get; }

		public override string FormatKey
		{
			get
			{
				// Ids 1 and 2 share one key; any other id gets the generic text as its key.
				switch (MessageId)
				{
					case 1:
					case 2:
						return "DeadboltStatusCustomMessageFormat";
					default:
						return "Deadbolt Status Custom Message";
				}
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				switch (MessageId)
				{
					case 1:
					case 2:
						return "Deadbolt on door '{0}' is '{1}'.";
					default:
						return "Deadbolt Status Custom Message";
				}
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// Lists the object name first, then the status code, translated as an enum.
				return new List<FormatTagData>()
				{
					new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
					new FormatTagData(TAG_CustomMessage_Code, LogFormatTranslationOptions.Enum)
				}.ToArray();
			}
		}

		/// <summary>
		/// Takes the resource base name from the runtime type's assembly, for example
		/// "X.Properties.Resources" for an assembly named X.
		/// </summary>
		public override string ResourceName => GetType().Assembly.GetName().Name + ".Properties.Resources";
	}
}
