using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalmeLio.Client.Intellex.ClientComponent.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.VideoCommon
{
    /// <summary>
    /// A snapshot of one live camera of an Intellex recorder: the camera is shown in the live video
    /// control, logged on with the recorder's user, and the picture can be saved as a bitmap or JPEG
    /// file when the operator holds the right to (OperatorCanDO).
    /// </summary>
    public class VideoSnapShotForm : Form
    {
        private readonly AxIxnoDor.AxVelnerioVideoCtrl _video = new AxIxnoDor.AxVelnerioVideoCtrl { Dock = DockStyle.Fill };
        private readonly Button _save = new Button { Text = "Save...", AutoSize = true };

        public VideoSnapShotForm()
        {
            Text = Resources.LiveVideo;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Width = 400;
            Height = 360;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, AutoSize = true };
            buttons.Controls.Add(close);
            buttons.Controls.Add(_save);
            CancelButton = close;
            _save.Click += (s, e) => SaveSnapshot();
            Controls.Add(_video);
            Controls.Add(buttons);
            Load += (s, e) => ShowCamera();
        }

        public string IPAddress { get; set; }

        public short LivePort { get; set; }

        /// <summary>
        /// The recorder's credentials in the form its remote session takes (\domain\user\password).
        /// </summary>
        public string AuthString { get; set; }

        public short CameraNumber { get; set; }

        public int EResolution { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Domain { get; set; }

        public bool OperatorCanDO { get; set; }

        private void ShowCamera()
        {
            _save.Enabled = OperatorCanDO;
            try
            {
                _video.SetUser(1, UserName, Password, Domain);
                _video.AddDefaultCamera(IPAddress, LivePort, CameraNumber, 0);
            }
            catch (COMException)
            {
                MessageBox.Show(Resources.VideoUnavailable, Resources.LiveVideo, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (AxHost.InvalidActiveXStateException)
            {
                MessageBox.Show(Resources.VideoUnavailable, Resources.LiveVideo, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saves the picture the live control shows, as JPEG when the chosen name ends in .jpg,
        /// otherwise as a bitmap.
        /// </summary>
        private void SaveSnapshot()
        {
            using (var dialog = new SaveFileDialog { Filter = Resources.ImageFiles + "|" + Resources.AllFiles })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                using (var picture = new Bitmap(Math.Max(1, _video.Width), Math.Max(1, _video.Height)))
                {
                    _video.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
                    bool jpeg = string.Equals(Path.GetExtension(dialog.FileName), ".jpg", StringComparison.OrdinalIgnoreCase);
                    picture.Save(dialog.FileName, jpeg ? ImageFormat.Jpeg : ImageFormat.Bmp);
                }
            }
        }
    }
}
