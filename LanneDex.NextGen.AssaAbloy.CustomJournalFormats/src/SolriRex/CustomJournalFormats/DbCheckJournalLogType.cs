/*
 * Defines how database-check journal entries are queried. After the base criteria,
 * CreateDefaultExpression adds a DSR identity filter and a filter on the DbCheckCode tag of the
 * XML message, whose values are offered from DbCheckJournalCodeInfo. Labels are read from the
 * assembly's Resources through a ResourceManager built on each call.
 */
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
	/// Display the database check journal code message store in journal log
	/// </summary>
	public class DbCheckJournalLogType : JournalLogTypeBase
	{
		/// <summary>
		/// Holds the enum member name "DbCheckCode", which serves both as the XML tag filtered on
		/// and as the suffix of the label's resource key.
		/// </summary>
		private readonly string TAG_DbCheckCode = DbCheckTag.DbCheckCode.ToString();
		private readonly System.Type _dbCheckResultInfoType = typeof(DbCheckJournalCodeInfo);
		private readonly System.Type _resourceType = typeof(Resources);

		public override string Name => GetType().Name;
		/// <summary>
		/// Names DbCheckMessageFormat as the format base type for this log.
		/// </summary>
		public override Type FormatBaseType => typeof(DbCheckMessageFormat);

		private const string DsrCustomGuidEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexDsrGuidEditorAdapter";
		private const string DsrCustomObjectEditorAdapter = "LanneDex.NextGen.Client.SolriRexClient.SolriRexDsrObjectEditorAdapter";

		protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
		{
			base.CreateDefaultExpression(expression);

			ResourceManager resourceManager = new ResourceManager(_resourceType.FullName, _resourceType.Assembly);

			expression.AddCriteria(new MessageTypeQueryCriteria("ObjectIdentity", resourceManager.GetString("MessageTypeQuery_DSR", CultureInfo.CurrentCulture), typeof(System.Guid).FullName, new MessageTypeQueryCriteria.OperatorDefinition[] { new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, DsrCustomGuidEditorAdapter), new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ValueInList, DsrCustomObjectEditorAdapter) }));
			// The label key is built as "MessageTypeQuery_" plus the tag, giving
			// "MessageTypeQuery_DbCheckCode"; the Equals operator is edited with the enum editor.
			expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", TAG_DbCheckCode, resourceManager.GetString("MessageTypeQuery_" + TAG_DbCheckCode, CultureInfo.CurrentCulture), _dbCheckResultInfoType.FullName, QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
		}
	}

	/// <summary>
	/// RuntimeEnum that displays the database check code
	/// </summary>
	public class DbCheckJournalCodeInfo : RuntimeEnum<DbCheckJournalCode>
	{
		public DbCheckJournalCodeInfo()
		{
		}

		public DbCheckJournalCodeInfo(string name)
			: base(name)
		{
		}
	}
}
