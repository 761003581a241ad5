/*
 * Builds the map assessment view for an event. The event's unified map is preferred over its
 * ordinary map, and the chosen one is fetched from the server connection and shown through a
 * viewer control. Message controls report a missing map object, an event with no map IDs, or a
 * null event.
 */
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Windows.Forms;
using System.Collections.Generic;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer;


namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// This Client Component builds up the viewer for an event assess target of type IMap
    /// </summary>
    [ClassDescription(typeof(EventAssessBuilderTargetObject), "EventAssessMapDescription")]
    public class EventAssessMap : SimpleEventAssessBuilder
    {
        public EventAssessMap()
        {
            
        }

        public override IEnumerable<Control> BuildViewers(IXFEvent eventObject, EventAssessParameters parameters)
        {
            IList<Control> viewers = new List<Control>();

            // Only attempt to show the map if there is a map available
            if (eventObject != null && (eventObject.MapID > 0 || eventObject.UnifiedMapID > 0))
            {
                // Find the map from the eventObject
                IDataServiceObject map = null;
                // When both IDs are set the unified map wins: UnifiedMapID 7 and MapID 3 loads
                // UnifiedMapKey and never looks at MapKey.
                if (eventObject.UnifiedMapID > 0)
                {
                    map = ClientServerConnection.Instance.FindObject(eventObject.UnifiedMapKey) as IDataServiceObject;
                }
                else if (eventObject.MapID > 0)
                {
                    map = ClientServerConnection.Instance.FindObject(eventObject.MapKey) as IDataServiceObject;
                }
                // A map ID that resolves to nothing, or to an object that is not an
                // IDataServiceObject, gives the object-not-found message.
                if (map != null)
                {
                    System.Windows.Forms.Control viewer = ClientUtilities.CreateViewerControl(map, null);
                    // If no viewer can be created for the map, the list stays empty.
                    if (viewer != null)
                    {
                        viewers.Add(viewer);
                    }
                }
                else
                {
                    viewers.Add(ClientUtilities.CreateMessageControl(Properties.Resources.ObjectNotFound));
                }
            } 
            else
            {
                string lMessage = string.Empty;
                // For an event whose map IDs are both zero or below, the message names the event
                // and the translated IMaps type.
                if (eventObject != null)
                {
                    // We can't find any map information, so send an information message instead
                    lMessage = string.Format(Properties.Resources.EventAssessObjectNotSpecified, eventObject.Name, CoreUtilities.GetTranslatedNameFromType(typeof(IMaps)));
                }
                else
                {
                    lMessage = Properties.Resources.EventIsNotSpecified;
                }

                viewers.Add(ClientUtilities.CreateMessageControl(lMessage));
            }
            // The list holds at most one control.
            return viewers;
        }
    }
}
