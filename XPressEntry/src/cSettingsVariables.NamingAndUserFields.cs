/*
 * Exposes naming labels, user-field names, hash strings and occupant-highlight options as
 * read/write properties over private backing fields. Each getter returns its field unchanged. Each
 * setter first passes a name derived from the setter itself, the incoming value and the field's
 * current value to SetChanged, and only then overwrites the field. That order is what lets
 * SetChanged see both the old and the new value.
 */
using System;
using System.Reflection;

namespace XPressEntry
{
	public partial class cSettingsVariables
	{
		/// <summary>
		/// The string properties accept any value, including null or empty, because no setter in
		/// this group validates its input.
		/// </summary>
		public string NCCompany
		{
			get
			{
				return _nCCompany;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _nCCompany);
				// This assignment must come after SetChanged, which is handed the old value
				// through the field. Swapping the two lines would pass the new value as both
				// arguments. The setter stores the value even when it equals the current one.
				_nCCompany = value;
			}
		}
		public string NCPluralDoor
		{
			get
			{
				return _nCPluralDoor;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _nCPluralDoor);
				_nCPluralDoor = value;
			}
		}

		public string NCPluralUser
		{
			get
			{
				return _nCPluralUser;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _nCPluralUser);
				_nCPluralUser = value;
			}
		}

		public string NCPluralZone
		{
			get
			{
				return _nCPluralZone;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _nCPluralZone);
				_nCPluralZone = value;
			}
		}

		public string NCPluralCompanies
		{
			get
			{
				return _nCPluralCompanies;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _nCPluralCompanies);
				_nCPluralCompanies = value;
			}
		}

		public string NCFirstName
		{
			get
			{
				return _nCFirstName;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _nCFirstName);
				_nCFirstName = value;
			}
		}

		public string NCLastName
		{
			get
			{
				return _nCLastName;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _nCLastName);
				_nCLastName = value;
			}
		}

		/// <summary>
		/// Bool, string and int properties all call the same SetChanged with their own value types.
		/// Its value parameters therefore accept all three types.
		/// </summary>
		public bool CreateEmergencyUserAtMuster
		{
			get
			{
				return _createEmergencyUserAtMuster;
			}

			set
			{
				// For a bool property the old and new values are handed over as bools, for example
				// true and false, not as text.
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _createEmergencyUserAtMuster);
				_createEmergencyUserAtMuster = value;
			}
		}

		/// <summary>
		/// UDF1 to UDF10 repeat one pattern. Each setter's reflected name differs only in its
		/// number, for example set_UDF7, so each reports under its own name.
		/// </summary>
		public string UDF1
		{
			get
			{
				return _uDF1;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _uDF1);
				_uDF1 = value;
			}
		}

		public string UDF2
		{
			get
			{
				return _uDF2;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _uDF2);
				_uDF2 = value;
			}
		}

		public string UDF3
		{
			get
			{
				return _uDF3;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _uDF3);
				_uDF3 = value;
			}
		}

		public string UDF4
		{
			get
			{
				return _uDF4;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _uDF4);
				_uDF4 = value;
			}
		}

		public string UDF5
		{
			get
			{
				return _uDF5;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _uDF5);
				_uDF5 = value;
			}
		}

		public string UDF6
		{
			get
			{
				return _uDF6;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _uDF6);
				_uDF6 = value;
			}
		}

		public string UDF7
		{
			get
			{
				return _uDF7;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _uDF7);
				_uDF7 = value;
			}
		}

		public string UDF8
		{
			get
			{
				return _uDF8;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _uDF8);
				_uDF8 = value;
			}
		}

		public string UDF9
		{
			get
			{
				return _uDF9;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _uDF9);
				_uDF9 = value;
			}
		}

		public string UDF10
		{
			get
			{
				return _uDF10;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _uDF10);
				_uDF10 = value;
			}
		}

		/// <summary>
		/// The BDFWithType properties follow the same store-after-SetChanged order as the UDF
		/// properties above.
		/// </summary>
		public string BDFWithType1
		{
			get
			{
				return _bDFWithType1;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bDFWithType1);
				_bDFWithType1 = value;
			}
		}

		public string BDFWithType2
		{
			get
			{
				return _bDFWithType2;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bDFWithType2);
				_bDFWithType2 = value;
			}
		}

		public string BDFWithType3
		{
			get
			{
				return _bDFWithType3;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _bDFWithType3);
				_bDFWithType3 = value;
			}
		}

		/// <summary>
		/// These hash values are plain strings. Nothing in this code computes or verifies them, and
		/// a new one is stored as given after SetChanged.
		/// </summary>
		public string EmployeesHash
		{
			get
			{
				return _employeesHash;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _employeesHash);
				_employeesHash = value;
			}
		}

		public string EquipmentHash
		{
			get
			{
				return _equipmentHash;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _equipmentHash);
				_equipmentHash = value;
			}
		}

		public string ReadersHash
		{
			get
			{
				return _readersHash;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _readersHash);
				_readersHash = value;
			}
		}

		public string DoorsHash
		{
			get
			{
				return _doorsHash;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _doorsHash);
				_doorsHash = value;
			}
		}

		/// <summary>
		/// HighlightOccupants and OccupantHighlightDuration_1 are independent fields. Setting one
		/// does not change the other.
		/// </summary>
		public bool HighlightOccupants
		{
			get
			{
				return _highlightOccupants;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _highlightOccupants);
				_highlightOccupants = value;
			}
		}

		/// <summary>
		/// The setter applies no range check, so zero or negative durations are passed to
		/// SetChanged and stored as given.
		/// </summary>
		public int OccupantHighlightDuration_1
		{
			get
			{
				return _occupantHighlightDuration_1;
			}

			set
			{
				SetChanged(Convert.ToString(FixMethodName(MethodBase.GetCurrentMethod().Name)), value, _occupantHighlightDuration_1);
				_occupantHighlightDuration_1 = value;
			}
		}
	}
}
