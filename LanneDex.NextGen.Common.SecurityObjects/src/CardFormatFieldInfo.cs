using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.LogMessageFormats;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	///  Struct holding information about card formats
	/// </summary>
	public struct CardFormatFieldInfo
	{
		CredentialFieldId			_credentialFieldType;
		CardFormatFieldType			_cardFormatFieldType;
		string						_displayString;
		int							_offset;

		/// <summary>
		///  Constructor for custom fields at end of card format
		/// </summary>
		/// <param name="credentialFieldId"></param>
		public CardFormatFieldInfo( CredentialFieldId credentialFieldId )
		{
			_credentialFieldType = credentialFieldId;

			// Only CustomField maps to CustomSingle; every other credential field id is treated as
			// Standard.
			if( credentialFieldId == CredentialFieldId.CustomField )
			{
				_cardFormatFieldType = CardFormatFieldType.CustomSingle;
			}
			else
			{
				_cardFormatFieldType = CardFormatFieldType.Standard;
			}

			// Offset starts at 0 in both constructors; only the setter changes it for fields
			// inside multi fields.
			_offset = 0;

			// The resource id is built from the enum name, so renaming a CredentialFieldId member
			// needs a matching "CredentialFieldId_<name>" resource entry.
			_displayString = CoreUtilities.GetTranslatedStringFromResourceId( typeof( CardFormat ), String.Format( "CredentialFieldId_{0}", credentialFieldId.ToString( ) ) );
		}


		/// <summary>
		///  Constructor for mandatory fixed values that come before the credential fields in the card format
		/// </summary>
		/// <param name="cardFormatFieldType"></param>
		public CardFormatFieldInfo( CardFormatFieldType cardFormatFieldType )
		{
			// Fixed values are not credential fields, so CustomField marks the credential id as
			// unused here.
			_credentialFieldType = CredentialFieldId.CustomField;
			_cardFormatFieldType = cardFormatFieldType;
			_offset = 0;

			// A Standard fixed value is labelled as the card number rather than by its own field
			// type name.
			if( cardFormatFieldType == CardFormatFieldType.Standard )
			{
				_displayString = CoreUtilities.GetTranslatedStringFromResourceId( typeof( CardFormat ), "CredentialFieldId_CardNumber" );
			}
			else
			{
				_displayString = CoreUtilities.GetTranslatedStringFromResourceId( typeof( CardFormat ), String.Format( "CardFormatFieldType_{0}", cardFormatFieldType.ToString( ) ) );
			}
		}

		/// <summary>
		///  Display string for grid etc.
		/// </summary>
		public string DisplayString
		{
			get
			{
				return _displayString;
			}
		}

		/// <summary>
		///  Get the credential field type
		/// </summary>
		public CredentialFieldId CredentialFieldType
		{
			get
			{
				return _credentialFieldType;
			}
		}


		/// <summary>
		///  Get the card format field type
		/// </summary>
		public CardFormatFieldType FormatFieldType
		{
			get
			{
				return _cardFormatFieldType;
			}
		}


		/// <summary>
		///  Offset for fields in multi fields
		/// </summary>
		public int Offset
		{
			get
			{
				return _offset;
			}
			set
			{
				_offset = value;
			}
		}
	}
}
