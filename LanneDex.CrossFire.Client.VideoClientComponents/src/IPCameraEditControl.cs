/*
 * Setting DataObject stores the camera and hands it to the binding source, and the two bindings
 * write every edit straight into the camera's IPAddress and CameraNumber. The framework reads the
 * providers, help keys and form behaviour through the builder interface, and it calls Saving
 * before it stores the object. Saving sets args.CancelArgs.Cancel to stop the store. The
 * components container owns the error provider, binding source and tooltip, and Dispose releases
 * them together.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Edit page of an IP camera: its address and camera number, bound to the camera edited. Saving
    /// is refused for an empty or invalid address, and for an address and number that another
    /// non-template IP camera already has. Each camera make derives its own page from it.
    /// </summary>
    public class IPCameraEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        private readonly IContainer components = new Container();
        private readonly HelpProvider helpProvider = new HelpProvider();
        private readonly ErrorProvider errorProvider;
        private readonly BindingSource bindingSource;
        private readonly ToolTip toolTip;
        protected readonly TextBox ipAddressTextBox = new TextBox();
        protected readonly NumericUpDown cameraNumberUpDown = new NumericUpDown();
        /// <summary>
        /// Null when DataObject was given something that is not an IIPCamera; the binding source
        /// still holds that object, but Saving then checks nothing.
        /// </summary>
        private IIPCamera ipCamera;

        public IPCameraEditControl()
        {
            errorProvider = new ErrorProvider(components) { ContainerControl = this };
            bindingSource = new BindingSource(components);
            toolTip = new ToolTip(components);
            // A NumericUpDown's Maximum is 100 by default, and a bound value above its Maximum
            // cannot be shown, so the limit is raised to the whole int range; Minimum stays 0.
            cameraNumberUpDown.Maximum = int.MaxValue;

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            table.Controls.Add(new Label { Text = Properties.Resources.IPAddress, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(ipAddressTextBox, 1, 0);
            table.Controls.Add(new Label { Text = Properties.Resources.CameraNumber, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(cameraNumberUpDown, 1, 1);
            ipAddressTextBox.Width = 200;
            Controls.Add(table);

            // OnPropertyChanged pushes each keystroke and value change into the camera at once, so
            // the camera already holds the edited values when Saving runs.
            ipAddressTextBox.DataBindings.Add("Text", bindingSource, "IPAddress", true, DataSourceUpdateMode.OnPropertyChanged);
            cameraNumberUpDown.DataBindings.Add("Value", bindingSource, "CameraNumber", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public IDataServiceObject DataObject
        {
            get { return ipCamera; }
            set
            {
                // An object that does not implement IIPCamera leaves ipCamera null, so the getter
                // returns null even though the bindings still edit that object.
                ipCamera = value as IIPCamera;
                bindingSource.DataSource = value;
            }
        }

        public ErrorProvider ComponentErrorProvider { get { return errorProvider; } }
        public HelpProvider ComponentHelpProvider { get { return helpProvider; } }
        public ToolTip ComponentToolTip { get { return toolTip; } }
        public BindingSource ComponentBindingSource { get { return bindingSource; } }
        public virtual string HelpNameSpace { get { return string.Empty; } }
        public virtual string HelpKeyWord { get { return string.Empty; } }

        public ClientComponentFormBehavior Behavior
        {
            // A new instance on each read; the page is partitioned and has a fixed size.
            get { return new ClientComponentFormBehavior { PartitionEnabled = true, Sizable = false }; }
        }

        void IClientComponentControlEvents.Saving(object sender, SaveObjectEventArgs args)
        {
            // A template camera, or an object that is not an IIPCamera, is saved unchecked.
            if (ipCamera == null || ipCamera.Template) return;
            string address = ipAddressTextBox.Text.Trim();
            string error = null;
            if (address.Length == 0) error = Properties.Resources.EmptyIPAddress;
            else if (Uri.CheckHostName(address) == UriHostNameType.Unknown) error = Properties.Resources.InvalidIP;
            else
            {
                // The camera's own record is left out by its ObjectID, so only another camera counts.
                IDataServiceCollection same = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.VideoObjects.IPCamera),
                    "IPAddress = ? AND CameraNumber = ? AND Template = ? AND ObjectID <> ?",
                    new object[] { address, (int)cameraNumberUpDown.Value, false, ipCamera.ObjectID }) as IDataServiceCollection;
                // A null or empty result means no other camera has this address and number.
                if (same != null && same.Count > 0) error = Properties.Resources.DuplicateIPCameraNumber;
            }
            if (error != null)
            {
                // The error stays on the address box and is also shown in a message box, with the
                // same text as its title. Setting Cancel stops the save.
                errorProvider.SetError(ipAddressTextBox, error);
                MessageBox.Show(this, error, error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                args.CancelArgs.Cancel = true;
            }
        }

        void IClientComponentControlEvents.Saved(object sender, SaveObjectEventArgs args)
        {
        }

        void IClientComponentControlEvents.Canceled(object sender, EventArgs args)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
