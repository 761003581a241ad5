/*
 * Edit control kinds for internal system variables, numbered implicitly from TextBox 0 to
 * NumericUpDown 16, plus a struct holding the type-name constant. Inserting a member renumbers all
 * later ones.
 */
namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region Using Directives
	using System;
	using System.IO;
	#endregion

	#region Public Delegates
	#endregion

	#region Public Enums

	public enum InternalSystemVariableEditControl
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

	public struct InternalSystemVariableType
	{
		public const string InternalSystemVariable = "InternalSystemVariable";
	}

	#endregion
}
