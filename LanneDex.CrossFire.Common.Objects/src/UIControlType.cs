/*
 * Holds the full class names of the client's edit controls as string constants; all nine share the
 * ControlLibrary namespace prefix and end in the control's class name.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Edit controls named by UserInterfaceProperty.ControlType: the full name of the client's
    /// control class, which the client looks up through the type manager.
    /// </summary>
    public static class UIControlType
    {
        /// <summary>
        /// Being const, each value is compiled into every assembly that uses it, so a changed name
        /// takes effect there only after that assembly is rebuilt.
        /// </summary>
        public const string TextBox = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox";

        public const string DateTimePicker = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker";

        public const string CheckBox = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox";

        public const string ComboBox = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox";

        public const string SelectionControl = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl";

        public const string DynamicSelectionControl = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl";

        public const string NumericUpDown = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown";

        public const string TimeSpanEditor = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TimeSpanEditor";

        /// <summary>
        /// The multi-line text box is a class of its own, not an option of TextBox.
        /// </summary>
        public const string TextBoxMultiLine = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine";
    }
}
