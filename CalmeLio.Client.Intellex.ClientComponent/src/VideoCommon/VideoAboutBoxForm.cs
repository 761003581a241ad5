/*
 * Builds the video about box in code: a details list of servers, three text labels and an OK
 * button, arranged by docking. The server list is filled once from the sequence given to the
 * constructor, and only Vendor can be changed afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CalmeLio.Client.Intellex.ClientComponent.Properties;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.VideoCommon
{
    /// <summary>
    /// The about box of the video module: the product, its copyright statement, the vendor and the
    /// video servers the viewer is showing (name, address, online).
    /// </summary>
    public class VideoAboutBoxForm : Form
    {
        private readonly Label _vendor = new Label { AutoSize = true, Dock = DockStyle.Top };

        public VideoAboutBoxForm(IEnumerable<IVideoServer> servers)
        {
            Text = Resources.VideoProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Width = 480;
            Height = 320;

            var list = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
            list.Columns.Add(Resources.AboutServer, 180);
            list.Columns.Add(Resources.IPAddress, 140);
            list.Columns.Add(Resources.AboutOnline, 80);
            // servers must not be null; null entries inside it are skipped.
            foreach (IVideoServer server in servers)
            {
                if (server != null)
                {
                    // The three values fill the server, IP address and online columns in header
                    // order.
                    list.Items.Add(new ListViewItem(new[] { server.Name, server.IPAddress, server.Online.ToString() }));
                }
            }

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            AcceptButton = ok;
            Controls.Add(list);
            Controls.Add(new Label { Text = Resources.CopyRightStatement, Dock = DockStyle.Top, Height = 48 });
            Controls.Add(_vendor);
            Controls.Add(new Label { Text = Resources.VideoProductName, AutoSize = true, Dock = DockStyle.Top });
            Controls.Add(ok);
        }

        public string Vendor { get { return _vendor.Text; } set { _vendor.Text = value; } }
    }
}
