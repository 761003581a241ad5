/*
 * Passes six double values (two coordinate pairs plus theta and phi) to a vector event handler;
 * they are fixed at construction.
 */
using System;

namespace MapConversion
{
    /// <summary>
    /// Vector Event Arguments class
    /// </summary>
    public class VectorEventArgs : EventArgs
    {
        /// <summary>
        /// These fields are assigned only in the constructor, in the order of its parameters.
        /// </summary>
        private double _dx1, _dy1, _dx2, _dy2, _theta, _phi;

        /// <summary>
        /// Vector Constructor
        /// </summary>
        public VectorEventArgs(double dx1, double dy1, double dx2, double dy2, double theta, double phi)
        {
            this._dx1 = dx1;
            this._dy1 = dy1;
            this._dx2 = dx2;
            this._dy2 = dy2;
            this._theta = theta;
            this._phi = phi;
        }

        /// <summary>
        /// Gets X1 when called
        /// </summary>
        public double DX1
        {
            get { return this._dx1; }
        }

        public double DY1
        {
            get { return this._dy1; }
        }

        public double DX2
        {
            get { return this._dx2; }
        }

        public double DY2
        {
            get { return this._dy2; }
        }

        /// <summary>
        /// Holds the constructor's fifth argument.
        /// </summary>
        public double Theta
        {
            get { return this._theta; }
        }

        /// <summary>
        /// Holds the constructor's sixth and last argument.
        /// </summary>
        public double Phi
        {
            get { return this._phi; }
        }

    }
}
