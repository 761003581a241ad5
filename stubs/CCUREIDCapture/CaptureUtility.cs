// Stand-in for the CCURE ID capture library's CaptureUtility and ICaptureForm (an outside
// capture/device library no registry serves): the capture form is a plain dialog that imports
// an image file; only the members the client calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCUREIDCapture
{
    /// <summary>The capture dialog the utility hands out.</summary>
    public interface ICaptureForm
    {
        event FormClosedEventHandler FormClosed;
        DialogResult ShowDialog(IWin32Window owner);
    }

    /// <summary>Creates capture dialogs and reads their image once closed.</summary>
    public class CaptureUtility
    {
        public ICaptureForm Capture(string imageTypeName)
        {
            return new ImportImageForm(imageTypeName);
        }

        /// <summary>The image of a capture form closed with OK, else null.</summary>
        public Bitmap HandleCaptureForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ImportImageForm form = sender as ImportImageForm;
            if (form == null || form.DialogResult != DialogResult.OK || form.Image == null)
            {
                return null;
            }
            return new Bitmap(form.Image);
        }

        private sealed class ImportImageForm : Form, ICaptureForm
        {
            private readonly PictureBox _picture = new PictureBox();
            public Image Image { get { return _picture.Image; } }

            public ImportImageForm(string imageTypeName)
            {
                Text = imageTypeName;
                ClientSize = new Size(360, 320);
                _picture.SetBounds(10, 10, 340, 260);
                _picture.SizeMode = PictureBoxSizeMode.Zoom;
                _picture.BorderStyle = BorderStyle.FixedSingle;
                Button open = new Button { Text = "Open...", Bounds = new Rectangle(10, 282, 100, 28) };
                Button ok = new Button { Text = "OK", Bounds = new Rectangle(170, 282, 85, 28), DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = "Cancel", Bounds = new Rectangle(265, 282, 85, 28), DialogResult = DialogResult.Cancel };
                open.Click += delegate
                {
                    using (OpenFileDialog dialog = new OpenFileDialog())
                    {
                        dialog.Filter = "Images|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff|All files|*.*";
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            _picture.Image = Image.FromFile(dialog.FileName);
                        }
                    }
                };
                Controls.AddRange(new Control[] { _picture, open, ok, cancel });
                AcceptButton = ok;
                CancelButton = cancel;
            }
        }
    }
}
