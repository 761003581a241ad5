namespace LanneDex.CrossFire.Client.ClientComponents.EventViewer
{
    using System.Diagnostics;

    /// <summary>
    /// Class that defines area specific Trace Switches
    /// </summary>
    /// <remarks>
    /// All switches are static to allow easy use.
    /// </remarks>
    internal class Trace9000
    {
        /// <summary>
        /// One shared switch for every trace call in this component. Its level is set by the switch
        /// name in application configuration.
        /// </summary>
        internal static readonly TraceSwitch Switch = new TraceSwitch("Event Viewer Trace Switch", "Trace Switch for the Event viewer");
    }
}
