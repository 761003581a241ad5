using System;

namespace MapConversion
{
    /// <summary>
    /// Vector Resize Event Arguments class
    /// </summary>
    public class VectorResizeEventArgs : EventArgs
    {
        /// <summary>
        /// The constructor takes height before width, the reverse of the usual width-then-height
        /// order, so watch the argument order.
        /// </summary>
        private int _height;
        private int _width;

        /// <summary>
        /// Vector Resize Constructor
        /// </summary>
        public VectorResizeEventArgs(int nHeight, int nWidth)
        {
            this._height = nHeight;
            this._width = nWidth;
        }

        /// <summary>
        /// Gets picture height when called
        /// </summary>
        public int Height
        {
            get { return this._height; }
        }

        /// <summary>
        /// Gets picture width when called
        /// </summary>
        public int Width
        {
            get { return this._width; }
        }
    }
}
