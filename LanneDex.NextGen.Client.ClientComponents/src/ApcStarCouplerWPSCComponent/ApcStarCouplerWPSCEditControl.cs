namespace LanneDex.NextGen.Client.ClientComponents.ApcStarCouplerWPSCComponent
{
    /// <summary>
    /// The editor of an Apc star coupler's WPSC board: its properties on the property grid editor.
    /// </summary>
    public class ApcStarCouplerWPSCEditControl : LanneDex.CrossFire.Client.ClientComponents.PropertyGridEditControl
    {
    }
}
