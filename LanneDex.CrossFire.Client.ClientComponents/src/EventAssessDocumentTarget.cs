/*
 * Event assessment builder bound to the Documents type. All behaviour comes from
 * EventAssessBuilderTargetObject, which shows the first event link in the event's container whose
 * target is a Documents type, or a message control when none is found.
 */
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
    /// This Client Component builds up the viewer for the event details
    /// </summary>
    [ClassDescription(typeof(EventAssessBuilderTargetObject), "EventAssessDocumentTargetDescription")]
    public class EventAssessDocumentTarget : EventAssessBuilderTargetObject
    {
        public EventAssessDocumentTarget()
            : base(typeof(Documents))
        {
            
        }

    }
}
