using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats.Properties;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
	/// <summary>
	/// Description of Log entities related to CardRejectedFormat, but not part of the message itself
	/// </summary>
	public class CardRejected : JournalLogTypeBase
	{
		/// <summary>
		/// Base type of the formats of this Log type
		/// </summary>
		public override Type FormatBaseType
		{
			// Formats that derive from CardRejectedFormat are grouped under this log type.
			get { return typeof(CardRejectedFormat); }
		}

		/// <summary>
		/// Name of the Log type description
		/// </summary>
		public override string Name
		{
			// The type's own name is used, so renaming the class changes the name of the log type.
			get { return GetType().Name; }
		}

		/// <summary>
		/// Name of the resource containing Log type description
		/// </summary>
		public override string ResourceName
		{
			get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
		}

		/// <summary>
		/// Adds Log type, described in this file, to messages query's criterias
		/// </summary>
		/// <param name="expression">messages query as it known yet</param>
		protected override void CreateDefaultExpression(LanneDex.CrossFire.Common.Shared.MessageTypeQueryExpression expression)
		{
			// The base criteria are added first, and the criteria for this log type are added
			// after them.
			base.CreateDefaultExpression(expression);
            // The person filter matches the identity column and offers two operators: Equal with a
            // single-GUID editor, and InList with an object picker.
            expression.AddCriteria(new MessageTypeQueryCriteria("PrimaryObjectIdentity", Resources.MessageTypeQuery_Personnel, typeof(Guid).FullName,
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.PersonnelGuidEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ValueInList, "LanneDex.NextGen.Client.ClientComponents.Logs.PersonnelObjectEditorAdapter")));
            // The door filter works the same way on SecondaryObjectIdentity.
            expression.AddCriteria(new MessageTypeQueryCriteria("SecondaryObjectIdentity", Resources.MessageTypeQuery_Doors, typeof(Guid).FullName,
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.DoorGuidEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ValueInList, "LanneDex.NextGen.Client.ClientComponents.Logs.DoorObjectEditorAdapter")));
            // The direction is read from the journal XML under the Direction tag name and
            // matched with Equal, using the AccessDirectionCode enum editor.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", JournalXmlTagCardRejected.Direction.ToString(),
                Resources.MessageTypeQuery_Direction, "LanneDex.NextGen.Common.LogMessageFormats.AccessDirectionCode",
                QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
            // The type is referred to by name with '+', the reflection form for a nested type. It
            // refers to RejectCode below, so renaming or moving that class breaks this filter.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", JournalXmlTagCardRejected.RejectCode.ToString(),
                Resources.MessageTypeQuery_RejectCode, "LanneDex.NextGen.Common.LogMessageFormats.CardRejected+RejectCode",
                QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
            // The escort option is matched in the XML by the literal tag name "EscortOptions"
            // rather than by an enum member.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", "EscortOptions",
                Resources.MessageTypeQuery_EscortOption,
                "LanneDex.NextGen.Common.LogMessageFormats.EscortOption", QueryOperator.Equals,
                "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
            // The area lookup filters on ThirdObjectIdentity, with the same Equal and InList pair
            // of editors.
            expression.AddCriteria(new MessageTypeQueryCriteria("ThirdObjectIdentity", Resources.MessageTypeQuery_AreaLookup, typeof(Guid).FullName,
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.AreaGuidEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ValueInList, "LanneDex.NextGen.Client.ClientComponents.Logs.AreaObjectEditorAdapter")));
            // The area name is taken from the XML tag name defined for the admitted-card journal.
            // It can be matched with Equal or NotEqual, and both use the same name-selection
            // editor.
            expression.AddCriteria(new MessageTypeQueryCriteria("XmlMessage", JournalXmlTagCardAdmitted.Area.ToString(), Resources.MessageTypeQuery_AreaNames, typeof(String).FullName,
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.Equals, "LanneDex.NextGen.Client.ClientComponents.Logs.AreaNameSelectionEditorAdapter"),
                new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.NotEquals, "LanneDex.NextGen.Client.ClientComponents.Logs.AreaNameSelectionEditorAdapter")));
		}

		/// <summary>
		/// Describing class of reject codes, the same what in
		/// JournalLogCardRejectCode, except for the ignored ones & name is translated
		/// </summary>
		public class RejectCode : RuntimeEnum<CardRejectedFormat.JournalLogCardRejectCode>
		{
			/// <summary>
			/// Elements of Enum JournalLogCardRejectCode
			/// that are not in use
			/// </summary>
			private static List<string> _ignoredValues = new List<string>
			{
				CardRejectedFormat.JournalLogCardRejectCode.LinkedAsset.ToString(),
				CardRejectedFormat.JournalLogCardRejectCode.CarpoolDriverMismatch.ToString(),
				CardRejectedFormat.JournalLogCardRejectCode.AfterHoursNotEnabled.ToString(),
				CardRejectedFormat.JournalLogCardRejectCode.AfterHoursNotEnabledForReader.ToString(),
				CardRejectedFormat.JournalLogCardRejectCode.WASUnknownPin.ToString(),
				CardRejectedFormat.JournalLogCardRejectCode.Admit.ToString(),
				CardRejectedFormat.JournalLogCardRejectCode.IllegalRejectCode.ToString(),
				CardRejectedFormat.JournalLogCardRejectCode.ExtendedCard.ToString(),
				CardRejectedFormat.JournalLogCardRejectCode.NotDownloaded.ToString(),
				CardRejectedFormat.JournalLogCardRejectCode.MultipleCard.ToString()
			};

			/// <summary>
			/// For Tokenizer usage
			/// </summary>
			public RejectCode()
			{
			}

			/// <summary>
			/// For tests
			/// </summary>
			/// <param name="name"></param>
			public RejectCode(string name) : base(name)
			{
			}

			/// <summary>
			/// Translates name
			/// </summary>
			/// <param name="cuture">The language for the translation</param>
			/// <returns></returns>
			public override string GetTranslatedName(CultureInfo cuture)
			{
				// Name is used directly as the resource key, and the culture argument is not used:
				// the lookup goes through the ResourceManager's current UI culture. Each reject
				// code shown needs a resource entry under its exact enum name.
				return Resources.ResourceManager.GetString(Name);
			}

			/// <summary>
			/// Returns all available names and values, with the exception
			/// of the ignored ones, ordered by translated name.
			/// </summary>
			/// <returns></returns>
			public override IEnumerable<RuntimeEnum> GetValues()
			{
				// Values are compared by Name string, so ignored entries must match the enum
				// member names exactly. The remaining values are sorted by their translated text,
				// so the order can change with the language.
				return base.GetValues().Where(item => !_ignoredValues.Contains(item.Name)).OrderBy(item => item.TranslatedName);
			}
		}
	}
}
