using System;
using System.Globalization;
using System.Resources;
using System.Text;

using LanneDex.NextGen.SolriRex.CustomJournalFormats.Properties;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
	/// <summary>
	/// Display the journal log message store on hardware journal log
	/// </summary>
	public class CardFormatErrorJournalLogType : JournalLogTypeBase
	{
		private readonly string TAG_CardFormatErrorCode = CardFormatErrorTag.CardFormatErrorCode.ToString();
		private readonly System.Type _cardFormatErrorResultInfoType = typeof(CardFormatErrorJournalCodeInfo);
		private readonly System.Type _resourceType = typeof(Resources);

		/// <summary>
		/// Name comes from the runtime type, so renaming this class changes the name this journal
		/// log type is registered and looked up by.
		/// </summary>
		public override string Name => GetType().Name;
		public override Type FormatBaseType => typeof(CardFormatErrorMessageFormat);

		private const string DsrCustomGuidEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexDsrGuidEditorAdapter";
		private const string DsrCustomObjectEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexDsrObjectEditorAdapter";
		
		/// <summary>
		/// Adds two default filters after the base ones: the DSR the entry concerns, and the card
		/// format error code carried in the message XML.
		/// </summary>
		protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
		{
			base.CreateDefaultExpression(expression);

			// Resource strings are read from this assembly's Resources, so the filter captions
			// follow the current UI culture.
			ResourceManager resourceManager = new ResourceManager(_resourceType.FullName, _resourceType.Assembly);

			// Equals edits the value through the DSR GUID editor adapter and ValueInList through the
			// DSR object editor adapter; both are named by type-name string only, so a renamed
			// client class is not caught at compile time.
			expression.AddCriteria(new MessageTypeQueryCriteria("ObjectIdentity", resourceManager.GetString("MessageTypeQuery_DSR", CultureInfo.CurrentCulture), typeof(System.Guid).FullName, new MessageTypeQueryCriteria.OperatorDefinition[] { new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, DsrCustomGuidEditorAdapter), new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ValueInList, DsrCustomObjectEditorAdapter) }));
			// The caption key is built from the tag name, so a resource named "MessageTypeQuery_"
			// plus the CardFormatErrorCode tag must exist or GetString returns null.
			expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", TAG_CardFormatErrorCode, resourceManager.GetString("MessageTypeQuery_" + TAG_CardFormatErrorCode, CultureInfo.CurrentCulture), _cardFormatErrorResultInfoType.FullName, QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));

		}
	}

	/// <summary>
	/// RuntimeEnum that displays the CardFormatErrorCode
	/// </summary>
	public class CardFormatErrorJournalCodeInfo : RuntimeEnum<CardFormatErrorJournalCode>
	{
		/// <summary>
		/// Parameterless constructor kept beside the named one so the runtime enum can be created
		/// without a value.
		/// </summary>
		public CardFormatErrorJournalCodeInfo()
		{
		}

		public CardFormatErrorJournalCodeInfo(string name)
			: base(name)
		{
		}
	}
}
