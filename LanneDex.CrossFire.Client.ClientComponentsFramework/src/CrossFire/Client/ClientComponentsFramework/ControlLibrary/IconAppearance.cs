namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// How a map icon is drawn: shown normally, blinking or hidden (the maps display grid offers them).
    /// </summary>
    public enum IconAppearance
    {
        Normal,
        Blink,
        Hide
    }
}
