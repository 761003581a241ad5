namespace MapConversion
{
    /// <summary>
    /// What a smart icon is doing on the map: newly made, selected, or put into its layer.
    /// </summary>
    public enum SmartIconType
    {
        New,
        Selected,
        Put
    }
}
