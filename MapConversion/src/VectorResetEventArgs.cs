/*
 * Hands a handler two scale values and two translation values, fixed at construction and read-only
 * afterwards.
 */
using System;

namespace MapConversion
{
    /// <summary>
    /// Vector Reset Event Arguments class
    /// </summary>
    public class VectorResetEventArgs : EventArgs
    {
        /// <summary>
        /// Assigned only in the constructor, in parameter order: both scales first, then both
        /// translations.
        /// </summary>
        private double _scalx, _scaly, _tranx, _trany;

        /// <summary>
        /// Vector Reset Constructor
        /// </summary>
        public VectorResetEventArgs(double scalx, double scaly, double tranx, double trany)
        {
            this._scalx = scalx;
            this._scaly = scaly;
            this._tranx = tranx;
            this._trany = trany;
        }

        public double ScaleX
        {
            get { return this._scalx; }
        }

        public double ScaleY
        {
            get { return this._scaly; }
        }

        /// <summary>
        /// Holds the constructor's third argument.
        /// </summary>
        public double TranslationX
        {
            get { return this._tranx; }
        }

        public double TranslationY
        {
            get { return this._trany; }
        }
    }
}
