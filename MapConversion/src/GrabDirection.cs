namespace MapConversion
{
    /// <summary>
    /// Side or corner of the client that a grab handle sits on, clockwise from the top-left
    /// corner.
    /// </summary>
    public enum GrabDirection
    {
        NW = 0,
        N = 1,
        NE = 2,
        E = 3,
        SE = 4,
        S = 5,
        SW = 6,
        W = 7
    }
}
