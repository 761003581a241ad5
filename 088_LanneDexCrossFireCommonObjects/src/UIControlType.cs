namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Edit controls named by UserInterfaceProperty.ControlType: the full name of the client's
    /// control class, which the client looks up through the type manager.
    /// </summary>
    public static class UIControlType
    {
        public const string TextBox = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox";

        public const string DateTimePicker = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker";
    }
}
