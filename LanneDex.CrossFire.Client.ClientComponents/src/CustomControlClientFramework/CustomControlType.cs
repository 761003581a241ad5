namespace LanneDex.CrossFire.Client.CustomControlClientFramework
{
    /// <summary>
    /// What a custom control shows: its own WinForms controls, or a WPF control that CustomControlBase hosts.
    /// </summary>
    public enum CustomControlType
    {
        WinFormsControl,
        WpfControl
    }
}
