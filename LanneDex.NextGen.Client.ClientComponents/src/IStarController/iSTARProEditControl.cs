namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    /// <summary>
    /// Edit screen of the iSTAR Pro (standard and SAS) controller. The Pro shares the
    /// controller page, ports, inputs, triggers and groups of the Ultra screen it derives from,
    /// as iSTARVideoEditControl does, and shows it as it is.
    /// </summary>
    [System.CLSCompliant(false)]
    public class iSTARProEditControl : iSTARUltraEditControl
    {
    }
}
