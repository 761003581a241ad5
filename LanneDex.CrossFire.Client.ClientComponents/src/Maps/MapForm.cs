namespace LanneDex.CrossFire.Client.ClientComponents.Maps
{
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Members carry explicit values that are not in declaration order: Default is 0, Select is 2
    /// and Move is 5.
    /// </summary>
    public enum LeadMouseCursor
    { 
        LEADMouseDefault,
        LEADMouseMove = 5,
        LEADMouseSelect = 2
    }

    public enum SmartIconType
    { 
        New,
        Selected,
        Put
    }

    public enum SmartIconBlinkState
    { 
        /// <summary>
        /// Undefine is -1, so it stays apart from Off at 0 and On at 1.
        /// </summary>
        Undefine = -1,
        Off = 0,
        On = 1
    }

    /// <summary>
    /// Settings stored for one map icon: what it shows and runs, how it blinks or hides, its
    /// tooltip and its position.
    /// </summary>
    public struct MapsIconStorage
    { 
        public string DisplayProperty; 
        public string ExecuteProperty; 
        public bool HideWhenInactive; 
        public bool UseFadeBlink;
        /// <summary>
        /// BlinkMilliseconds is a duration in milliseconds.
        /// </summary>
        public int BlinkMilliseconds;
        public string ToolTip; 

        //2D
        public double X0;
        /// <summary>
        /// X0 and Y0 hold the 2D position.
        /// </summary>
        public double Y0;
        //3D
        public double Z0;
        /// <summary>
        /// Z0 and the X1, Y1 and Z1 fields are used for the 3D position.
        /// </summary>
        public double X1;
        public double Y1;
        public double Z1;

        public bool ShowContextMenu;
    }

    /// <summary>
    /// VendorsMapForm flags
    /// </summary>
    public enum VectorUsage
    {
        /// <summary>
        /// Flag for setting by default values in LayoutMap
        /// </summary>
        New = 0,
        /// <summary>
        /// Flag for resolving vector map for using vector functionality
        /// </summary>
        Vector,
        /// <summary>
        /// Flag for resolving raster map for no vector functionality usage
        /// </summary>
        Raster
    }

    /// <summary>
    /// Zoom enumerator
    /// </summary>
    public enum Zoom
    {
        /// <summary>
        /// Zoom in flag for changing cursor
        /// </summary>
        ZoomIn = 0,
        /// <summary>
        /// Zoom out flag for changing cursor
        /// </summary>
        ZoomOut
    }

    /// <summary>
    /// Handles are numbered clockwise from the top-left corner, NW at 0 through W at 7, with
    /// corners on even values and edges on odd ones.
    /// </summary>
    public enum GrabDirection
    {
        /// <summary>
        /// North west resize handle position.
        /// </summary>
        NW = 0,

        /// <summary>
        /// North resize handle position.
        /// </summary>
        N = 1,

        /// <summary>
        /// North east resize handle position.
        /// </summary>
        NE = 2,

        /// <summary>
        /// East resize handle position.
        /// </summary>
        E = 3,

        /// <summary>
        /// South east resize handle position.
        /// </summary>
        SE = 4,

        /// <summary>
        /// South resize handle position.
        /// </summary>
        S = 5,

        /// <summary>
        /// South west resize handle position.
        /// </summary>
        SW = 6,

        /// <summary>
        /// West resize handle position.
        /// </summary>
        W = 7
    }

    /// <summary>
    /// This enum is used to get result about clicked button on GrabHandle 
    /// </summary>
    public enum GrabHandleResults
    {
        /// <summary>
        /// Save button is clicked
        /// </summary>
        Save,

        /// <summary>
        /// Cancel button is clicked
        /// </summary>
        Cancel,

        /// <summary>
        /// Edit button is clicked, case together from returned Point - it points on current handle position
        /// </summary>
        Edit,

        /// <summary>
        /// Delete button is clicked
        /// </summary>
        Delete
    }
}
