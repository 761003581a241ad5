/*
 * Helpers shared by a map user control. At construction it works out from the control's ancestry
 * whether message boxes should read right to left, and HandleException later uses that choice when
 * it traces and shows an error. It also fills a zoom combo box with preset percentages and reports
 * the zoom limits for the current map kind. It hands out increasing user tags for smart objects
 * and wraps the GDI GetDeviceCaps call for integer handles. A static icon cache is shared through
 * the class.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using static LanneDex.CrossFire.Common.Shared.DataUtilities;
using System.Collections.Concurrent;
using Image = System.Windows.Controls.Image;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// Class holds common refer routines
    /// </summary>
    internal class MapsCommon
    {
        /// <summary>
        /// Static, so one cache is shared by every MapsCommon instance. Image here is the WPF
        /// System.Windows.Controls.Image through the alias above, not System.Drawing.Image.
        /// </summary>
        internal static ObjectItemsCache<string, int, ConcurrentDictionary<string, Image>> MapIconStateCache = new ObjectItemsCache<string, int, ConcurrentDictionary<string, Image>>();

        private int _smartIconUserTag;
        /// <summary>
        /// Holds the message box options chosen in MessageBoxInitialization; zero means no
        /// right-to-left options are passed.
        /// </summary>
        private MessageBoxOptions _rightToLeftReading;
        private UserControl _mapsControl;

        public const int PHYSICALOFFSETX = 112;
        public const int PHYSICALOFFSETY = 113;
        public const int PHYSICALWIDTH = 110;
        public const int PHYSICALHEIGHT = 111;

        // Zoom percents
        private const int MAXIMUM_VECTOR_ZOOM_OUT_PERCENT = 25;
        private const int MAXIMUM_VECTOR_ZOOM_IN_PERCENT = 5000;
        private const int MAXIMUM_RASTER_ZOOM_OUT_PERCENT = 25;
        private const int MAXIMUM_RASTER_ZOOM_IN_PERCENT = 250;

        /// <summary>
        /// Constructor, internally used.
        /// Common routines is packed and synchronized in one class.
        /// </summary>
        /// <param name="mapsusercontrol">UserControl passes user control that hold mouse cursor with cursor show routine</param>
        public MapsCommon(UserControl mapsusercontrol)
        {
            _mapsControl = mapsusercontrol;
            // With the tag starting at 99, the first SmartObjectUserTagIncrement call returns 100.
            _smartIconUserTag = 99;  // don't change!
            // Must come after _mapsControl is set, because the walk up the parent chain starts
            // from that control.
            MessageBoxInitialization();
        }

        private void MessageBoxInitialization()
        {
            Control tempcontrol = _mapsControl;
            // Climbs the parent chain until a control reports an explicit RightToLeft value
            // instead of Inherit.
            while ((RightToLeft.Inherit == tempcontrol.RightToLeft))
            {
                tempcontrol = tempcontrol.Parent;
            }
            if ((RightToLeft.Yes == tempcontrol.RightToLeft))
            {
                // Yes gives right-aligned, right-to-left reading; any other explicit value leaves
                // the options at zero.
                _rightToLeftReading = (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                _rightToLeftReading = 0;
            }
        }

        /// <summary>
        /// Routine for showing exceptions for routines that does not have own application error handler
        /// Used internaly
        /// </summary>
        internal void HandleException(Exception ex)
        {
            string showtemplate = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ExceptionFormatString, ex.Message, ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1));
            System.Diagnostics.Trace.WriteLine(showtemplate);
            // The exception message serves as both body text and caption, and the box uses the
            // reading direction found at construction.
            MessageBox.Show(showtemplate, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _rightToLeftReading);
        }

        /// <summary>
        /// Fills the combo box with preset zoom levels in descending order, selects 100%, and
        /// returns the allowed zoom range in percent for the map kind. New gives a single 100%
        /// entry with both limits zero. Any VectorUsage value not handled by the switch leaves the
        /// combo box untouched and the limits at zero.
        /// </summary>
        public void AssignZoomInformation(VectorUsage vu, ToolStripComboBox tscb, out int MaxOut, out int MaxIn)
        {
            // Out parameters must be assigned on every path, including values the switch does not
            // handle.
            MaxOut = MaxIn = 0;
            switch (vu)
            {
                case VectorUsage.New:
                    {
                        tscb.Items.Clear();
                        tscb.Items.Add("100%");
                        tscb.Text = "100%";
                        return;
                    }
                case VectorUsage.Vector:
                    {
                        // The vector limits span 25% to 5000%, so zooming out goes further than
                        // the lowest preset of 50%.
                        MaxOut = MAXIMUM_VECTOR_ZOOM_OUT_PERCENT;
                        MaxIn = MAXIMUM_VECTOR_ZOOM_IN_PERCENT;
                        tscb.Items.Clear();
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
                        return;
                    }
                case VectorUsage.Raster:
                    {
                        // Raster zoom-in stops at 250%, matching the top preset, while zoom-out
                        // still reaches 25%.
                        MaxOut = MAXIMUM_RASTER_ZOOM_OUT_PERCENT;
                        MaxIn = MAXIMUM_RASTER_ZOOM_IN_PERCENT;
                        tscb.Items.Clear();
                        tscb.Items.Add("250%");
                        tscb.Items.Add("200%");
                        tscb.Items.Add("150%");
                        tscb.Items.Add("125%");
                        tscb.Items.Add("100%");
                        tscb.Items.Add("75%");
                        tscb.Items.Add("50%");
                        tscb.Text = "100%";
                        return;
                    }
            }
        }

        /// <summary>
        /// Function increments Smart Object user tag from previous known payload
        /// </summary>
        /// <returns>integer increased by 1</returns>
        public int SmartObjectUserTagIncrement()
        {
            // There is no locking here. Each call raises the tag by one and returns the new value,
            // which SmartIconUserTag then also reports.
            _smartIconUserTag++;
            return _smartIconUserTag;
        }

        /// <summary>
        /// Integer read only property of user tag
        /// </summary>
        public int SmartIconUserTag
        {
            get { return _smartIconUserTag; }
        }

        /// <summary>
        /// Exported Imported API yo get Device cap parameter
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int capindex);

        /// <summary>
        /// function to get cap
        /// </summary>
        /// <param name="hdc">x Device Context Handle</param>
        /// <param name="capindex">Cap index</param>
        /// <returns>Value for cap</returns>
        public static int GetDeviceCaps(int hdc, int capindex)
        {
            // Widens the int handle to IntPtr and calls the gdi32 import; the two overloads differ
            // only in the type of the first parameter.
            return GetDeviceCaps((IntPtr)hdc, capindex);
        }

    }
}
