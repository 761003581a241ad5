/*
 * Event data holding an X and a Y position as doubles, copied from the constructor into private
 * fields and exposed through get-only properties, so handlers cannot change them.
 */
using System;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    public class SmartIconTooltipEventArgs : EventArgs
    {
        private double _xlocation;
        private double _ylocation;

        public SmartIconTooltipEventArgs(double xloc, double yloc)
        {
            _xlocation = xloc;
            _ylocation = yloc;
        }

        public double XLocation
        {
            get { return _xlocation; }
        }

        public double YLocation
        {
            get { return _ylocation; }
        }
    }
}
