/*
 * Edit control kinds for system variables, with the same members and values as
 * InternalSystemVariableEditControl, TextBox 0 to NumericUpDown 16, plus a struct holding the
 * type-name constant.
 */
using System;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region Public Delegates
	#endregion

	#region Public Enums

	public enum SystemVariableEditControl
	{
		TextBox,
		TrueFalse, 
		OnOff,
		StartStop,
		EnabledDisabled,
		Path,
		File,
		DateTime,
		Time,
		TimeSpan,
		Integer,
		FloatingNumber,
		IPAddress,
		String,
		CustomComboBox,
		CheckBox,
		NumericUpDown
	};

	#endregion

	#region Public Structs
	#endregion

	#region Public Classes

	public struct SystemVariableType
	{
		public const string SystemVariable = "SystemVariable";
	}

	#endregion

}
