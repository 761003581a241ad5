namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    /// <summary>
    /// Edit screen of the iSTAR Lite controller (plain and SAS), shown through the Ultra
    /// controller screen it derives from, as iSTARVideoEditControl does.
    /// </summary>
    [System.CLSCompliant(false)]
    public class iSTARLiteEditControl : iSTARUltraEditControl
    {
    }
}
