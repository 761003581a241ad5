using System;

namespace MapConversion
{
    /// <summary>
    /// Vector Coordinate Mouse Event Arguments class
    /// </summary>
    public class VectorCoordMouseEventArgs : EventArgs
    {
        /// <summary>
        /// The same point is stored in both logical double form and physical integer form.
        /// </summary>
        private double _dx1, _dy1;
        private int _px1, _py1;

        /// <summary>
        /// Vector Event Arguments Constructor
        /// </summary>
        public VectorCoordMouseEventArgs(double dx1, double dy1, int px1, int py1)
        {
            this._dx1 = dx1;
            this._dy1 = dy1;
            this._px1 = px1;
            this._py1 = py1;
        }

        /// <summary>
        /// Gets Left Double X when called
        /// </summary>
        public double DX1
        {
            get { return this._dx1; }
        }

        /// <summary>
        /// Gets Left Double Y when called
        /// </summary>
        public double DY1
        {
            get { return this._dy1; }
        }

        /// <summary>
        /// Gets Left Integer X when called
        /// </summary>
        public int PX1
        {
            get { return this._px1; }
        }

        /// <summary>
        /// Gets Left Integer Y when called
        /// </summary>
        public int PY1
        {
            get { return this._py1; }
        }
    }
}
