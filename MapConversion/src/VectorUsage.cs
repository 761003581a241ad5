namespace MapConversion
{
    /// <summary>
    /// Kind of map image, which sets the zoom limits: a new map, a vector map or a raster map.
    /// </summary>
    public enum VectorUsage
    {
        New = 0,
        Vector,
        Raster
    }
}
