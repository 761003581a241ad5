using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer;



namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// This Client Component builds up the viewer for an event assess target of type IReport
    /// </summary>
    [ClassDescription(typeof(EventAssessBuilderTargetObject), "EventAssessReportTargetDescription")]
    public class EventAssessReportTarget : EventAssessBuilderTargetObject
    {
        /// <summary>
        /// IReport is an interface, so links to every non-abstract report type are supported
        /// through the base builder.
        /// </summary>
        public EventAssessReportTarget()
            : base(typeof(IReport))
        {
            
        }

        // All of the base functionality should be compatible with the required functionality - it just works on the IReport interface...
    }
}
