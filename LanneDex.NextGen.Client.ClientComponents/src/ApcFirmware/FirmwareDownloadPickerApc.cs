/*
 * Builds a modal dialog in code and fills its list during construction by calling the server's
 * firmware helper, before the form is ever shown. A server fault or a result of another type
 * leaves the list empty but the dialog usable. After ShowDialog returns, the caller reads
 * SelectedFirmwareFile, which reflects the list box selection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using Button = System.Windows.Forms.Button;

namespace LanneDex.NextGen.Client.ClientComponents.ApcFirmware
{
    /// <summary>
    /// Lets the operator pick the firmware file to send to an Apc controller, from the server's
    /// firmware upgrade folder (each file once; the iSTAR ".i2" files left out). The controller's
    /// name and current firmware are shown above the list.
    /// </summary>
    public class FirmwareDownloadPickerApc : Form
    {
        private readonly ListBox _filesListBox = new ListBox();

        public FirmwareDownloadPickerApc(ApcController controller)
        {
            Text = controller.Name;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 260);

            Label versionLabel = new Label { Text = controller.Name + "  " + controller.FirmwareVersionStatus };
            versionLabel.SetBounds(10, 10, 300, 20);
            _filesListBox.SetBounds(10, 35, 300, 180);
            Button ok = new Button { Text = Resources.OK, DialogResult = DialogResult.OK };
            ok.SetBounds(154, 225, 75, 23);
            Button cancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel };
            cancel.SetBounds(235, 225, 75, 23);
            // Setting DialogResult closes a modal form, so a double-click acts as OK, but only
            // over a selected item.
            _filesListBox.DoubleClick += (s, e) => { if (_filesListBox.SelectedItem != null) { DialogResult = DialogResult.OK; } };
            Controls.AddRange(new Control[] { versionLabel, _filesListBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;

            // This call runs inside the constructor, so the dialog does not open until the server
            // answers.
            var response = ClientServerConnection.Instance.ServiceRequest(typeof(FirmwareUpdateHelper).FullName, "GetFirmwareUpgradeFiles", null);
            if (response.Fault != null)
            {
                MessageBox.Show(response.Fault.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The return only ends construction. The caller can still show the form, with an
                // empty list.
                return;
            }
            // The as-cast yields null for any other result type, so the list stays empty instead
            // of throwing.
            FileInfo[] files = response.OperationResult as FileInfo[];
            if (files != null)
            {
                foreach (FileInfo file in files.Distinct(new FileInfoEqualityComparer()))
                {
                    // The comparison ignores case, so ".I2" files are excluded too.
                    if (!string.Equals(file.Extension, ".i2", StringComparison.OrdinalIgnoreCase))
                    {
                        // Only the name is listed; the directory path is dropped.
                        _filesListBox.Items.Add(file.Name);
                    }
                }
            }
        }

        /// <summary>The name of the file chosen, or an empty string when none is.</summary>
        public string SelectedFirmwareFile
        {
            // Pressing OK with nothing selected still closes the dialog, and this returns an empty
            // string.
            get { return _filesListBox.SelectedItem == null ? string.Empty : (string)_filesListBox.SelectedItem; }
        }
    }
}
