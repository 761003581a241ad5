/*
 * Builds the argument arrays for the journal query and analytics stored procedures, and turns the
 * search criteria into an XML string and back so they can be stored. Initialize, run from the
 * constructor, creates the helpers and lists that the generate methods and QueryParamsAsString
 * read, so those members expect non-null properties unless a caller replaces them. Both generate
 * methods first fill SearchObjects from SearchObjectIdentifiers when it holds no value, then
 * normalise the time window. ConvertMessageTypes is separate: it resolves type full names through
 * TypeManager by reflection and wraps their display names in the data/object XML form.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
	public class JournalQuerySPParams : ReportQuerySPParams, IHistoricalQueryParams
	{
		#region Constants and Fields
		/// <summary>
		/// Outer wrapper for ConvertMessageTypesToXml; with names "A" and "B" the result is
		/// &lt;data&gt;&lt;object MessageType="A"/&gt;&lt;object MessageType="B"/&gt;&lt;/data&gt;.
		/// </summary>
		private const string SPFormatString = "<data>{0}</data>";
		private const string MessageTypeFormatString = "<object MessageType=\"{0}\"/>";
		/// <summary>
		/// Element names handed to the ObjectSearchHelper instances built in Initialize and in the
		/// generate methods.
		/// </summary>
		public const string ObjectNameNode = "ObjectName";
		public const string ObjectTypeNode = "ObjectType";
		public const string ObjectGUIDNode = "ObjectGUID";
		#endregion

		#region Constructor
		/// <summary>
		/// Passing Journal sets ReportType, which the QueryParamsAsString getter writes out, so
		/// stored strings contain the text that GenerateReportQuerySPParams looks for.
		/// </summary>
		public JournalQuerySPParams()
			: base(ObservableCollectionCriteria.SearchType.Journal)
		{
			// Initialize is virtual and called here, so an override in a subclass runs before that
			// subclass's own constructor body.
			Initialize();
		}

		#endregion

		#region Properties
		public override string AnalyticSP
		{
			get { return "TORLEVO.Enterprise.Server.Journal.JournalAnalyticsSP"; }
		}

		public override string ExecuteSP
		{
			get { return "TORLEVO.Enterprise.Server.Journal.JournalQuerySP"; }
		}
		#endregion

		#region Methods
		protected virtual void Initialize()
		{
			this.MessageTypes = new List<string>();
			this.SearchNames = new ObjectSearchHelper() { NodeName = ObjectNameNode };
			this.SearchObjects = new ObjectSearchHelper() { NodeName = ObjectGUIDNode };
			this.SearchTypes = new ObjectSearchHelper() { NodeName = ObjectTypeNode };
			this.SearchObjectIdentifiers = new List<ObjectIdentifier>();
			this.XmlQuery = new XmlSearchHelper();
			this.TimeZoneQuery = new TimeZoneQueryHelper();
		}

		public override object[] GenerateReportParams()
		{
			// Identifiers loaded by the QueryParamsAsString setter only reach the query through
			// this step, which turns each identifier's Guid into a string under the ObjectGUID
			// node.
			if (!this.SearchObjects.HasValue)
			{
				this.SearchObjects = new ObjectSearchHelper(this.SearchObjectIdentifiers.Select(c => c.Guid.ToString()).ToList(), JournalQuerySPParams.ObjectGUIDNode);
			}
			
			// An unset UTCStart (MinValue or MaxValue) becomes SqlDateTime.MinValue.Value and is
			// also written back to the property, while an unset UTCEnd becomes the current UTC
			// time for this call only.
			return new object[]
			{
				this.MessageTypes == null ? null : this.MessageTypes.ToArray(),
				this.UTCStart == DateTime.MinValue || this.UTCStart == DateTime.MaxValue ? this.UTCStart = SqlDateTime.MinValue.Value : this.UTCStart,
				this.UTCEnd == DateTime.MinValue || this.UTCEnd == DateTime.MaxValue ? DateTime.UtcNow : this.UTCEnd,
				this.SearchNames.GenerateSearchString(),
				this.SearchObjects.GenerateSearchString(),
				this.SearchTypes.GenerateSearchString(),
				this.SearchAdditionalInfo,
				this.XmlQuery.HasValue ? this.XmlQuery.CreateQueryStatement() : null,
				this.Sort
			};
		}

		/// <summary>
		/// Matches GenerateReportParams except that SearchAdditionalInfo and Sort are left out and
		/// the time zone query statement is added last.
		/// </summary>
		public override object[] GenerateAnalyticParams()
		{
			if (!this.SearchObjects.HasValue)
			{
				this.SearchObjects = new ObjectSearchHelper(this.SearchObjectIdentifiers.Select(c => c.Guid.ToString()).ToList(), JournalQuerySPParams.ObjectGUIDNode);
			}
			
			return new object[]
			{
				this.MessageTypes == null ? null : this.MessageTypes.ToArray(),
				this.UTCStart == DateTime.MinValue || this.UTCStart == DateTime.MaxValue ? this.UTCStart = SqlDateTime.MinValue.Value : this.UTCStart,
				this.UTCEnd == DateTime.MinValue || this.UTCEnd == DateTime.MaxValue ? DateTime.UtcNow : this.UTCEnd,
				this.SearchNames.GenerateSearchString(),
				this.SearchObjects.GenerateSearchString(),
				this.SearchTypes.GenerateSearchString(),
				this.XmlQuery.HasValue ? this.XmlQuery.CreateQueryStatement() : null,
				this.TimeZoneQuery.CreateQueryStatement()
			};
		}

		public override string QueryParamsAsString
		{
			get
			{
				StringBuilder sb = new StringBuilder();

				// The root element is named after the CoreReport full type name, and the setter
				// reads children of whatever root it finds.
				sb.AppendFormat("<{0}>", typeof(CoreReport).FullName);

				sb.Append("<MessageTypes>");
				foreach (var eMsg in this.MessageTypes)
				{
					sb.AppendFormat("<MessageType>{0}</MessageType>", eMsg);
				}
				sb.Append("</MessageTypes>");

				sb.AppendFormat("<SearchNames>{0}</SearchNames>", this.SearchNames.GenerateSearchString());

				// SearchTypes is saved only when SaveValues is true; otherwise the null argument
				// gives an empty element.
				sb.AppendFormat("<SearchTypes>{0}</SearchTypes>", this.SearchTypes.SaveValues ? this.SearchTypes.GenerateSearchString() : null);

				sb.Append("<SearchObjects>");
				// Each identifier is written with ToEncodedString, and the setter rebuilds it by
				// passing that text to the ObjectIdentifier constructor.
				if (this.SearchObjects!= null && this.SearchObjectIdentifiers.Count > 0)
				{
					foreach (var eObject in this.SearchObjectIdentifiers)
					{
						sb.AppendFormat("<SearchObject>{0}</SearchObject>", eObject.ToEncodedString());
					}
				}
				sb.Append("</SearchObjects>");

				// Times are stored as tick counts so the setter can rebuild them exactly with new
				// DateTime(ticks).
				sb.AppendFormat("<UTCStart>{0}</UTCStart>", this.UTCStart.Ticks);
				sb.AppendFormat("<UTCEnd>{0}</UTCEnd>", this.UTCEnd.Ticks);

				sb.AppendFormat("<ReportType>{0}</ReportType>", this.ReportType);

				// The element is left out entirely when there is no query, so the setter keeps the
				// XmlSearchHelper from Initialize.
				if (this.XmlQuery.HasValue)
				{
					sb.AppendFormat("<XmlQuery>{0}</XmlQuery>", this.XmlQuery.CreateQueryStatement());
				}

				sb.AppendFormat("</{0}>", typeof(CoreReport).FullName);
				return sb.ToString();
			}
			// Every element is optional, and a missing one leaves the current value. MessageTypes
			// and SearchObjectIdentifiers are added to rather than cleared, so setting the same
			// string twice doubles their entries.
			set
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(value);
				var rootElem = doc.DocumentElement;

				var msgTypes = rootElem.SelectSingleNode("MessageTypes");
				if (msgTypes != null)
				{
					foreach (XmlNode eMsg in msgTypes.ChildNodes)
					{
						this.MessageTypes.Add(eMsg.InnerText);
					}
				}

				var searchNames = rootElem.SelectSingleNode("SearchNames");
				if (searchNames != null)
				{
					this.SearchNames = new ObjectSearchHelper(searchNames.InnerXml);
				}

				var searchTypes = rootElem.SelectSingleNode("SearchTypes");
				if (searchTypes != null)
				{
					this.SearchTypes = new ObjectSearchHelper(searchTypes.InnerXml);
				}

				var searchObjs = rootElem.SelectSingleNode("SearchObjects");
				if (searchObjs != null)
				{
					foreach (XmlNode eObject in searchObjs.ChildNodes)
					{
						this.SearchObjectIdentifiers.Add(new ObjectIdentifier(eObject.InnerXml));
					}
				}

				var utcStart = rootElem.SelectSingleNode("UTCStart");
				if (utcStart != null)
				{
					this.UTCStart = new DateTime(Convert.ToInt64(utcStart.InnerText));
				}

				var UTCEnd = rootElem.SelectSingleNode("UTCEnd");
				if (UTCEnd != null)
				{
					this.UTCEnd = new DateTime(Convert.ToInt64(UTCEnd.InnerText));
				}

				var rType = rootElem.SelectSingleNode("ReportType");
				if (rType != null)
				{
					// Enum.Parse throws if the stored text is not a SearchType name.
					this.ReportType = (ObservableCollectionCriteria.SearchType)Enum.Parse(typeof(ObservableCollectionCriteria.SearchType), rType.InnerText);
				}

				var xmlQuery = rootElem.SelectSingleNode("XmlQuery");
				if (xmlQuery != null)
				{
					this.XmlQuery = new XmlSearchHelper(xmlQuery.InnerXml);
				}
			}
		}

		public List<string> MessageTypes { get; set; }
		public DateTime UTCStart { get; set; }
		public DateTime UTCEnd { get; set;  }
		public ObjectSearchHelper SearchNames { get; set; }
		public ObjectSearchHelper SearchObjects { get; set; }
		public List<ObjectIdentifier> SearchObjectIdentifiers { get; set; }
		public ObjectSearchHelper SearchTypes { get; set; }
		public string SearchAdditionalInfo { get; set; }
		public XmlSearchHelper XmlQuery { get; set; }
		public TimeZoneQueryHelper TimeZoneQuery { get; set; }

		/// <summary>
		/// This will convert the possible message types to an xml representation that the stored procedure requires.
		/// If the type is a hybrid type, then the xml representation will include the type itself and all supported
		/// message formats specified by the "RelatedFormatTypeFullNames" property.
		/// </summary>
		/// <param name="messageTypeParam">Should be either a string full name of a type or a string[] of full names of types</param>
		public static string ConvertMessageTypes(object messageTypeParam)
		{
			List<string> searchTypes = new List<string>();
			List<object> allowedTypes = new List<object>();
			string result = null;
			
			if (messageTypeParam != null)
			{
				// A non-empty string gives one entry and a string array gives all its entries. Any
				// other input leaves the list empty and the method returns null.
				if (messageTypeParam is string && !string.IsNullOrEmpty((string)messageTypeParam))
				{
					searchTypes.Add((string)messageTypeParam);
				}
				else if (messageTypeParam is string[])
				{
					searchTypes.AddRange(messageTypeParam as string[]);
				}

				string nameOfType = string.Empty;

				foreach (var eType in searchTypes)
				{
					// Names that TypeManager cannot resolve are skipped without error.
					Type testType = TypeManager.Instance[eType];
					if (testType != null)
					{
						// With CreateInstance and no arguments, reflection calls the type's
						// parameterless constructor, public or not, so that the instance Name
						// property can be read.
						var testTypeObj = testType.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
							null, null, System.Globalization.CultureInfo.InvariantCulture);

						// Check to see if the Type we have is a hybrid message type
						if (testType.GetInterface(typeof(IHybridMessageFormat).FullName) != null &&
							testTypeObj != null)
						{
							// For hybrid types the related format names are added before the
							// type's own name, each only once, so the XML lists related formats
							// first.
							List<string> relatedTypes = testType.InvokeMember("RelatedFormatTypeFullNames",
								BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, testTypeObj, null) as List<string>;
							if (relatedTypes != null && relatedTypes.Count > 0)
							{
								// Resolve the types by name and get the user friendly type name to pass as an xml element
								foreach (var eRelated in relatedTypes)
								{
									Type relatedType = TypeManager.Instance[eRelated];

									if (relatedType != null)
									{
										var relatedTypeObj = relatedType.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
											null, null, System.Globalization.CultureInfo.InvariantCulture);

										if (relatedTypeObj != null)
										{
											nameOfType = (string)relatedType.InvokeMember("Name",
												BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, relatedTypeObj, null);

											if (!allowedTypes.Contains(nameOfType))
											{
												allowedTypes.Add(nameOfType);
											}
										}
									}
								}
							}
						}

						// Now get the user friendly type name to pass as an xml element to the stored procedure
						nameOfType = (string)testType.InvokeMember("Name",
								BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, testTypeObj, null);
						// When the Name property is empty, the CLR short type name is used
						// instead, and it is added without the duplicate check.
						if (!string.IsNullOrEmpty(nameOfType))
						{
							if (!allowedTypes.Contains(nameOfType))
							{
								allowedTypes.Add(nameOfType);
							}
						}
						else
						{
							allowedTypes.Add(testType.Name);
						}
					}
				}

				// The check is on the requested names, not on the resolved ones. If none resolve,
				// allowedTypes is empty and ConvertMessageTypesToXml still returns null.
				if (searchTypes.Count != 0)
				{
					result = ConvertMessageTypesToXml(allowedTypes.ToArray());
				}
			}

			return result;
		}

		/// <summary>
		/// This method will convert the end types being searched on to an xml representation that the stored procedure can except.
		/// </summary>
		private static string ConvertMessageTypesToXml(object[] searchMessageTypes)
		{
			// Returning null here means an empty selection sends no XML at all rather than an
			// empty data element.
			if (searchMessageTypes == null || searchMessageTypes.Length == 0)
			{
				return null;
			}

			// Format to:	"<data>
			//					<object MessageType=\"{0}\"/>
			//				</data>";
			string resultStr = string.Empty;
			foreach (var eType in searchMessageTypes)
			{
				// Names are inserted as they are, so each one becomes the MessageType attribute of
				// one object element.
				resultStr += string.Format(MessageTypeFormatString, eType);
			}
			return string.Format(SPFormatString, resultStr);
		}
		#endregion
	}
}
