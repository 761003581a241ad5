using System;

namespace MapConversion
{
    /// <summary>
    /// Smart Icon Tooltip Event Arguments class
    /// </summary>
    public class SmartIconTooltipEventArgs : EventArgs
    {
        /// <summary>
        /// The location is stored in double coordinates, as given by the caller.
        /// </summary>
        private double _xlocation;
        private double _ylocation;

        /// <summary>
        /// Smart Icon Tooltip Constructor
        /// </summary>
        public SmartIconTooltipEventArgs (double xloc, double yloc)
        {
            _xlocation = xloc;
            _ylocation = yloc;
        }

        /// <summary>
        /// Gets XLocation
        /// </summary>
        public double XLocation
        {
            get { return this._xlocation;  }
        }

        /// <summary>
        /// Gets YLocation
        /// </summary>
        public double YLocation
        {
            get { return this._ylocation; }
        }

    }
}
