namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Display mode of the video toolbar.
    /// </summary>
    public enum VideoToolBarMode
    {
        /// <summary>
        /// Member order sets the stored values: Hidden 0, Static 1, Dynamic 2.
        /// </summary>
        Hidden,

        Static,

        Dynamic
    };
}
