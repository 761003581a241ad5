/*
 * Builds, stores and reads the name/value strings that badge printing works from, keeping each
 * "file" as a PersonnelBadgeData record keyed by a name and a computer name. The static writers
 * build a fixed string from personnel, credential, visit-host, picture and mag-track values, and a
 * UDF string from user-defined fields of personnel, credential and visit. Both strings go through
 * the data service. An instance loads one record at construction and splits both strings into an
 * ordered name list and a value map. Callers read and change values through that map, and Close
 * joins the map back into the two strings and saves the record. The static caption maps and the
 * UDF caption map are shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using CCUREIDBadgeData;
using LanneDex.CrossFire.Common.Shared;
using TORLEVO.Enterprise.Common.Services;

namespace IniFileLib
{
	/// <summary>
	/// Instance members work on one loaded record. Static members write records, translate field
	/// names and manage the print queue.
	/// </summary>
	public class FileData
	{
		#region Private Data Members

		/// <summary>
		/// The order of this array is the order of the personnel entries in every fixed string.
		/// When fillData is false these names still appear, each with an empty value.
		/// </summary>
		private static string[] _personellNames =         new string[47] {"LastName", "FirstName", "MiddleName", "PersonnelType", 
																		   "Text1", "Text2", "Text3", "Text4", "Text5", 
																		   "Text6", "Text7", "Text8", "Text9", "Text10", 
																		   "Text11", "Text12", "Text13", "Text14", "Text15",
																		   "Text16", "Text17", "Text18", "Text19", "Text20",
																		   "Text21", "Text22", "Text23", "Text24", "Text25",
																		   "Int1", "Int2", "Int3", "Int4", "Int5",
																		   "Int6", "Int7", "Int8", "Int9",
																		   "Logical1", "Logical2", "Logical3", "Logical4",
																		   "Date1", "Date2", "Date3", "Date4", "PID"};
		/// <summary>
		/// Both CredentialID and CredentialName are read from other properties (ObjectID and the
		/// Name indexer). Every other name is read as a credential property of the same name.
		/// </summary>
		private static string[] _credentialNames =        new string[20] {"CardNumber", "OrganizationalCategory", 
																		   "OrganizationalIdentifier", "AssociationCategory",
																		   "PersonnelIdentifier", "ActivationDateTime", 
																		   "ExpirationDateTime", "FacilityCode", "IssueCode", 
																		   "AgencyCode", "SystemCode", "CredentialSeries", 
																		   "CredentialIssue", "CardInt1", "CardInt2",
																		   "CardInt3", "CardInt4", "HMAC",
																		   "CredentialID", "CredentialName"};
		/// <summary>
		/// Only DoVisitHostNames uses these names. Each is written for a non-null person, in this
		/// order, even when no visit is found.
		/// </summary>
		private static string[] _visitNames =             new string[4] {"VisitStart", "VisitEnd", "HostFirstName", "HostLastName"};

		//The two dictories are used to store those translated and reversed field names.
		private static Dictionary<string, string> _translatedFieldNames = new Dictionary<string, string>();
		/// <summary>
		/// These maps are static, so every FileData instance shares them. Each InitializeFields
		/// call clears them and fills them again, so the record loaded last decides the captions.
		/// </summary>
		private static Dictionary<string, string> _reversedFieldNames = new Dictionary<string, string>();
		//Used to store udf names
		private static Dictionary<string, string> _udfNames = new Dictionary<string, string>();


		/// <summary>
		/// Single-element arrays are needed because string.Split takes a string array when it
		/// splits on a multi-character delimiter.
		/// </summary>
		private static string[] _fieldDelimeterArray = new string[1] { _fieldDelimeter };
		private static string[] _valueDelimeterArray = new string[1] { _valueDelimeter };

		/// <summary>
		/// This holds the record loaded by InitializeFields. It stays null when the lookup fails or
		/// finds nothing, and then Close saves nothing.
		/// </summary>
		private PersonnelBadgeData _personBadgeData;
		/// <summary>
		/// This is the position in _fieldNames where the UDF names begin. Close sends names before
		/// it to FixedData and names from it on to UDFData.
		/// </summary>
		private int _udfIndex;
		/// <summary>
		/// Every serialized string starts with the field delimiter and ends each entry with one. A
		/// value delimiter separates the name from the value inside an entry. With F and V standing
		/// for the two delimiters, the form is F Name V Value F Name2 V Value2 F.
		/// </summary>
		private const string _fieldDelimeter = "&lt;";
		private const string _valueDelimeter = "&gt;";
		#endregion

		#region Constructor and Destructor

		/// <summary>
		/// A one-argument call resolves to this overload, which uses -1 so that the machine name
		/// becomes the computer key.
		/// </summary>
		public FileData(string filePath) : this(filePath, -1)
		{
		}

		private string _filePath = "";
		private string _computerName = "";
		/// <summary>
		/// This list keeps names in parse order and can hold duplicates. A filled fixed string, for
		/// example, has PersonnelGUID from both DoPersonnelNames and DoVisitHostNames.
		/// </summary>
		private List<string> _fieldNames = new List<string>();
		/// <summary>
		/// Each name appears here once, and a duplicate name keeps the value of its first
		/// occurrence. Only names already in this map can be read or updated.
		/// </summary>
		private Dictionary<string, string> _fieldValues = new Dictionary<string, string>();

        public const string NOVISITID = "NOVISITID";

		/// <summary>
		/// The path chooses which record is loaded. Some well-known names map to a fixed record
		/// name whose computer key is that same name. Any other path is keyed by computer name or
		/// process id.
		/// </summary>
		public FileData(string filePath, int processID = -1)
		{
			// These two shared records use the record name as their computer key, so every machine
			// reads the same record.
			if (filePath.Contains("Allfield.txt"))
			{
				_filePath = "Badging_Allfields.txt";
				_computerName = _filePath;
			}
			else if (filePath.Contains("SampleData.dat"))
			{
				_filePath = "Badging_SampleData.Dat";
				_computerName = _filePath;
			}
			//IDScan: Check if IDScan_DriverLicenseMapping.xml / IDScan_PassportMapping.xml/ IDScan_ComboBoxItem.dat exist and write the data to database/
			else if (filePath.Contains("IDScan_DriverLicenseMapping.xml"))
			{
				// For the three IDScan files the record is looked up or created, then saved at
				// once, so it exists before InitializeFields reads it. A newly created record is
				// saved with whatever default data it has.
				_filePath = "IDScan_DriverLicenseMapping.xml";
				_computerName = _filePath;
				PersonnelBadgeData p = GetPersonnelBadgeDataRecord(_filePath, _computerName);
                if (p != null)
                    ClientServerConnection.Instance.PersistObject(p);
			}
			else if (filePath.Contains("IDScan_PassportMapping.xml"))
			{
				_filePath = "IDScan_PassportMapping.xml";
				_computerName = _filePath;
				PersonnelBadgeData p = GetPersonnelBadgeDataRecord(_filePath, _computerName);
				if (p != null)
					ClientServerConnection.Instance.PersistObject(p);
			}
            else if (filePath.Contains("IDScan_ComboBoxItem.dat"))
			{
				_filePath = "IDScan_ComboBoxItem.dat";
				_computerName = _filePath;
				PersonnelBadgeData p = GetPersonnelBadgeDataRecord(_filePath, _computerName);
				if (p != null)
					ClientServerConnection.Instance.PersistObject(p);
			}
			else
			{
				// Backslashes become underscores so that a path can serve as a record name. For
				// example, C:\a\b.dat is stored as C:_a_b.dat.
				_filePath = filePath.Replace("\\", "_");
				if (processID == -1)
				{
					// With the default process id of -1 the record belongs to this machine. Any
					// other value keys it by the process id text, such as "4120".
					_computerName = System.Windows.Forms.SystemInformation.ComputerName;
				}
				else
				{
					_computerName = processID.ToString();
				}
			}

			// This runs after _filePath and _computerName are set, since the record lookup needs
			// both.
			InitializeFields();
		}

		#endregion

		#region public functions

		/// <summary>
		/// This lists every personnel UDF as a name and database type pair. It does not skip
		/// no-access fields, which the UDF writers below leave out.
		/// </summary>
		public List<KeyValuePair<string, string>> GetUDFPropertyNames()
		{
			IList<FieldDescriptor> objPersonnelTypeDescriptors = DataTypeService.Instance.GetTypeDescription(typeof(Personnel).FullName);
			List<KeyValuePair<string, string>> udfDescriptors = new List<KeyValuePair<string, string>>();
			foreach (FieldDescriptor fieldDescriptor in objPersonnelTypeDescriptors)
			{
				if (fieldDescriptor.IsUdf)
				{
					udfDescriptors.Add(new KeyValuePair<string, string>(fieldDescriptor.FieldName, fieldDescriptor.DataBaseType.ToString()));
				}
			}
			return udfDescriptors;
		}

		/// <summary>
		/// The record is looked up with ComputerName and Name both equal to filePath, which is the
		/// form used by the shared Allfields and SampleData records. When no record matches,
		/// nothing is written.
		/// </summary>
		public void UpdateFixedData(string filePath, string dataString)
		{
			PersonnelBadgeData p = null;
			// This replaces the instance's own path and computer key, which AddFieldNames later
			// checks for the Allfield name.
			_filePath = filePath;
			_computerName = _filePath;
			string query = String.Empty;
			string condition = "ComputerName = ? and Name = ?";
			object[] queryParams = { _computerName, filePath };
			p = ClientServerConnection.Instance.FindObject(typeof(PersonnelBadgeData), condition, queryParams) as PersonnelBadgeData;
			if (p != null)
			{
				p.FixedData = dataString;
				ClientServerConnection.Instance.PersistObject(p);
			}
		}

		/// <summary>
		/// This uses the same lookup as UpdateFixedData and returns an empty string when no record
		/// matches. It also replaces the instance's path and computer key.
		/// </summary>
		public string GetFixedDataString(string filePath)
		{
			PersonnelBadgeData p = null;
			_filePath = filePath;
			_computerName = _filePath;
			string theData = string.Empty;
			string condition = "ComputerName = ? and Name = ?";
			object[] queryParams = { _computerName, filePath };
			p = ClientServerConnection.Instance.FindObject(typeof(PersonnelBadgeData), condition, queryParams) as PersonnelBadgeData;
			if (p != null)
			{
				theData = p.FixedData;
			}
			return theData;
		}

		/// <summary>
		/// This returns an empty string for unknown names, so a caller cannot tell a missing field
		/// from an empty value.
		/// </summary>
		public string GetDataValue(string arg)
		{
			string res = "";
			try
			{
				if (_fieldValues.ContainsKey(arg))
				{
					res = _fieldValues[arg];
				}
			}
			catch
			{
				res = "";
			}
			return res;
		}

		/// <summary>
		/// This returns the name at the given position in parse order, or an empty string once the
		/// index reaches the count. Duplicate names can show up at two positions.
		/// </summary>
		public string EnumerateNames(int ndx)
		{
			if ((_fieldNames != null) && (ndx < _fieldNames.Count))
			{
				return _fieldNames[ndx];
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// This only replaces values of names that already exist, and it never adds one. The change
		/// reaches storage only when Close runs. The return value is always empty.
		/// </summary>
		public string PutDataValue(string id, string val)
		{
			try
			{
				if (_fieldValues.ContainsKey(id))
				{
					_fieldValues[id] = val;
				}
			}
			catch
			{
			}
			return "";
		}

		/// <summary>
		/// This is true only for names parsed from the loaded record.
		/// </summary>
		public bool CheckDataName(string name)
		{
			try
			{
				if (_fieldValues.ContainsKey(name))
				{
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// This rebuilds both strings from the value map and saves the record. A service fault is
		/// raised as an exception, traced, and rethrown to the caller.
		/// </summary>
		public void Close()
		{
			if (_personBadgeData != null)
			{
				string fixedData = _fieldDelimeter;
				string udfData = _fieldDelimeter;
				// Each distinct name is written once with its current value. A name duplicated in
				// the source string therefore appears only once after Close.
				foreach (KeyValuePair<string, string> field in _fieldValues)
				{
					// IndexOf finds the first occurrence, so a name that appears before _udfIndex
					// stays in FixedData. For example, with _udfIndex 50, a name at position 3
					// goes to FixedData and one at position 52 goes to UDFData.
					if (_fieldNames.IndexOf(field.Key) < _udfIndex)
					{
						fixedData += field.Key + _valueDelimeter + field.Value + _fieldDelimeter;
					}
					else
					{
						udfData += field.Key + _valueDelimeter + field.Value + _fieldDelimeter;
					}
				}

				_personBadgeData.FixedData = fixedData;
				_personBadgeData.UDFData = udfData;
				try
				{
					ServerResult result = ClientServerConnection.Instance.PersistObject(_personBadgeData);
					// PersistObject reports failure through Fault rather than by throwing, so the
					// fault is turned into an exception here.
					if (result.Fault != null)
					{
						throw new DataServiceException(result.Fault.Message);
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.Message);
					throw;
				}
			}
		}

		#region static routines
		/// <summary>
		/// This overload uses the machine name as key and visit id "0", which makes the writers use
		/// the person's checked-in visit.
		/// </summary>
		public static void writePersonDat(Credential card, string badgeDesignName, string portraitName, string signatureName, IPersonnel person)
		{
			writePersonDat(card, badgeDesignName, portraitName, signatureName, person, -1, "0");
		}
		public static void writePersonDat(Credential card, string badgeDesignName, string portraitName, string signatureName, IPersonnel person, int processID)
		{
			writePersonDat(card, badgeDesignName, portraitName, signatureName, person, processID, "0");
		}
		/// <summary>
		/// Writes the properties of the <paramref name="person"/> in to the dat file to be used by the badge printing service
		/// </summary>
		/// <param name="card">The credential to add to the serialized string</param>
		/// <param name="badgeDesignName">The badge design name to associate with this data</param>
		/// <param name="portraitName">The file path to the user image</param>
		/// <param name="signatureName">The file path to the user's signature</param>
		/// <param name="person">The Personnel object containing the data to be serialized</param>
		/// <param name="processID">The Id of the process to be used to uniquely identify the badge print requestor</param>
		public static void writePersonDat(Credential card, string badgeDesignName, string portraitName, string signatureName, IPersonnel person, int processID, string visitIDstring)
		{
			// The record is named Badging_Person.dat and keyed per machine or per process id, so
			// concurrent requesters do not overwrite each other.
			string computerName;
			if (processID == -1)
			{
				computerName = System.Windows.Forms.SystemInformation.ComputerName;
			}
			else
			{
				computerName = processID.ToString();
			}
			int visitID;
			try
			{
				// Text that does not parse gives 0, and 0 makes the visit writers fall back to the
				// person's checked-in visit. For example, "abc" gives 0, while "17" gives visit
				// 17.
				visitID = Convert.ToInt32(visitIDstring);
			}
			catch
			{
				visitID = 0;
			}
			PersonnelBadgeData p = null;
			// This finds the existing record or creates an unsaved one, and PersistObject below
			// stores it either way.
			p = GetPersonnelBadgeDataRecord("Badging_Person.dat", computerName);
			if (p != null)
			{
				// The IPersonnel argument is cast to Personnel, so any other implementation throws
				// InvalidCastException here.
				p.FixedData = CreateFixedFieldValueString((Personnel)person, card, true, badgeDesignName, portraitName, signatureName, true, visitID);
				p.UDFData = CreateUDFFieldValueString((Personnel)person, card, true, visitID);
				ClientServerConnection.Instance.PersistObject(p);
			}
		}

		/// <summary>
		/// The record name is whatever the caller passes. GetPrintQueueEntries later lists only
		/// names ending in .ENQ for this machine.
		/// </summary>
		public static void writeENQDat(string fileName, Credential card, string badgeDesignName, string portraitName, string signatureName, IPersonnel person)
		{
			// Queue entries are always keyed by machine name, which matches how
			// GetPrintQueueEntries and DeletePrintQueueEntry query them.
			string computerName = System.Windows.Forms.SystemInformation.ComputerName;
			PersonnelBadgeData p = null;
			p = GetPersonnelBadgeDataRecord(fileName, computerName);
			if (p != null)
			{
				p.FixedData = CreateFixedFieldValueString((Personnel)person, card, true, badgeDesignName, portraitName, signatureName, true );
				p.UDFData = CreateUDFFieldValueString((Personnel)person, card, true);
				ClientServerConnection.Instance.PersistObject(p);
			}
		}

		/// <summary>
		/// Writes the properties of the <paramref name="person"/> in to the Allfields.txt file
		/// </summary>
		/// <param name="person">The Personnel object containing the data to be serialized</param>
		/// <param name="card">The credential to add to the serialized string</param>
		public static void writeAllfieldsTxt(Personnel person, Credential card)
		{
			// The fixed string is written with fillData false, so it holds only field names with
			// empty values and acts as a list of available fields.
			string filename = "Badging_Allfields.txt";
			string computerName = "Badging_Allfields.txt";
			PersonnelBadgeData p = null;
			p = GetPersonnelBadgeDataRecord(filename, computerName);
			if (p != null)
			{
				p.FixedData = CreateFixedFieldValueString(person, card, false, "", "", "", false);
				p.UDFData = CreateUDFFieldValueString(person, card, false);
				ClientServerConnection.Instance.PersistObject(p);
			}
		}

		/// <summary>
		/// Writes the properties of the <paramref name="person"/> in to the SampleData.dat file
		/// </summary>
		/// <param name="person">The Personnel object containing the data to be serialized</param>
		/// <param name="card">The credential to add to the serialized string</param>
		public static void writeSampleDat(Personnel person, Credential card)
		{
			// This keeps the existing sample values and only brings the list of UDF names up to
			// date with the current definitions.
			string filename = "Badging_SampleData.Dat";
			string computerName = "Badging_SampleData.Dat";
			PersonnelBadgeData p = null;
			p = GetPersonnelBadgeDataRecord(filename, computerName);
			if (p != null)
			{
				// The fixed part is generated only when it is still empty, so sample values that
				// were saved earlier are never overwritten.
				if (p.FixedData == "")
				{
					p.FixedData = CreateFixedFieldValueString(person, card, false, "", "", "", false);
				}
				string newUDFData = CreateUDFFieldValueString(person, card, false);
				//Here is special logic for UDF fields. Since the sample data UDFs should match those of Personnel and Credential.
				//And new UDFs will be addded if they don't exist in the sample data file.
				string[] origFields = p.UDFData.Split(_fieldDelimeterArray, StringSplitOptions.RemoveEmptyEntries);
				string[] newFields = newUDFData.Split(_fieldDelimeterArray, StringSplitOptions.RemoveEmptyEntries);

				int equalIndex = 0;
				int valueDelimeterLen = _valueDelimeter.Length;
				string udfName = "";
				string udfValue = "";
				Dictionary<string, string> mergeDictionary = new Dictionary<string, string>();

				// The merged names come from the current definitions, with a name's first
				// occurrence kept. Values start empty, because fillData is false.
				foreach (string data in newFields)
				{
					equalIndex = data.IndexOf(_valueDelimeter);
					if (equalIndex >= 0)
					{
						udfName = data.Substring(0, equalIndex);
						udfValue = data.Substring(equalIndex + valueDelimeterLen, data.Length - (equalIndex + valueDelimeterLen));
						if (!mergeDictionary.ContainsKey(udfName))
						{
							mergeDictionary.Add(udfName, udfValue);
						}
					}
				}

				// Saved values are copied only for names that still exist. For example, saved A=1
				// and B=2 merged with new A and C gives A=1 and C empty, and B is dropped.
				foreach (string data in origFields)
				{
					equalIndex = data.IndexOf(_valueDelimeter);
					if (equalIndex >= 0)
					{
						udfName = data.Substring(0, equalIndex);
						if (mergeDictionary.ContainsKey(udfName))
						{
							udfValue = data.Substring(equalIndex + valueDelimeterLen, data.Length - (equalIndex + valueDelimeterLen));
							mergeDictionary[udfName] = udfValue;
						}
					}
				}
				// This rebuilds the string in the same delimiter form, with a leading field
				// delimiter.
				newUDFData = _fieldDelimeter;
				foreach (KeyValuePair<string, string> data in mergeDictionary)
				{
					newUDFData += data.Key + _valueDelimeter + data.Value + _fieldDelimeter;
				}

				p.UDFData = newUDFData;
				ClientServerConnection.Instance.PersistObject(p);
			}
		}

		/// <summary>
		/// A visit id of 0 makes the visit section fall back to the person's checked-in visit.
		/// </summary>
		private static string CreateFixedFieldValueString(Personnel person, Credential card, bool fillData, string badgeDesignName, string portraitName, string signatureName, bool addMagStripes)
		{
			return CreateFixedFieldValueString(person, card, fillData, badgeDesignName, portraitName, signatureName, addMagStripes, 0);
		}

		private static string CreateFixedFieldValueString(Personnel person, Credential card, bool fillData, string badgeDesignName, string portraitName, string signatureName, bool addMagStripes, int visitID)
		{
			// The order of the sections is personnel, credential, visit and host, misc, then mag
			// tracks. InitializeFields translates names in this order before _udfIndex.
			string currentData = _fieldDelimeter;

			currentData = DoPersonnelNames(currentData, person, fillData);

			currentData = DoCredentialNames(currentData, card, fillData);

			currentData = DoVisitHostNames(currentData, person, fillData, visitID);

			currentData = DoMiscNames(currentData, badgeDesignName, portraitName, signatureName, fillData);

			//Now, add the mag tracks
			if (addMagStripes)
			{
				currentData = DoMagTrackNames(currentData, card, fillData);
			}

			return currentData;
		}


		private static string CreateUDFFieldValueString(Personnel person, Credential card, bool fillData)
		{
			return CreateUDFFieldValueString(person, card, fillData, 0);
		}

		/// <summary>
		/// This resets the static caption map and fills it again from all three UDF sources.
		/// InitializeFields later uses that map for UDF captions.
		/// </summary>
		private static string CreateUDFFieldValueString(Personnel person, Credential card, bool fillData, int visitID)
		{
			string currentData = _fieldDelimeter;
			_udfNames.Clear();
			currentData = DoPersonnelUDFNames(currentData, person, fillData);
			currentData = DoCredentialUDFNames(currentData, card, fillData);
			currentData = DoVisitUDFNames(currentData, person, fillData, visitID);

			return currentData;
		}

		/// <summary>
		/// Each personnel name gets one entry. If reading a value throws, including calling
		/// ToString on a null property, the value is left empty rather than the whole string
		/// failing.
		/// </summary>
		private static string DoPersonnelNames(string currentStr, Personnel person, bool fillData)
		{
			string valueStr = "";
			foreach (string name in _personellNames)
			{
				if (fillData)
				{
					// This writes the type's Name rather than its id. A type id that matches no
					// record gives "Unknown_General".
					if (name == "PersonnelType")
					{
						//get the short name of personnel type
						if (person != null)
						{
							string condition = "ObjectID = ?";
							object[] queryParams = { person.PersonnelTypeID };
							PersonnelType personnelType = (PersonnelType)ClientServerConnection.Instance.FindObject(typeof(PersonnelType), condition, queryParams, false);
							if (personnelType != null)
							{
								valueStr = personnelType.Name;
							}
							else
							{
								valueStr = "Unknown_General";
							}
						}
						else
						{
							valueStr = "";
						}
					}
					else
					{
						try
						{
							if (person != null)
							{
								// PID holds the personnel ObjectID, not a property named PID.
								if (name == "PID")
								{
									valueStr = person.Property["ObjectID"].ToString();
								}
								else
								{
									// Date fields are found through the type descriptors and
									// written as short dates in the current culture.
									if ((name == "Date1") || (name == "Date2") || (name == "Date3") || (name == "Date4"))
									{
										#region Only Date Checking is done
										IList<FieldDescriptor> objPersonnelTypeDescriptors = DataTypeService.Instance.GetTypeDescription(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName);
										foreach (FieldDescriptor fieldDescriptor in objPersonnelTypeDescriptors)
										{
											valueStr = "";
											if (!fieldDescriptor.IsNoAccess)
											{
												if (fillData)
												{
													try
													{
														if (fieldDescriptor.FieldName == name)
														{
															// This runs only when the descriptor name matches,
															// and the loop stops after it. If no descriptor
															// matches, the value stays empty, because each pass
															// resets it.
															DateTime dt = (DateTime)person.Property[fieldDescriptor.FieldName];
															// A value equal to the platform's minimum date is
															// written as an empty string rather than as a date.
															if (dt.ToString() == PlatformValues.MicrosoftMinDate.ToString())
															{
																valueStr = "";
															}
															else
															{
																valueStr = dt.ToShortDateString();
															}
															break;
														}
													}
													catch
													{
														valueStr = "";
													}
												}
											}
										}
										#endregion Only Date Checking is done
									}
									else
									{
										// For the Text, Int and Logical names and the last names,
										// the property of the same name is written with ToString.
										valueStr = person.Property[name].ToString();
									}
								}
							}
							else
							{
								valueStr = "";
							}
						}
						catch
						{
							valueStr = "";
						}
					}
				}
				else
				{
					valueStr = "";
				}
				currentStr = currentStr + name + _valueDelimeter + valueStr + _fieldDelimeter;
			}

			// The GUID entry is added only when filling data, so template strings made with
			// fillData false do not have it.
			if (fillData)
			{
				if (person != null)
				{
					currentStr = currentStr + "PersonnelGUID" + _valueDelimeter + person.GUID.ToString() + _fieldDelimeter;
				}
				else
				{
					currentStr = currentStr + "PersonnelGUID" + _valueDelimeter + _fieldDelimeter;
				}
			}
			return currentStr;
		}

		/// <summary>
		/// This works the same way as DoPersonnelNames for credential values. A null card or a
		/// failing property read gives an empty value for that name.
		/// </summary>
		private static string DoCredentialNames(string currentStr, Credential card, bool fillData)
		{
			string valueStr = "";
			foreach (string name in _credentialNames)
			{
				if (fillData)
				{
					try
					{
						if (card != null)
						{
							if (name == "CredentialID")
							{
								valueStr = card.Property["ObjectID"].ToString();
							}
							else if (name == "CredentialName")
							{
								// This reads through the credential's indexer rather than
								// Property. A non-string value makes the cast fail, and the catch
								// leaves the value empty.
								valueStr = (string)card["Name"];
							}
							else
							{
								valueStr = card.Property[name].ToString();
							}
						}
						else
						{
							valueStr = "";
						}
					}
					catch
					{
						valueStr = "";
					}
				}
				else
				{
					valueStr = "";
				}
				currentStr = currentStr + name + _valueDelimeter + valueStr + _fieldDelimeter;
			}

			if (fillData)
			{
				if (card != null)
				{
					currentStr = currentStr + "CredentialGUID" + _valueDelimeter + card.GUID.ToString() + _fieldDelimeter;
				}
				else
				{
					currentStr = currentStr + "CredentialGUID" + _valueDelimeter + _fieldDelimeter;
				}
			}
			return currentStr;
		}

		/// <summary>
		/// This writes the four visit and host names for a person and then a PersonnelGUID entry,
		/// so a filled fixed string has that name twice.
		/// </summary>
		private static string DoVisitHostNames(string currentStr, Personnel person, bool fillData, int visitID)
		{
			string valueStr = "";
			// With no person, the visit names are not written at all, and only an empty
			// PersonnelGUID entry is written when filling data.
			if (person == null)
			{
				if (fillData)
				{
					currentStr = currentStr + "PersonnelGUID" + _valueDelimeter + _fieldDelimeter;
				}
				return currentStr;
			}

			//Get the host information if we need it
			bool needsHost = false;
			bool needsVisit = false;
			int thisVisitID = 0;
			// An explicit positive id wins. Otherwise the person's checked-in visit is used, for
			// example 0 when the person is not checked in.
			if (visitID > 0)
			{
				thisVisitID = visitID;
			}
			else
			{
				thisVisitID = person.CheckedInVisitID;
			}
			Personnel hostNameInfo = null;
			Visit visitInfo = null;
			// Both flags become true for any positive visit id, because _visitNames holds host and
			// visit names alike.
			if (thisVisitID > 0)
			{
				foreach (string name in _visitNames)
				{
					if ((name == "HostFirstName") || (name == "HostLastName"))
					{
						needsHost = true;
					}
					if ((name == "VisitStart") || (name == "VisitEnd"))
					{
						needsVisit = true;
					}
				}
			}
			if (needsHost && fillData)
			{
				string condition = "VisitID = ?";
				object[] queryParams = { thisVisitID };
				// When a visit has several host pairs, the pair enumerated last supplies the host
				// name.
				DataServiceCollection visitPersonnelResult = ClientServerConnection.Instance.FindCollection(typeof(VisitHostPair), condition, queryParams) as DataServiceCollection;
				if (visitPersonnelResult != null)
				{
					foreach (DataServiceObject result in visitPersonnelResult)
					{
						VisitHostPair host = (VisitHostPair)result;
						hostNameInfo = ClientServerConnection.Instance.FindObject(typeof(Personnel), host.PersonnelID, false) as Personnel;
					}
					visitPersonnelResult.Dispose();
				}
			}
			if (needsVisit && fillData)
			{
				// If no visit matches the id, visitInfo stays null and VisitStart and VisitEnd are
				// written empty.
				visitInfo = ClientServerConnection.Instance.FindObject(typeof(Visit), thisVisitID, false) as Visit;
			}

			foreach (string name in _visitNames)
			{
				valueStr = "";
				if (fillData)
				{
					if (name == "HostFirstName")
					{
						if (hostNameInfo != null)
						{
							valueStr = hostNameInfo.FirstName;
						}
					}
					else if (name == "HostLastName")
					{
						if (hostNameInfo != null)
						{
							valueStr = hostNameInfo.LastName;
						}
					}
					else if (name == "VisitStart")
					{
						if (visitInfo != null)
						{
							// The descriptor check skips no-access fields, so a restricted
							// VisitStart is written empty.
							IList<FieldDescriptor> visitDescriptors = DataTypeService.Instance.GetTypeDescription(typeof(LanneDex.NextGen.Common.SecurityObjects.Visit).FullName);
							foreach (FieldDescriptor fieldDescriptor in visitDescriptors)
							{
								if (!fieldDescriptor.IsNoAccess)
								{
									if ((fieldDescriptor.FieldType == typeof(DateTime)) && (fieldDescriptor.FieldName == "VisitStart"))
									{
										try
										{
											DateTime dt = (DateTime)visitInfo.Property[fieldDescriptor.FieldName];
											// The stored time is converted to local time and
											// formatted in the current culture.
											DateTime localTime = dt.ToLocalTime();
											valueStr = localTime.ToString();
											break;
										}
										catch
										{
											valueStr = "";
										}
									}
								}
							}
						}
					}
					else if (name == "VisitEnd")
					{
						if (visitInfo != null)
						{
							IList<FieldDescriptor> visitDescriptors = DataTypeService.Instance.GetTypeDescription(typeof(LanneDex.NextGen.Common.SecurityObjects.Visit).FullName);
							foreach (FieldDescriptor fieldDescriptor in visitDescriptors)
							{
								if (!fieldDescriptor.IsNoAccess)
								{
									if ((fieldDescriptor.FieldType == typeof(DateTime)) && (fieldDescriptor.FieldName == "VisitEnd"))
									{
										try
										{
											DateTime localTime = ((DateTime)visitInfo.Property[fieldDescriptor.FieldName]).ToLocalTime();
											valueStr = localTime.ToString();
											break;
										}
										catch
										{
											valueStr = "";
										}
									}
								}
							}
						}
					}
				}
				currentStr = currentStr + name + _valueDelimeter + valueStr + _fieldDelimeter;
			}

			// Unlike the null-person branch, this adds the real GUID, which is known to be
			// non-null at this point.
			if (fillData)
			{
				currentStr = currentStr + "PersonnelGUID" + _valueDelimeter + person.GUID.ToString() + _fieldDelimeter;
			}
			return currentStr;
		}

		/// <summary>
		/// When not filling data, the three names are written with empty values, so a template
		/// still lists them.
		/// </summary>
		private static string DoMiscNames(string currentStr, string badgeDesignName, string portraitName, string signatureName, bool fillData)
		{
			if (fillData)
			{
				currentStr = currentStr + "Portrait" + _valueDelimeter + portraitName + _fieldDelimeter;
				currentStr = currentStr + "Signature" + _valueDelimeter + signatureName + _fieldDelimeter;
				currentStr = currentStr + "BadgeDesignName" + _valueDelimeter + badgeDesignName + _fieldDelimeter;
			}
			else
			{
				currentStr = currentStr + "Portrait" + _valueDelimeter + _fieldDelimeter;
				currentStr = currentStr + "Signature" + _valueDelimeter + _fieldDelimeter;
				currentStr = currentStr + "BadgeDesignName" + _valueDelimeter + _fieldDelimeter;
			}
			return currentStr;
		}

		/// <summary>
		/// This always writes exactly three MagTrack entries. Each is filled from the card when the
		/// card's badge layout has a card format id for that track.
		/// </summary>
		private static string DoMagTrackNames(string currentStr, Credential card, bool fillData)
		{
			BadgeLayout badgeLayout = null;
			if (card != null)
			{
				if (fillData)
				{
					// A layout id of 0 or less means no layout, and the fallback below writes all
					// three tracks empty.
					if (card.BadgeLayoutId > 0)
					{
						string condition = "ObjectID = ?";
						object[] queryParams = { card.BadgeLayoutId };
						badgeLayout = (BadgeLayout)ClientServerConnection.Instance.FindObject(typeof(BadgeLayout), condition, queryParams, false);
						if (badgeLayout != null)
						{
							if (badgeLayout.CardFormatID1 > 0)
							{
								// A layout track whose format id is 0 or less gets an empty entry,
								// while the other tracks still get their stripes.
								currentStr = currentStr + "MagTrack1" + _valueDelimeter + card.getStripe(badgeLayout.CardFormatID1, false) + _fieldDelimeter;
							}
							else
							{
								currentStr = currentStr + "MagTrack1" + _valueDelimeter + _fieldDelimeter;
							}
							if (badgeLayout.CardFormatID2 > 0)
							{
								currentStr = currentStr + "MagTrack2" + _valueDelimeter + card.getStripe(badgeLayout.CardFormatID2, true) + _fieldDelimeter;
							}
							else
							{
								currentStr = currentStr + "MagTrack2" + _valueDelimeter + _fieldDelimeter;
							}
							if (badgeLayout.CardFormatID3 > 0)
							{
								currentStr = currentStr + "MagTrack3" + _valueDelimeter + card.getStripe(badgeLayout.CardFormatID3, false) + _fieldDelimeter;
							}
							else
							{
								currentStr = currentStr + "MagTrack3" + _valueDelimeter + _fieldDelimeter;
							}
						}
					}
				}
			}
			// The fallback covers a null card, fillData false, no layout id, or a layout that is
			// not found.
			if (badgeLayout == null)
			{
				currentStr = currentStr + "MagTrack1" + _valueDelimeter + _fieldDelimeter;
				currentStr = currentStr + "MagTrack2" + _valueDelimeter + _fieldDelimeter;
				currentStr = currentStr + "MagTrack3" + _valueDelimeter + _fieldDelimeter;
			}
			return currentStr;
		}

		/// <summary>
		/// Only UDF descriptors the caller may access are written, each under its field name. The
		/// field name and caption are also recorded in _udfNames.
		/// </summary>
		private static string DoPersonnelUDFNames(string currentStr, Personnel person, bool fillData)
		{
			string valueStr = "";
			IList<FieldDescriptor> objPersonnelTypeDescriptors = DataTypeService.Instance.GetTypeDescription(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName);
			foreach (FieldDescriptor fieldDescriptor in objPersonnelTypeDescriptors)
			{
				if (fieldDescriptor.IsUdf && !fieldDescriptor.IsNoAccess)
				{
					if (fillData)
					{
						try
						{
							if (person != null)
							{
								// Runtime enum values are written as their translated text rather
								// than as their raw value.
								if (fieldDescriptor.FieldType.IsSubclassOf(typeof(RuntimeEnum)))
								{
									valueStr = Utilities.GetTranslatedValue(person.Property[fieldDescriptor.FieldName]);
								}
								else if (fieldDescriptor.FieldType == typeof(DateTime))
								{
									// How a UDF date is formatted depends on its view column type:
									// time only, date only, or full local date and time.
									DateTime tempDate = (DateTime)person.Property[fieldDescriptor.FieldName];
									DynamicViewAttribute dva = fieldDescriptor.DynamicViewAttribute;
									// If there is no view attribute, no new value is set for this
									// date field.
									if (dva != null)
									{
										if (tempDate.ToString() == PlatformValues.MicrosoftMinDate.ToString())
										{
											valueStr = "";
										}
										else if (dva.ColumnType == DynamicViewColumnType.DataTypeTimeString)
										{
											valueStr = tempDate.ToShortTimeString();
										}
										else if (dva.ColumnType == DynamicViewColumnType.DataTypeDateString)
										{
											valueStr = tempDate.ToShortDateString();
										}
										else
										{
											valueStr = tempDate.ToLocalTime().ToString();
										}
									}
								}
								else
								{
									valueStr = person.Property[fieldDescriptor.FieldName].ToString();
								}
							}
							else
							{
								valueStr = "";
							}
						}
						catch
						{
							valueStr = "";
						}
					}
					else
					{
						valueStr = "";
					}
					// With fillData false, every accessible UDF still gets an entry with an empty
					// value, which is how the Allfields and SampleData templates are built.
					currentStr = currentStr + fieldDescriptor.FieldName + _valueDelimeter + valueStr + _fieldDelimeter;
					// The first caption recorded for a field name is kept if a later source has
					// the same name.
					if (!_udfNames.ContainsKey(fieldDescriptor.FieldName))
					{
						_udfNames.Add(fieldDescriptor.FieldName, fieldDescriptor.FieldCaption);
					}
				}
			}
			return currentStr;
		}

		/// <summary>
		/// This follows the same rules as DoPersonnelUDFNames, using the credential type's
		/// descriptors and the card's values.
		/// </summary>
		private static string DoCredentialUDFNames(string currentStr, Credential card, bool fillData)
		{
			string valueStr = "";
			IList<FieldDescriptor> objPersonnelTypeDescriptors = DataTypeService.Instance.GetTypeDescription(typeof(Credential).FullName);
			foreach (FieldDescriptor fieldDescriptor in objPersonnelTypeDescriptors)
			{
				if (fieldDescriptor.IsUdf && !fieldDescriptor.IsNoAccess)
				{
					if (fillData)
					{
						try
						{
							if (card != null)
							{
								if (fieldDescriptor.FieldType.IsSubclassOf(typeof(RuntimeEnum)))
								{
									valueStr = Utilities.GetTranslatedValue(card.Property[fieldDescriptor.FieldName]);
								}
								else if (fieldDescriptor.FieldType == typeof(DateTime))
								{
									DateTime tempDate = (DateTime)card.Property[fieldDescriptor.FieldName];
                                    DynamicViewAttribute dva = fieldDescriptor.DynamicViewAttribute;
									if (dva != null)
									{
										if (tempDate.ToString() == PlatformValues.MicrosoftMinDate.ToString())
										{
											valueStr = "";
										}
										else if (dva.ColumnType == DynamicViewColumnType.DataTypeTimeString)
										{
											valueStr = tempDate.ToShortTimeString();
										}
										else if (dva.ColumnType == DynamicViewColumnType.DataTypeDateString)
										{
											valueStr = tempDate.ToShortDateString();
										}
										else
										{
											valueStr = tempDate.ToLocalTime().ToString();
										}
									}
								}
								else
								{
									valueStr = card.Property[fieldDescriptor.FieldName].ToString();
								}
							}
							else
							{
								valueStr = "";
							}
						}
						catch
						{
							valueStr = "";
						}
					}
					else
					{
						valueStr = "";
					}
					currentStr = currentStr + fieldDescriptor.FieldName + _valueDelimeter + valueStr + _fieldDelimeter;
					if (!_udfNames.ContainsKey(fieldDescriptor.FieldName))
					{
						_udfNames.Add(fieldDescriptor.FieldName, fieldDescriptor.FieldCaption);
					}
				}
			}
			return currentStr;
		}

		/// <summary>
		/// Visit UDFs are written only when there is a person. A null person adds nothing, not even
		/// empty entries.
		/// </summary>
		private static string DoVisitUDFNames(string currentStr, Personnel person, bool fillData, int visitID)
		{
			string valueStr = "";
            if (person != null)
            {
				Visit thisVisit = null;
                int thisVisitID = 0;


                if (visitID > 0)
                {
                    thisVisitID = visitID;
                }
                else
                {
                    thisVisitID = person.CheckedInVisitID;
                }

                // The lookup runs even when the id is 0. A missing visit leaves every visit UDF
                // value empty.
                thisVisit = ClientServerConnection.Instance.FindObject(typeof(Visit), thisVisitID, false) as Visit;

                IList<FieldDescriptor> objPersonnelTypeDescriptors = DataTypeService.Instance.GetTypeDescription(typeof(LanneDex.NextGen.Common.SecurityObjects.Visit).FullName);
				foreach (FieldDescriptor fieldDescriptor in objPersonnelTypeDescriptors)
				{
					if (fieldDescriptor.IsUdf && !fieldDescriptor.IsNoAccess)
					{
						if (fillData)
						{
							try
							{
								if (thisVisit != null)
								{
									if (fieldDescriptor.FieldType.IsSubclassOf(typeof(RuntimeEnum)))
									{
										valueStr = Utilities.GetTranslatedValue(thisVisit.Property[fieldDescriptor.FieldName]);
									}
									else if (fieldDescriptor.FieldType == typeof(DateTime))
									{
										DateTime tempDate = (DateTime)thisVisit.Property[fieldDescriptor.FieldName];
                                        DynamicViewAttribute dva = fieldDescriptor.DynamicViewAttribute;
										if (dva != null)
										{
											if (tempDate.ToString() == PlatformValues.MicrosoftMinDate.ToString())
											{
												valueStr = "";
											}
											else if (dva.ColumnType == DynamicViewColumnType.DataTypeTimeString)
											{
												valueStr = tempDate.ToShortTimeString();
											}
											else if (dva.ColumnType == DynamicViewColumnType.DataTypeDateString)
											{
												valueStr = tempDate.ToShortDateString();
											}
											else
											{
												DateTime localTime = tempDate.ToLocalTime();
												valueStr = localTime.ToString();
											}
										}
									}
									else
									{
										valueStr = thisVisit.Property[fieldDescriptor.FieldName].ToString();
									}
								}
								else
								{
									valueStr = "";
								}
							}
							catch
							{
								valueStr = "";
							}
						}
						else
						{
							valueStr = "";
						}
						currentStr = currentStr + fieldDescriptor.FieldName + _valueDelimeter + valueStr + _fieldDelimeter;
						if (!_udfNames.ContainsKey(fieldDescriptor.FieldName))
						{
							_udfNames.Add(fieldDescriptor.FieldName, fieldDescriptor.FieldCaption);
						}
					}
				}
			}
			return currentStr;
		}

		//This function read Personel Badge Data Record. If the record does not exist create new one.
		private static PersonnelBadgeData GetPersonnelBadgeDataRecord(string filePath, string computerName)
		{
			// This returns an existing record or a new unsaved one. The caller must persist it for
			// the record to exist.
			PersonnelBadgeData p = null;

			// ExistsData replaces backslashes before it queries, while the FindObject below uses
			// the names as given.
			if (ExistsData(filePath, computerName))
			{
				string condition = "ComputerName = ? and Name = ?";
				object[] queryParams = { computerName, filePath };
                p = ClientServerConnection.Instance.FindObject(typeof(PersonnelBadgeData), condition, queryParams) as PersonnelBadgeData;

			}
			else
			{
				// A new record gets its two key fields here, and its data fields are set by the
				// caller.
				p = (PersonnelBadgeData)ClientServerConnection.Instance.CreateObject(typeof(PersonnelBadgeData));
				p.ComputerName = computerName;
				p.Name = filePath;
			}
			return p;
		}

        /// <summary>
		/// Verify the existance of the specified badging file record.
		/// </summary>
		/// <param name="applicationName">The application name.</param>
		/// <param name="category">The computer name.</param>
		/// <returns><b>true</b> if the data exists; otherwise, <b>false</b>.</returns>
		/// <exception cref="System.Exception">if an error occurs.</exception>
		public static bool ExistsData(string applicationName, string category)
		{
			// Backslashes become underscores, the same form the constructor stores, so a raw path
			// finds its stored record.
			applicationName = applicationName.Replace("\\", "_");
			category = category.Replace("\\", "_");
			object[] queryParams = { applicationName, category };
			// applicationName is matched against Name and category against computerName.
			string condition = "Name = ? and computerName = ?";
            if (ClientServerConnection.Instance.FindObject(typeof(PersonnelBadgeData), condition, queryParams) == null)
			{
				return false;
			}
			return true;
		}


		#endregion



		/// <summary>
		/// The caption comes from the static maps built by the most recent InitializeFields call.
		/// </summary>
		public string GetTranslatedNameToDisplay(string fieldName)
		{
			return GetTranslatedFieldName(fieldName);
		}


		public static string GetCardNumberFieldName(string cardNumber)
		{
			return GetTranslatedFieldName("CardNumber");
		}

		/// <summary>
		/// A name cached by InitializeFields is returned from the cache. Any other name is looked
		/// up as a personnel resource string in the current UI culture, and null or empty input is
		/// returned as is.
		/// </summary>
		public static string GetTranslatedFieldName(string fieldName)
		{
			if (string.IsNullOrEmpty(fieldName))
			{
				return fieldName;
			}
			if (_translatedFieldNames.ContainsKey(fieldName))
			{
				return _translatedFieldNames[fieldName];
			}
			//Here we know the badging field is customer field. We try to read translated customer field name.
			string fieldNameTrans = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Personnel), fieldName, CultureInfo.CurrentUICulture);
			// The marker sequences at either end are stripped. For example, a result of "*** X
			// ***" becomes "X".
			if (fieldNameTrans.Contains("***"))
			{
				fieldNameTrans = fieldNameTrans.Replace("*** ", string.Empty);
				fieldNameTrans = fieldNameTrans.Replace(" ***", string.Empty);
			}
			return fieldNameTrans;
		}

		/// <summary>
		/// This reverses GetTranslatedFieldName using the cached map and returns the input when no
		/// caption matches.
		/// </summary>
		public static string GetOriginalFieldName(string translatedFieldName)
		{
			if (_reversedFieldNames.ContainsKey(translatedFieldName))
			{
				return _reversedFieldNames[translatedFieldName];
			}
			return translatedFieldName;
		}

		#endregion

		#region Private Member Functions

		/// <summary>
		/// Initializes the storage for the object.
		/// </summary>
		private void InitializeFields()
		{
			if (_filePath == null)
			{
				return;
			}

			string condition = "ComputerName = ? and Name = ? ";
			object[] queryParams = { _computerName, _filePath };
			// A lookup failure is swallowed, so the instance stays empty: count is 0 and every
			// read returns an empty string.
			try
			{
                _personBadgeData = ClientServerConnection.Instance.FindObject(typeof(PersonnelBadgeData), condition, queryParams) as PersonnelBadgeData;
			}
			catch
			{
				return;
			}
			if (_personBadgeData == null)
			{
				return;
			}

			//This string has two parts: the fixed fields and UDF fields
			string[] fixedStrings = _personBadgeData.FixedData.Split(_fieldDelimeterArray, StringSplitOptions.RemoveEmptyEntries);
			AddFieldNames(fixedStrings);
			// The static maps are cleared only after a record is found. If no record is found, the
			// previous instance's captions stay in place.
			_translatedFieldNames.Clear();
			_reversedFieldNames.Clear();

			//Start to read the translated and reversed field names from resource
			string fieldNameTrans = "";
			// Duplicate names in _fieldNames are translated once, since only the first occurrence
			// goes into the map.
			for (int i = 0; i < _fieldNames.Count; i++)
			{
				fieldNameTrans = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Personnel), _fieldNames[i], CultureInfo.CurrentUICulture);
				if (!_translatedFieldNames.ContainsKey(_fieldNames[i]))
				{
					_translatedFieldNames.Add(_fieldNames[i], fieldNameTrans);
					// When two fields translate to the same caption, the reverse map keeps the
					// first. The duplicate is reported to the event log if the source exists.
					if (!_reversedFieldNames.ContainsKey(fieldNameTrans))
					{
						_reversedFieldNames.Add(fieldNameTrans, _fieldNames[i]);
					}
					else
					{
						try
						{
							// Looking up an event source can throw a SecurityException when the
							// process lacks rights. That exception is only traced so that loading
							// goes on.
							if (EventLog.SourceExists("CrossFire"))
							{
								EventLog logger = new EventLog();
								logger.Source = "LanneDex.NextGen.Common.IniFileLib";
								logger.WriteEntry("Personnel translation has invalid duplicate Customer field names", EventLogEntryType.Warning);
								logger.Dispose();
							}
						}
						catch (System.Security.SecurityException ex)
						{
							Trace.WriteLine(ex.Message);
						}
					}
				}
			}

			//Read UDFs
			fixedStrings = _personBadgeData.UDFData.Split(_fieldDelimeterArray, StringSplitOptions.RemoveEmptyEntries);
			// Recording the count before the UDF names are added marks where they begin, which is
			// the boundary Close uses.
			_udfIndex = _fieldNames.Count;
			AddFieldNames(fixedStrings);

			// UDF captions are not resource lookups; they come from _udfNames, falling back to the
			// field name itself.
			if (_fieldNames.Count > _udfIndex)
			{
				fieldNameTrans = "";
				string fieldName = "";
				for (int i = _udfIndex; i < _fieldNames.Count; i++)
				{
					fieldName = _fieldNames[i];
					// UDF captions come from the static _udfNames map, which is filled only by
					// CreateUDFFieldValueString. When the map is empty or lacks a name,
					// the field name itself is used as the caption.
					fieldNameTrans = fieldName;
					if (_udfNames.ContainsKey(fieldName))
					{
						fieldNameTrans = _udfNames[fieldName];
					}
					if (!_translatedFieldNames.ContainsKey(fieldName))
					{
						_translatedFieldNames.Add(fieldName, fieldNameTrans);
						if (!_reversedFieldNames.ContainsKey(fieldNameTrans))
						{
							_reversedFieldNames.Add(fieldNameTrans, fieldName);
						}
					}
				}
			}
		}

		/// <summary>
		/// Each piece is split at its first value delimiter. A piece without one is ignored, and
		/// the value is everything after the delimiter.
		/// </summary>
		private void AddFieldNames(string[] lines)
		{
			string valueStr = "";
			string field = "";
			int equalIndex = 0;
			int valueDelimeterLen = _valueDelimeter.Length;
			foreach (string item in lines)
			{
				equalIndex = item.IndexOf(_valueDelimeter);
				if (equalIndex >= 0)
				{
					// For the Allfields record, the picture, design and GUID names are skipped, so
					// they never appear in the name list or the value map.
					field = item.Substring(0, equalIndex);

					//Ignore the Portrait,Signature,BadgeDesignName,BadgeDesignLayoutGUID fields while read Badging_allfields.txt
					if (_filePath.Contains("Allfield") && ((field.Equals("Portrait")) || (field.Equals("Signature")) || (field.Equals("BadgeDesignName")) || (field.Equals("PersonnelGUID") || (field.Equals("CredentialGUID")))))
					{ }
					else
					{
						valueStr = item.Substring(equalIndex + valueDelimeterLen, item.Length - (equalIndex + valueDelimeterLen));

						// The name is always appended, even when it already exists, which is why
						// EnumerateNames can return duplicates.
						_fieldNames.Add(field);
						// A repeated name keeps its first value. Later values for it are
						// discarded.
						if (!_fieldValues.ContainsKey(field))
						{
							_fieldValues.Add(field, valueStr);
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// This method checks whether the selected badge design has background images or not.
		/// Also this method checks whether the selected badge design is assigned to only one
		/// badge record or not.
		/// </summary>
		/// <param name="iDeletedBadgeLayoutID"></param>
		/// <param name="sDeletedBGImagePath"></param>
		/// <returns></returns>
		public bool CheckForImages(int iDeletedBadgeLayoutID, string sDeletedBGImagePath)
		{
			// This returns true only when the deleted layout's background image is found and at
			// least two badge design records use the same path.
			IDataServiceCollection imgColl;
			bool bAssigned = false;
			String sImagePath = String.Empty;

			//Query the Images data service collection having Image type as BackgroundImage
            string condition = "(ParentID = ? or ParentID = 0) and ParentClassType = ? and ImageType = 6";
            // The query includes images with ParentID 0, but the match below accepts only images
            // whose parent is the given layout.
            object[] queryParams = { iDeletedBadgeLayoutID, typeof(BadgeLayout).FullName };
			imgColl = ClientServerConnection.Instance.FindCollection(typeof(Images), condition, queryParams) as IDataServiceCollection;
			bool bFound = false;

			if ((imgColl != null) && (imgColl.Count > 0))
			{
				//Checks whether Selected badge design data is available in the images data service collection
				foreach (Images img in imgColl)
				{
					if (img != null)
					{
						// Names are compared without regard to case, for example "BG.PNG" matches
						// "bg.png".
						if (img.ParentID == iDeletedBadgeLayoutID)
						{
							if (img.Name.ToUpper().Equals(sDeletedBGImagePath.ToUpper()))
							{
								bFound = true;
								sImagePath = sDeletedBGImagePath;
								break;
							}
						}
					}
				}
			}

			// Here Check whether the currnet image is shared by any other badge design 
			bAssigned = false;
			// When the image was not found, no badge records are read and the result is false.
			if (bFound)
			{
				// Every BadgeObjectData record is loaded with no filter, then paths are compared
				// in memory without regard to case.
				DataServiceCollection dataCollBadgeObjectData = ClientServerConnection.Instance.FindCollection(typeof(BadgeObjectData), null, null, null) as DataServiceCollection;
				BadgeObjectData badgeObjectData = null;
				if (dataCollBadgeObjectData != null)
				{
					int iBadgeCount = 0;
					foreach (DataServiceObject badgeObject in dataCollBadgeObjectData)
					{
						badgeObjectData = (BadgeObjectData)badgeObject;
						if (badgeObjectData != null)
						{
							if (badgeObjectData.BGImagePath.ToUpper().Equals(sImagePath.ToUpper()))
							{
								iBadgeCount++;
								// The scan stops at the second match, because two uses are enough
								// for the result.
								if (iBadgeCount >= 2)
								{
									bAssigned = true;
									break;
								}
							}
						}
					}
				}
			}
			return bAssigned;
		}

		#region Properties

		/// <summary>
		/// Retrieves the number of name / value pairs in the file.
		/// </summary>
		/// <value>The count.</value>
		/// <exception cref="System.Exception">if an error occurs.</exception>
		public int count
		{
			// This counts distinct names, so it can be lower than the number of entries
			// EnumerateNames walks through.
			get { return _fieldValues.Count; }
		}

		#endregion

		#region Batch Printing Functions

		/// <summary>
		/// This returns the names of this machine's records that end in .ENQ, compared without
		/// regard to case, which are the entries writeENQDat creates.
		/// </summary>
		public static List<string> GetPrintQueueEntries(int whatToRetrieve)
		{
			List<string> fileList = new List<string>();
			string condition = "ComputerName = ?";
			string computerName = System.Windows.Forms.SystemInformation.ComputerName;
			object[] queryParams = { computerName };
            IDataServiceCollection results = ClientServerConnection.Instance.FindCollection(typeof(PersonnelBadgeData), condition, queryParams) as IDataServiceCollection;

			if (results != null)
			{
				foreach (PersonnelBadgeData dataFile in results)
				{
					// Records on this machine with any other name, such as Badging_Person.dat, are
					// not queue entries.
					if ((dataFile.Name.ToUpper().EndsWith(".ENQ")))
					{
						fileList.Add(dataFile.Name);
					}
				}
				results.Dispose();
			}
			return fileList;
		}

		/// <summary>
		/// Every record on this machine with the given name is marked for deletion and saved, so
		/// the data service removes it. A name with no match does nothing.
		/// </summary>
		public static void DeletePrintQueueEntry(string name)
		{
			string condition = "ComputerName = ? and Name = ?";
			string computerName = System.Windows.Forms.SystemInformation.ComputerName;
			object[] queryParams = { computerName, name };
			IDataServiceCollection results = ClientServerConnection.Instance.FindCollection(typeof(PersonnelBadgeData), condition, queryParams) as IDataServiceCollection;
			if (results != null)
			{
				foreach (PersonnelBadgeData dataFile in results)
				{
					dataFile.MarkForDeletion = true;
                    ClientServerConnection.Instance.PersistObject(dataFile);
				}
				results.Dispose();
			}
		}

		/// <summary>
		/// This clears both system-variable caches, so the next read of those variables loads fresh
		/// values.
		/// </summary>
		public static void UninitializeBatchPrinting()
		{
			InternalCCureSystemVariables.InternalClearCache();
			InternalSystemVariables.ClearCache();
		}

		#endregion
	}
}
