namespace CrossfireClient
{
    /// <summary>
    /// Where a legacy map icon (by its MapsIcons ObjectID) stands on the converted map, in the unified
    /// map's logical units, with its scale.
    /// </summary>
    public class MapIconCoordinates
    {
        public int MapsIconsObjectID { get; set; }

        public double LogicalUnitsX { get; set; }

        public double LogicalUnitsY { get; set; }

        public double LogicalUnitsIconScaleX { get; set; }

        public double LogicalUnitsIconScaleY { get; set; }
    }
}
