/*
 * Event argument types for the vector map's events. Each stores its constructor arguments in
 * private fields and exposes them through getter-only properties, so receivers see fixed values.
 * The types differ only in what they carry: two double pairs with two angles, scale and
 * translation pairs, an integer size, double pairs matched with int pairs, a tooltip location, or
 * a key code. No value is checked or converted on the way in.
 */
using System;

namespace LanneDex.CrossFire.Client.ClientComponents.Maps
{
    /// <summary>
    /// Carries two double coordinate pairs together with theta and phi.
    /// </summary>
    public class VectorEventArgs : EventArgs
    {
        #region Variables

        private double _dx1;
        private double _dy1;
        private double _dx2;
        private double _dy2;
        private double _theta;
        private double _phi;

        #endregion Variables

        #region Constructor

        /// <summary>
        /// Arguments arrive as first pair, second pair, then theta and phi, and are stored in that
        /// order.
        /// </summary>
        public VectorEventArgs(double dx1, double dy1, double dx2, double dy2, double theta, double phi)
        {
            _dx1 = dx1;
            _dy1 = dy1;
            _dx2 = dx2;
            _dy2 = dy2;
            _theta = theta;
            _phi = phi;
        }
        #endregion Constructor

        #region Properties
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
        #endregion Properties
    }

    /// <summary>
    /// Carries a scale pair and a translation pair, all doubles.
    /// </summary>
    public class VectorResetEventArgs : EventArgs
    {
        #region Variables

        private double _scalx;
        private double _scaly;
        private double _tranx;
        private double _trany;
        
        #endregion Variables

        #region Constructor

        /// <summary>
        /// Arguments arrive as both scale values, then both translation values.
        /// </summary>
        public VectorResetEventArgs(double scalx, double scaly, double tranx, double trany)
        {
            _scalx = scalx;
            _scaly = scaly;
            _tranx = tranx;
            _trany = trany;
        }
        #endregion Constructor

        #region Properties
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
       
        #endregion Properties
    }

    /// <summary>
    /// Carries integer height and width.
    /// </summary>
    public class VectorResizeEventArgs : EventArgs
    {
        #region Variables

        private int _height;
        private int _width;
       
        #endregion Variables

        #region Constructor

        /// <summary>
        /// Height comes before width, so a caller passing width first would swap the two
        /// properties.
        /// </summary>
        public VectorResizeEventArgs(int nHeight, int nWidth)
        {
            _height = nHeight;
            _width = nWidth;
        }
        #endregion Constructor

        #region Properties
        public int Height
        {
            get { return _height; }
        }

        public int Width
        {
            get { return _width; }
        }
        #endregion Properties
    }

    /// <summary>
    /// Carries two double pairs and two int pairs; the properties whose names start with D are
    /// doubles and those starting with P are ints.
    /// </summary>
    public class VectorCoordinatesWindowEventArgs : EventArgs
    {
        #region Variables

        private double _dx1;
        private double _dy1;
        private double _dx2;
        private double _dy2;
        private int _px1;
        private int _py1;
        private int _px2;
        private int _py2;

        #endregion Variables

        #region Constructor

        /// <summary>
        /// Arguments arrive as the four doubles, then the four ints, each group ordered first x,
        /// first y, second x, second y.
        /// </summary>
        public VectorCoordinatesWindowEventArgs(double dx1, double dy1, double dx2, double dy2,
                                                int px1, int py1, int px2, int py2)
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
        #endregion Constructor

        #region Properties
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
        #endregion Properties
    }

    /// <summary>
    /// Carries a single double pair and a single int pair.
    /// </summary>
    public class VectorCoordMouseEventArgs : EventArgs
    {
        #region Variables

        private double _dx1;
        private double _dy1;
        private int _px1;
        private int _py1;
        
        #endregion Variables

        #region Constructor

        /// <summary>
        /// Arguments arrive as the two doubles, then the two ints.
        /// </summary>
        public VectorCoordMouseEventArgs(double dx1, double dy1, int px1, int py1)
        {
            _dx1 = dx1;
            _dy1 = dy1;
            _px1 = px1;
            _py1 = py1;
        }
        #endregion Constructor

        #region Properties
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
        #endregion Properties
    }


    /// <summary>
    /// Carries the X and Y location as doubles.
    /// </summary>
    public class SmartIconTooltipEventArgs : EventArgs
    {
        #region Variables

        private double _xlocation;
        private double _ylocation;

        #endregion Variables

        #region Constructor

        public SmartIconTooltipEventArgs(double xloc, double yloc)
        {
            _xlocation = xloc;
            _ylocation = yloc;
           
        }
        #endregion Constructor

        #region Properties
        public double XLocation
        {
            get { return _xlocation; }
        }

        public double YLocation
        {
            get { return _ylocation; }
        }
      
      
        #endregion Properties
    }

    /// <summary>
    /// Carries one key code.
    /// </summary>
    public class VectorKeyboardInputArgs : EventArgs
    {
        #region Variables

        /// <summary>
        /// Stored as a short, so the code arrives as a 16-bit value.
        /// </summary>
        private short _keycode;
   
        #endregion Variables

        #region Constructor

        public VectorKeyboardInputArgs(short keycode)
        {
            _keycode = keycode;
        }
        #endregion Constructor

        #region Properties
        public short KeyCode
        {
            get { return _keycode; }
        }
        #endregion Properties
    }
}
