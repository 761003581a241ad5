/*
 * Five immutable event-data classes, each copying its constructor arguments into private fields
 * and exposing them through get-only properties. They share no state and do no arithmetic, so a
 * value reaches handlers exactly as the raiser passed it. Nothing is validated: NaN, infinities,
 * negatives and zero all pass through unchanged.
 */
using System;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// Carries four doubles DX1, DY1, DX2, DY2 plus two more named Theta and Phi; the constructor's
    /// argument order matches the property order.
    /// </summary>
    public class VectorEventArgs : EventArgs
    {
        private double _dx1;
        private double _dy1;
        private double _dx2;
        private double _dy2;
        private double _theta;
        private double _phi;

        public VectorEventArgs(double dx1, double dy1, double dx2, double dy2, double theta, double phi)
        {
            _dx1 = dx1;
            _dy1 = dy1;
            _dx2 = dx2;
            _dy2 = dy2;
            _theta = theta;
            _phi = phi;
        }

        public double DX1
        {
            get { return _dx1; }
        }

        public double DY1
        {
            get { return _dy1; }
        }

        public double DX2
        {
            get { return _dx2; }
        }

        public double DY2
        {
            get { return _dy2; }
        }

        public double Theta
        {
            get { return _theta; }
        }

        public double Phi
        {
            get { return _phi; }
        }
    }

    /// <summary>
    /// Two scale factors and two translations, taken in the order ScaleX, ScaleY, TranslationX,
    /// TranslationY.
    /// </summary>
    public class VectorResetEventArgs : EventArgs
    {
        private double _scalx;
        private double _scaly;
        private double _tranx;
        private double _trany;

        public VectorResetEventArgs(double scalx, double scaly, double tranx, double trany)
        {
            _scalx = scalx;
            _scaly = scaly;
            _tranx = tranx;
            _trany = trany;
        }

        public double ScaleX
        {
            get { return _scalx; }
        }

        public double ScaleY
        {
            get { return _scaly; }
        }

        public double TranslationX
        {
            get { return _tranx; }
        }

        public double TranslationY
        {
            get { return _trany; }
        }
    }

    public class VectorResizeEventArgs : EventArgs
    {
        private int _height;
        private int _width;

        /// <summary>
        /// Height comes before width, the reverse of the common width-height order, so
        /// VectorResizeEventArgs(600, 800) yields Height 600 and Width 800.
        /// </summary>
        public VectorResizeEventArgs(int nHeight, int nWidth)
        {
            _height = nHeight;
            _width = nWidth;
        }

        public int Height
        {
            get { return _height; }
        }

        public int Width
        {
            get { return _width; }
        }
    }

    /// <summary>
    /// Pairs the four doubles DX1, DY1, DX2, DY2 with four integers PX1, PY1, PX2, PY2; all doubles
    /// come first in the constructor.
    /// </summary>
    public class VectorCoordinatesWindowEventArgs : EventArgs
    {
        private double _dx1;
        private double _dy1;
        private double _dx2;
        private double _dy2;
        private int _px1;
        private int _py1;
        private int _px2;
        private int _py2;

        /// <summary>
        /// Eight positional arguments of two types: swapping two doubles or two ints compiles
        /// silently, and an int also converts implicitly into a double slot, so only a double
        /// passed to an int slot is rejected.
        /// </summary>
        public VectorCoordinatesWindowEventArgs(double dx1, double dy1, double dx2, double dy2, int px1, int py1, int px2, int py2)
        {
            _dx1 = dx1;
            _dy1 = dy1;
            _dx2 = dx2;
            _dy2 = dy2;
            _px1 = px1;
            _py1 = py1;
            _px2 = px2;
            _py2 = py2;
        }

        public double DX1
        {
            get { return _dx1; }
        }

        public double DY1
        {
            get { return _dy1; }
        }

        public double DX2
        {
            get { return _dx2; }
        }

        public double DY2
        {
            get { return _dy2; }
        }

        public int PX1
        {
            get { return _px1; }
        }

        public int PY1
        {
            get { return _py1; }
        }

        public int PX2
        {
            get { return _px2; }
        }

        public int PY2
        {
            get { return _py2; }
        }
    }

    /// <summary>
    /// A single-point form of the class above: one double pair and one integer pair, doubles first
    /// in the constructor.
    /// </summary>
    public class VectorCoordMouseEventArgs : EventArgs
    {
        private double _dx1;
        private double _dy1;
        private int _px1;
        private int _py1;

        public VectorCoordMouseEventArgs(double dx1, double dy1, int px1, int py1)
        {
            _dx1 = dx1;
            _dy1 = dy1;
            _px1 = px1;
            _py1 = py1;
        }

        public double DX1
        {
            get { return _dx1; }
        }

        public double DY1
        {
            get { return _dy1; }
        }

        public int PX1
        {
            get { return _px1; }
        }

        public int PY1
        {
            get { return _py1; }
        }
    }
}
