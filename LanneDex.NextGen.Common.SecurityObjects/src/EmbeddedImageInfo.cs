using System.Drawing;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    // An image embedded in a visit e-mail (a host's visitor portraits, a visitor's QR code): the
    // body shows it through its content ID at the given width.
    public class EmbeddedImageInfo : EmbeddedObjectInfo
    {
        public EmbeddedImageInfo(Image image, string contentId, int width) : base(contentId)
        {
            Image = image;
            Width = width;
        }

        public Image Image { get; private set; }

        public int Width { get; private set; }

        public override string GetEmbeddedTag()
        {
            return string.Format("<img src=\"cid:{0}\" width=\"{1}\" />", ContentID, Width);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Image != null)
            {
                Image.Dispose();
                Image = null;
            }
            base.Dispose(disposing);
        }
    }
}
