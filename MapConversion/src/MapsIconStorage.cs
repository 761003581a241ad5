namespace MapConversion
{
    /// <summary>
    /// Copy of a map icon's settings (what it shows and runs, how it blinks or hides, its
    /// tooltip and its two corners), kept so that they can be put back.
    /// </summary>
    public struct MapsIconStorage
    {
        public string DisplayProperty;
        public string ExecuteProperty;
        public bool HideWhenInactive;
        public bool UseFadeBlink;
        public int BlinkMilliseconds;
        public string ToolTip;
        public double X0;
        public double Y0;
        public double Z0;
        public double X1;
        public double Y1;
        public double Z1;
        public bool ShowContextMenu;
    }
}
