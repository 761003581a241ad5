namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// The control library's panel, as the designers of client screens create it; a plain
    /// WinForms panel, keeping the settings that the designers give every library control.
    /// </summary>
    public class Panel : System.Windows.Forms.Panel
    {
        public bool ControlChanged { get; set; }
        public LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject { get; set; }
        public bool EnableCancel { get; set; }
        public long ExtValue { get; set; }
        public System.Windows.Forms.ErrorProvider FormErrorProvider { get; set; }
        public System.Windows.Forms.HelpProvider FormHelpProvider { get; set; }
        public System.Windows.Forms.ToolTip FormToolTip { get; set; }
    }
}
