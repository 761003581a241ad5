/*
 * A small semi-transparent tool window that shows icon-loading progress, centred over a WPF
 * ElementHost. The constructor lays out a title, an icon-name line and a progress bar, then shows
 * the form at once. Callers then set the total with SetIconProgressCount, call ShowProgress once
 * per item and ShowIconTextProgress with the current name, and finish with CloseNotificationForm.
 * Each update calls Update, so the change is painted at once without waiting for the message loop.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using LanneDex.CrossFire.Client.ClientComponents.Properties;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    public class NotificationForm : Form
    {
        private ElementHost localElementHost;

        private TextBox notificationMapIconName;

        private ProgressBar notificationbar;

        public NotificationForm(Control minevia)
        {
            // The passed control must be an ElementHost; any other control makes this cast throw
            // InvalidCastException.
            localElementHost = (ElementHost) minevia;
            Size = new Size(300, 200);
            ShowIcon = false;
            ShowInTaskbar = false;
            this.Name = "notificationForm";
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Owner = this.ParentForm;
            StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.FromName(KnownColor.Control.ToString());
            Opacity = 0.8;

            // Centres the form on the host's client area in screen coordinates. A host at screen
            // position (100, 100) sized 800 by 600 puts the 300 by 200 form at (350, 300).
            Rectangle client = localElementHost.RectangleToScreen(localElementHost.ClientRectangle);
            Location = new Point(client.Left + client.Width/2 - Size.Width/2,
                client.Top + client.Height/2 - Size.Height/2);

            // Render label notification
            TextBox tblbl = new TextBox();
            tblbl.Name = "text1";
            tblbl.Multiline = false;
            tblbl.Text = Resources.MapsLoadingIcons + "...";
            tblbl.BorderStyle = BorderStyle.None;
            tblbl.ForeColor = Color.Black;
            tblbl.BackColor = this.BackColor;
            tblbl.Font = new Font("Microsoft Sans Serif", 10.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tblbl.TextAlign = HorizontalAlignment.Center;
            tblbl.Size = new Size(this.Width, 30);

            tblbl.ReadOnly = true;
            // Because the label is as wide as the form, it lands at x 0; with a height of 30, its
            // top sits at 200/2 - 15 = 85.
            tblbl.Location = new Point(Size.Width/2 - tblbl.Size.Width/2, Size.Height/2 - tblbl.Size.Height/2);
            this.Controls.Add(tblbl);

            //render bar notification
            notificationbar = new ProgressBar();
            notificationbar.Size = new Size(this.Width - 20, 12);
            // The bar is 280 wide and sits 10 pixels in from the left and 10 above the bottom of
            // the outer size, at y 178.
            notificationbar.Location = new Point(10, Size.Height - notificationbar.Size.Height - 10);
            this.Controls.Add(notificationbar);

            //render icon name notification
            notificationMapIconName = new TextBox();
            notificationMapIconName.Name = "text2";
            notificationMapIconName.Multiline = false;
            notificationMapIconName.Text = string.Empty;
            notificationMapIconName.BorderStyle = BorderStyle.None;
            notificationMapIconName.ForeColor = Color.Black;
            notificationMapIconName.BackColor = this.BackColor;
            notificationMapIconName.Font = new Font("Microsoft Sans Serif", 10.0F, FontStyle.Regular,
                GraphicsUnit.Point, 0);
            notificationMapIconName.TextAlign = HorizontalAlignment.Left;
            notificationMapIconName.Size = new Size(this.Width, notificationMapIconName.Font.Height + 2);
            notificationMapIconName.ReadOnly = true;
            // Sits 4 pixels above the progress bar, with a height that follows the font.
            notificationMapIconName.Location = new Point(10,
                notificationbar.Location.Y - notificationMapIconName.Size.Height - 4);
            this.Controls.Add(notificationMapIconName);

            // The form is already visible when the constructor returns, so callers make no
            // separate Show call.
            Show();

            tblbl.DeselectAll();
            tblbl.Update();
            // Focus moves to the progress bar so that neither read-only text box holds the caret
            // or a selection.
            notificationbar.Focus();
        }

        public void SetIconProgressCount(int totalitems)
        {
            notificationbar.Minimum = 0;
            // Each ShowProgress call adds one, so with totalitems 40 the bar is full after 40
            // calls; ProgressBar keeps any further increments at Maximum.
            notificationbar.Maximum = totalitems;
        }

        public void ShowProgress()
        {
            notificationbar.Increment(1);
            // Repaints immediately instead of waiting for a paint message.
            notificationbar.Update();
        }

        public void ShowIconTextProgress(string newtext)
        {
            notificationMapIconName.Text = newtext;
            // Clearing the selection keeps the new text from appearing highlighted.
            notificationMapIconName.DeselectAll();
            notificationMapIconName.Update();
        }

        public void CloseNotificationForm()
        {
            this.Close();
        }            
    }
}
