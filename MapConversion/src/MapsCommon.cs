using System;
using System.Linq;
using LanneDex.CrossFire.Common.Objects;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MapConversion.Properties;
using UtilityLibrary;

namespace MapConversion
{
    /// <summary>
    /// Provides central point for common maps functions and data
    /// </summary>
    class MapsCommon
    {
        #region Private member

        ///<summary>
        ///Pyhysical view offset in screen resolution from client area left.
        ///</summary>
        public const int PHYSICALOFFSETX = 112;
        ///<summary>
        ///Pyhysical view offset in screen resolution from client area top.
        ///</summary>
        public const int PHYSICALOFFSETY = 113;
        ///<summary>
        ///Pyhysical view width in screen resolution from client area left. 
        ///</summary>
        public const int PHYSICALWIDTH = 110;
        ///<summary>
        ///Pyhysical view height in screen resolution from client area top.
        ///</summary>
        public const int PHYSICALHEIGHT = 111;

        /// <summary>
        /// Maximum zoom out for a vector image. 
        /// This is the denominator in percentage, thus - 1/25 or 4% of original size.
        /// </summary>
        private const int MAXIMUM_VECTOR_ZOOM_OUT_PERCENT = 25;
        /// <summary>
        /// Maximum zoom in for a vector image. 
        /// This is the integer value in percentage, thus - 5000% of original size.
        /// </summary>
        private const int MAXIMUM_VECTOR_ZOOM_IN_PERCENT = 5000;
        /// <summary>
        /// Maximum zoom out for a raster image. 
        /// This is the denominator in percentage, thus - 1/25 or 4% of original size.
        /// </summary>
        private const int MAXIMUM_RASTER_ZOOM_OUT_PERCENT = 25;
        /// <summary>
        /// Maximum zoom in for a raster image. 
        /// This is the integer value in percentage, thus - 250% of original size.
        /// </summary>
        private const int MAXIMUM_RASTER_ZOOM_IN_PERCENT = 250;
        /// <summary>
        /// Starts at 99 and SmartIconUserTagIncrement pre-increments it, so the first tag handed
        /// out is 100.
        /// </summary>
        private int _smartIconUserTag;
        private MessageBoxOptions _rightToLeftReading = new MessageBoxOptions();
        private UserControl _mapsControl;

        #endregion Private Member

        #region DLL Imports

        /// <summary>
        /// Raw GDI import; the public int overload below wraps it for callers that hold the device
        /// context handle as an int.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int capindex);

        #endregion DLL Imports
        /// <summary>
        /// The control must already be parented far enough up that some ancestor has an explicit
        /// RightToLeft, because MessageBoxInitialization walks the parent chain.
        /// </summary>
        public MapsCommon(UserControl mapsusercontrol)
        {
            this._mapsControl = mapsusercontrol;
            this._smartIconUserTag = 99;
            this.MessageBoxInitialization();
        }

        /// <summary>
        /// Picks the message box options once, from the first control up the parent chain whose
        /// RightToLeft is not Inherit.
        /// </summary>
        private void MessageBoxInitialization()
        {
            Control control = this._mapsControl;
            // If every control up to the top is Inherit, control becomes null and the next
            // RightToLeft read throws.
            while (control.RightToLeft == RightToLeft.Inherit)
            {
                control = control.Parent;
            }
            if (control.RightToLeft == RightToLeft.Yes)
            {
                this._rightToLeftReading = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                return;
            }
            // Zero means no extra message box options, giving left-to-right reading.
            this._rightToLeftReading = 0;
        }
        #region Methods
        /// <summary>
        /// Handle an exception
        /// </summary>
        internal void HandleException(Exception ex)
        {
            // Keeps only the text after the last backslash in the stack trace, usually the file
            // name and line. If there is no backslash, LastIndexOf gives -1 and the whole trace is
            // kept. A null StackTrace, as on an exception that was never thrown, throws here.
            string errorString = String.Format(
                System.Globalization.CultureInfo.CurrentCulture,
                Resources.ExceptionFormatString, ex.Message, 
                ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1)
            );
            Trace.WriteLine(errorString);
            // The caption is the exception message, and the reading direction comes from the
            // options chosen in the constructor.
            MessageBox.Show(errorString, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _rightToLeftReading);
        }

        /// <summary>
        /// Fills the zoom combo box with presets for the image kind and returns the limits. MaxOut
        /// is a divisor (25 means 4%) and MaxIn is a percentage. New and unknown kinds return 0 for
        /// both. Unknown kinds also leave the combo box unchanged.
        /// </summary>
        public void AssignZoomInformation(VectorUsage vu, ToolStripComboBox tscb, out int MaxOut, out int MaxIn)
        {
            MaxOut = MaxIn = 0;
            switch (vu)
            {
                case VectorUsage.New:
                    tscb.Items.Clear();
                    tscb.Items.Add("100%");
                    tscb.Text = "100%";
                    break;
                case VectorUsage.Vector:
                    MaxOut = MapsCommon.MAXIMUM_VECTOR_ZOOM_OUT_PERCENT;
                    MaxIn = MapsCommon.MAXIMUM_VECTOR_ZOOM_IN_PERCENT;
                    tscb.Items.Clear();

                    // The presets stay inside the vector limits: the largest equals
                    // MAXIMUM_VECTOR_ZOOM_IN_PERCENT and the smallest, 50%, is above the 4% floor.
                    tscb.Items.Add("5000%");
                    tscb.Items.Add("2500%");
                    tscb.Items.Add("1500%");
                    tscb.Items.Add("1000%");
                    tscb.Items.Add("800%");
                    tscb.Items.Add("500%");
                    tscb.Items.Add("400%");
                    tscb.Items.Add("200%");
                    tscb.Items.Add("150%");
                    tscb.Items.Add("125%");
                    tscb.Items.Add("100%");
                    tscb.Items.Add("75%");
                    tscb.Items.Add("50%");

                    tscb.Text = "100%";
                    break;
                case VectorUsage.Raster:
                    MaxOut = MapsCommon.MAXIMUM_RASTER_ZOOM_OUT_PERCENT;
                    MaxIn = MapsCommon.MAXIMUM_RASTER_ZOOM_IN_PERCENT;

                    tscb.Items.Clear();
                    // The largest preset equals MAXIMUM_RASTER_ZOOM_IN_PERCENT; keep these two in
                    // step if either changes.
                    tscb.Items.Add("250%");
                    tscb.Items.Add("200%");
                    tscb.Items.Add("150%");
                    tscb.Items.Add("125%");
                    tscb.Items.Add("100%");
                    tscb.Items.Add("75%");
                    tscb.Items.Add("50%");
                    tscb.Text = "100%";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Pre-increments and returns the new value, so every call gives a tag one higher than the
        /// last.
        /// </summary>
        public int SmartIconUserTagIncrement()
        {
            this._smartIconUserTag++;
            return this._smartIconUserTag;
        }

        public int SmartIconUserTag
        {
            get { return this._smartIconUserTag; }
        }

        /// <summary>
        /// The int handle is widened to IntPtr; this only works where the handle fits in 32 bits.
        /// </summary>
        public static int GetDeviceCaps(int hdc, int capindex)
        {
            return GetDeviceCaps((System.IntPtr)hdc, capindex);
        }

        #endregion Methods
    }
}
