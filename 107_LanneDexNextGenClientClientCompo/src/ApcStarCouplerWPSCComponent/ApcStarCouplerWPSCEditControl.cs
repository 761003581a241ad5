namespace LanneDex.NextGen.Client.ClientComponents.ApcStarCouplerWPSCComponent
{
    /// <summary>
    /// The editor of an Apc star coupler's WPSC board: its properties on the plain object editor.
    /// </summary>
    public class ApcStarCouplerWPSCEditControl : ObjectPropertiesEditControl
    {
    }
}
