/*
 * Defines two nested value types for the control: a field entry pairing a CredentialFieldId with a
 * length, and a Chuid format holding an id, a format string and a list of those entries. A format
 * is built with its constructor, filled through AddField, then queried with IsFieldInChuid.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
	using System.Collections.Generic;
	using LanneDex.CrossFire.Client.Core;
	using LanneDex.CrossFire.Common.Interfaces;
	using LanneDex.NextGen.Common.SecurityObjectDefinitions;

	/// <summary>
	/// Windows Form  that provides a GUI for editing 
	/// a Personnel/Visitor record.
	/// </summary>
	public partial class PersonnelEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, 
												    IClientComponentControlEvents, ICrossfireUserControl
	{
		private partial struct ChuidFieldInfo
		{
			public ChuidFieldInfo(CredentialFieldId cfi, int fieldLength)
			{
				_fieldId = cfi;
				_fieldLength = fieldLength;
			}
		}
		private partial struct ChuidFormatsInMem
		{
			public ChuidFormatsInMem(int chuidId, string sFormat)
			{
				_chuidId = chuidId;
				_sFormat = sFormat;
				// Only this constructor creates the list; a default-initialized struct leaves it
				// null.
				_chuidFields = new List<ChuidFieldInfo>();
			}

			public void AddField(CredentialFieldId fieldId, int fieldLength)
			{
				ChuidFieldInfo cfInfo = new ChuidFieldInfo(fieldId, fieldLength);
				// The list is a reference, so copies of this struct share it and see fields added
				// through any copy.
				_chuidFields.Add(cfInfo);
			}

			public bool IsFieldInChuid(CredentialFieldId fieldId)
			{
				// A linear scan that matches on field id alone and ignores length; duplicate ids
				// are allowed, and the first match returns true.
				foreach (ChuidFieldInfo cfInfo in _chuidFields)
				{
					if (cfInfo._fieldId == fieldId)
					{
						return true;
					}
				}

				return false;
			}
		}
	}
}
