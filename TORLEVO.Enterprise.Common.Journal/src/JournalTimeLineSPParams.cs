using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection;
using System.Text;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
	/// <summary>
	/// Parameter set for the journal timeline stored procedure; unlike the query classes it takes
	/// no part in saving or restoring.
	/// </summary>
	public class JournalTimeLineSPParams
	{
		#region Constants & Fields
		private const string SPFormatString = "<data>{0}</data>";
		private const string MessageTypeFormatString = "<object MessageType=\"{0}\"/>";
		private const string filterElementFormatString = "<object Value=\"{0}\"/>";
		#endregion

		#region Construction
		/// <summary>
		/// Sort defaults to descending after Initialize, and primaryDbOnly is passed through as the
		/// last procedure parameter.
		/// </summary>
		public JournalTimeLineSPParams(bool primaryDbOnly = false)
		{
			Initialize();
			//By default return results in descending order.
			Sort = "Desc";
			PrimaryDbOnly = primaryDbOnly;
		}
		#endregion

		#region Properties
		public bool PrimaryDbOnly { get; set; }

		public string Sort { get; set; }

		public string TimeLineSP
		{
			get { return "TORLEVO.Enterprise.Server.Journal.JournalTimeLineSP"; }
		}
		#endregion

		#region Functions
		protected virtual void Initialize()
		{
			// Only MessageTypes is created; FilterNames starts null and is treated as empty by
			// GenerateParams.
			MessageTypes = new List<string>();
		}

		public object[] GenerateParams()
		{
			// Element order must match the timeline procedure's parameters.
			return new object[]
					{
						MessageTypes == null ? null : MessageTypes.ToArray(),
						UTCStart == DateTime.MinValue || UTCStart == DateTime.MaxValue ? UTCStart = SqlDateTime.MinValue.Value : UTCStart,
						UTCEnd == DateTime.MinValue || UTCEnd == DateTime.MaxValue ? DateTime.UtcNow : UTCEnd,
						ElementName == null ? "Alarm" : ElementName,
						SearchObjectIdentifier.ToString(),
						CreateXmlFilter(FilterNames),
						Sort, 
						PrimaryDbOnly
					};
		}

		public List<string> MessageTypes { get; set; }
		public DateTime UTCStart { get; set; }
		public DateTime UTCEnd { get; set;  }

		/// <summary>
		/// Gets or sets the element name.  Example values include "Alarm", "Badge", "Event", "Portal"
		/// </summary>
		public string ElementName { get; set; }

		/// <summary>
		/// Gets or sets the search ObjectIdentifier.
		/// </summary>
		public Guid SearchObjectIdentifier { get; set; }

		/// <summary>
		/// Gets or sets the filter names for example in filter Access Normal search for "GrantedAccess" and "RENORMALIZED..
		/// </summary>
		public List<string> FilterNames { get; set; }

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
					Type testType = TypeManager.Instance[eType];
					if (testType != null)
					{
						// Creates an instance through any constructor with no arguments, public or
						// not, so that the instance property Name can be read.
						var testTypeObj = testType.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
							null, null, System.Globalization.CultureInfo.InvariantCulture);

						// Check to see if the Type we have is a hybrid message type
						if (testType.GetInterface(typeof(IHybridMessageFormat).FullName) != null &&
							testTypeObj != null)
						{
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
											// Related format names are added before the type's own
											// name, with duplicates dropped.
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
						// Falls back to the CLR type name when the Name property is null or empty;
						// this branch skips the duplicate check.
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
				// Values are placed in the attribute without escaping.
				resultStr += string.Format(MessageTypeFormatString, eType);
			}
			return string.Format(SPFormatString, resultStr);
		}

		/// <summary>
		/// This method will take a collection of strings and create a xml representation to pass as an argument to the stored procedure.
		/// </summary>
		/// <param name="filterList">A string that represents the "GrantedAccess" and "ReasonCode" elements to search by.</param>
		private string CreateXmlFilter(List<string> filterList)
		{
			StringBuilder filterBuilder = new StringBuilder();
			// A null or empty list gives an empty data element rather than null.
			foreach (var eFilter in filterList ?? new List<string>())
			{
				// For example, "GrantedAccess" becomes <object Value="GrantedAccess"/>, and all
				// entries are wrapped in one data element.
				filterBuilder.Append(string.Format(filterElementFormatString, eFilter));
			}

			return string.Format(SPFormatString, filterBuilder.ToString());
		}
		#endregion
	}
}
