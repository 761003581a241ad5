namespace MapConversion
{
    /// <summary>
    /// The button clicked on a grab handle box.
    /// </summary>
    public enum GrabHandleResults
    {
        Save,
        Cancel,
        Edit,
        Delete
    }
}
