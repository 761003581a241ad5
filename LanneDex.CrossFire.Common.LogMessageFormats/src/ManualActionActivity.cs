using System.Collections.Generic;
using System.Reflection;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats.Properties;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
	/// <summary>
	/// ManualActionActiviy MessageType Query/Filter.
	/// </summary>
	public class ManualActionActivity : JournalLogTypeBase
	{
		/// <summary>
		/// Messages of this log type are built from ManualActionFormat and its numbered subclasses.
		/// </summary>
		public override System.Type FormatBaseType
		{
			get { return typeof(ManualActionFormat); }
		}

		public override string Name
		{
			get { return "ManualAction"; }
		}

		/// <summary>
		/// Gets the name of the resources of the log.
		/// </summary>        
		public override string ResourceName
		{
			// Resource base name, built as the assembly name plus ".Properties.Resources".
			get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
		}

		/// <summary>
		/// The custom actioncode type enum used in Runtime Query editor panel.
		/// </summary>
		public class ActionCodeRuntimeEnum : RuntimeEnum<Shared.JournalLogActionCode>
		{
			public ActionCodeRuntimeEnum()
			{
			}

			public ActionCodeRuntimeEnum(string name)
				: base(name)
			{
			}
		}

		/// <summary>
		/// Create the default message type query expression.
		/// </summary>
		/// <param name="expression">The expression used in Query editor.</param>
		protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
		{
			//Call the base class method so that the default expression will be created.
			base.CreateDefaultExpression(expression);

			// The operator criterion filters on the PrimaryObjectName column with In only.
			expression.AddCriteria(new MessageTypeQueryCriteria(
				// Criteria data type enum in Crossfire database.
				"PrimaryObjectName",
				// The localized name for the query item or user.
				Resources.MessageTypeQuery_Operators,
				// The data type of the criteria.
				typeof(string).FullName,
				// The query operator
				QueryOperator.ValueInList,
				// The editor panel
				"LanneDex.CrossFire.Client.ClientComponents.Logs.OperatorNameEditorAdapter"));

			// Create Criteria for TargetObjectType
			expression.AddCriteria(new MessageTypeQueryCriteria(
				// Criteria data type enum in Crossfire database.
				"SecondaryObjectIdentity",
				// The localized name for the query item or user.
				Resources.MessageTypeQuery_TargetObjects,
				// The data type of the criteria.
				typeof(System.Guid).FullName,
				//Support operators that suitable for guid & ObjectType.
				new MessageTypeQueryCriteria.OperatorDefinition[]
				{
					//Create the guid criteria editor with the control defined by the user.
					new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.ValueInList, "LanneDex.CrossFire.Client.ClientComponents.Query.GuidEditorAdapter"),

					//Create the ObjectType criteria editor with the control defined by the user.
					new MessageTypeQueryCriteria.OperatorDefinition(QueryOperator.GenericReturnObjects, "LanneDex.CrossFire.Client.ClientComponents.Query.ObjectInQueryEditorAdapter")
				}));

			// Create Criteria for ActionCode
			expression.AddCriteria(new MessageTypeQueryCriteria(
				// Criteria data type enum in Crossfire database.
				"XmlMessage",
				"ActionCode".ToString(),
				// The localized name for the query item or user.
				Resources.MessageTypeQuery_ActionCode,
				// The data type of the criteria.
				typeof(ActionCodeRuntimeEnum).FullName,
				// The query operator
				QueryOperator.ValueInList,
				// The editor panel
				"LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));
		}

		/// <summary>
		/// This singleton class cache Journallog ManualAction and Format ID info.
		/// </summary>
		public class ManualActionJournal
		{
			/// <summary>
			/// private instacnce
			/// </summary>
			private static ManualActionJournal _instance;

			/// <summary>
			/// The map that stores Journallog Manual Actions and format ID. 
			/// </summary>
			private Dictionary<string, int> _journallogManualActionMap = new Dictionary<string, int>();
			
			/// <summary>
			/// Builds a map from action code name to format ID from the attribute on each enum
			/// field. GetFields also returns the enum's value__ field, which has no attribute and
			/// so is left out.
			/// </summary>
			public ManualActionJournal()
			{
				FieldInfo[] fis = typeof(ManualActionFormat.JournalLogActionCode).GetFields();
				if (fis != null)
				{
					foreach (FieldInfo fi in fis)
					{
						if (fi != null)
						{
							object[] attributes = fi.GetCustomAttributes(typeof(JournalLogManualActionCodeFormatAttribute), false);
							if (attributes.Length == 1 && attributes[0] != null)
							{
								_journallogManualActionMap[fi.Name] = ((JournalLogManualActionCodeFormatAttribute)attributes[0]).Format;
							}
						}
					}
				}
			}

			/// <summary>
			/// Gets the only Instance of the ManualActionJournal.
			/// </summary>
			public static ManualActionJournal Instance
			{
				get
				{
					// Not thread safe: racing first calls can each build an instance; only the
					// last one assigned is kept.
					if (_instance == null) _instance = new ManualActionJournal();
					return _instance;
				}
			}

			/// <summary>
			/// Get the format id based on the manual action code.
			/// </summary>
			/// <param name="code">The manual code</param>
			/// <returns>The format id</returns>
			public int GetManualActionFormat(string code)
			{
				if (_journallogManualActionMap.ContainsKey(code))
				{
					return _journallogManualActionMap[code];
				}

				// Unknown codes return 0, which is also a real format ID, so a caller cannot tell
				// a miss from format 0.
				return 0;
			}
		}
	}
}
