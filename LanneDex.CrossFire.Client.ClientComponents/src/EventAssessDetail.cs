/*
 * Builds the event-detail assessment view. The event object itself is passed to
 * ClientUtilities.CreateViewerControl along with a privilege callback, and the resulting control,
 * if any, becomes the only entry in the returned list. Parameters are not used, and the link
 * types, default parameters and editor come unchanged from SimpleEventAssessBuilder.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponents.Event;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// Define class that creates event detail assess view to help operator assess incomming event.
    /// </summary>
    [ClassDescription(typeof(EventAssessBuilderTargetObject), "EventAssessDetailDescription")]
    public class EventAssessDetail : SimpleEventAssessBuilder
    {
        public EventAssessDetail()
        { }

        #region IEventAssessBuilder Members

        public override IEnumerable<Control> BuildViewers(IXFEvent eventObject, EventAssessParameters parameters)
        {
            List<System.Windows.Forms.Control> viewers = new List<Control>();

            // The callback asks the current operator whether the named component may run the
            // EventDetailsExecutor action on the given object key, so each check uses the
            // component and key that CreateViewerControl supplies.
            System.Windows.Forms.Control viewer = ClientUtilities.CreateViewerControl(delegate(string componentFullName, ObjectKey objectKey)
                                                      {
                                                          return ClientComponentsManager.TheCurrentOperator.CanDo(componentFullName, typeof (EventDetailsExecutor).FullName, objectKey);
                                                      }, eventObject);
                

            // A null control leaves the list empty rather than adding a message control.
            if (viewer != null)
            {
                viewers.Add(viewer);
            }

            return viewers;
        }

        #endregion

    }
}
