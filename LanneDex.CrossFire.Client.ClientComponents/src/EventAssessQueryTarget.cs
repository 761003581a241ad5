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
    /// This Client Component builds up the viewer for an event assess target of type IQuery
    /// </summary>
    [ClassDescription(typeof(EventAssessBuilderTargetObject), "EventAssessQueryTargetDescription")]
    public class EventAssessQueryTarget : EventAssessBuilderTargetObject
    {
        /// <summary>
        /// Since IQuery is an interface, links to any concrete query type are accepted.
        /// </summary>
        public EventAssessQueryTarget()
            : base(typeof(IQuery))
        {
            
        }


        // All of the base functionality should be compatible with the required functionality - it just works on the IQuery interface...

    }
}
