/*
 * Carries two double coordinate pairs and two integer coordinate pairs to a coordinates-window
 * event handler. The values are set once in the constructor and only read afterwards.
 */
using System;

namespace MapConversion
{
    /// <summary>
    /// Vector Coordinates Window Event Arguments class
    /// </summary>
    public class VectorCoordinatesWindowEventArgs : EventArgs
    {
        /// <summary>
        /// These fields are written only by the constructor, so the event arguments cannot change
        /// after creation.
        /// </summary>
        private double _dx1, _dy1, _dx2, _dy2;
        private int _px1, _py1, _px2, _py2;

        /// <summary>
        /// Vector Coordinates Window Constructor
        /// </summary>
        public VectorCoordinatesWindowEventArgs(double dx1, double dy1, double dx2, double dy2, int px1, int py1, int px2, int py2)
        {
            // The constructor takes all four doubles before the four integers, so px1 is the fifth
            // argument, not the third.
            this._dx1 = dx1;
            this._dy1 = dy1;
            this._dx2 = dx2;
            this._dy2 = dy2;
            this._px1 = px1;
            this._py1 = py1;
            this._px2 = px2;
            this._py2 = py2;
        }

        /// <summary>
        /// Gets LeftDX
        /// </summary>
        public double DX1
        {
            get { return this._dx1; }
        }

        /// <summary>
        /// Gets RightDY
        /// </summary>
        public double DY1
        {
            get { return this._dy1; }
        }

        /// <summary>
        /// Holds the constructor's third argument.
        /// </summary>
        public double DX2
        {
            get { return this._dx2; }
        }

        public double DY2
        {
            get { return this._dy2; }
        }

        /// <summary>
        /// Holds the constructor's fifth argument, the first of the integer values.
        /// </summary>
        public int PX1
        {
            get { return this._px1; }
        }

        public int PY1
        {
            get { return this._py1; }
        }

        public int PX2
        {
            get { return this._px2; }
        }

        public int PY2
        {
            get { return this._py2; }
        }

    }
}
