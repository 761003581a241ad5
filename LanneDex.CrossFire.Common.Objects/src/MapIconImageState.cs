using System.Drawing;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Holds one icon image with its name, key index and state; the display image and the icon
    /// image share one backing field.
    /// </summary>
    public class MapIconImageState
    {
        private Image? _image;
        private string? _imageName;
        private int _imageKeyIndex;
        private string? _state;

        public MapIconImageState()
        {
        }
        /// <summary>
        /// Gets the display image.
        /// </summary>
        /// <value>The display image.</value>
        public Image? DisplayImage
        {
            // Returns the same object as IconImage, so setting IconImage changes what is
            // displayed.
            get { return _image; }
        }

        /// <summary>
        /// Gets or sets the icon image.
        /// </summary>
        /// <value>The icon image.</value>
        public Image? IconImage
        {
            get { return _image; }
            set { _image = value; }
        }

        /// <summary>
        /// Gets or sets the name of the image.
        /// </summary>
        /// <value>The name of the image.</value>
        public string? ImageName
        {
            get { return _imageName; }
            set { _imageName = value; }
        }

        /// <summary>
        /// Gets or sets the index of the image key.
        /// </summary>
        /// <value>The index of the image key.</value>
        public int ImageKeyIndex
        {
            // Stored as given; no range is checked here.
            get { return _imageKeyIndex; }
            set { _imageKeyIndex = value; }
        }
        public string? State
        {
            get { return _state; }
            set { _state = value; }
        }

    }
}
