using System.Windows.Forms;
using System.Windows.Forms.Integration;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.CustomControlClientFramework
{
    /// <summary>
    /// A user defined field's custom control on an edit form: the form hands it the edited object, tells it when
    /// loading is done and asks it before saving. A control whose CustomControlType is WpfControl shows the
    /// WPFControl it returns, read once here, filling the control.
    /// </summary>
    public class CustomControlBase : UserControl, ICrossfireUserControl
    {
        public CustomControlBase()
        {
            if (CustomControlType == CustomControlType.WpfControl)
            {
                Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = WPFControl });
            }
        }

        public virtual CustomControlType CustomControlType
        {
            get { return CustomControlType.WinFormsControl; }
        }

        public virtual System.Windows.Controls.UserControl WPFControl
        {
            get { return null; }
        }

        public IDataServiceObject DataObject { get; set; }

        public ErrorProvider FormErrorProvider { get; set; }

        public HelpProvider FormHelpProvider { get; set; }

        public ToolTip FormToolTip { get; set; }

        public virtual bool IsChanged
        {
            get { return false; }
        }

        public virtual void Initialized()
        {
        }

        public virtual bool Saving()
        {
            return true;
        }

        public virtual void Cancel()
        {
        }

        public virtual void Reset()
        {
        }
    }
}
