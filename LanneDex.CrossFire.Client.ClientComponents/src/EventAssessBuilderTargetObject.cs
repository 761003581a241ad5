using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// Define class that builds viewer according to defined targetObject.
    /// <br></br>Remarks:
    /// <br></br>1. Client component must be responsible for loading data from under laying tier e.g database.
    /// <br></br>2. Client component shoud always be thin. Logic of client component need to be kept at the minimum.
    /// <br></br>3. Brief: Client component = Tier-1 = Tier-2.
    /// <br></br>4. Client component is not place to do business logic but instead handing for displaying data only.
    /// </summary>
    public abstract class EventAssessBuilderTargetObject : IEventAssessBuilder
    {
        /// <summary>
        /// The type whose links this builder shows. It may be a class or an interface.
        /// </summary>
        private System.Type  _targetType;   
     
        public EventAssessBuilderTargetObject(System.Type targetType)
        {
            _targetType = targetType;
        }

        #region IEventAssessBuilder Members

        public IEnumerable<Type> SupportedEventAssessLinks
        {
            get
            { 
                // An interface is expanded into every concrete type that implements it, so links
                // to any of those types are supported. For example, IQuery maps to each
                // non-abstract query class.
                if(_targetType.IsInterface)
                {
                    return TypeManager.Instance.FindTypesByInterface(_targetType).Where(t => !t.IsAbstract); 
                }
                return new Type[] {_targetType};
            }
        }

        public virtual EventAssessParameters CreateDefaultParameters()
        {
            return null;
        }

        public virtual IEventAssessParametersEditor BuildParametersEditor(EventAssessParameters parameters)
        {
            return null;
        }

        public virtual IEnumerable<Control> BuildViewers(IXFEvent eventObject, EventAssessParameters parameters)
        {
            List<Control> viewers = new List<Control>();

            if (eventObject != null)
            { 
                // Look for the document(s)
                foreach (IDataServiceObject eventLink in eventObject.Container)
                {
                    // Only IEventAssessLink entries in the container count. Other objects in the
                    // container are skipped.
                    if (eventLink is IEventAssessLink)
                    {
                        Control viewer = BuildViewer(eventObject, (IEventAssessLink)eventLink, parameters);
                        if (viewer != null)
                        {
                            // The first link that produces a viewer wins, and later links are
                            // ignored. Links of an unsupported type return null, so the search
                            // carries on past them.
                            viewers.Add(viewer);
                            // As this is a simple	target, we only support one viewer. 
                            //	You should create your own builder if you need to support more
                            break;

                        }
                    }
                }

                // Nothing was found
                if (viewers.Count == 0)
                {
                    // Either no matching link exists or none produced a viewer. The operator sees
                    // a message naming the event and the expected type, so the result list is
                    // never empty.
                    String msg = String.Format(Properties.Resources.EventAssessObjectNotSpecified, eventObject.Name, (_targetType != null)? CoreUtilities.GetTranslatedNameFromType(_targetType):"Unknown");
                    viewers.Add(ClientUtilities.CreateMessageControl(msg));
                }

            }
            else
            {
                // We don't have an event to view
                viewers.Add(ClientUtilities.CreateMessageControl(Properties.Resources.EventIsNotSpecified));
            }

            return viewers;
        }
        #endregion

        /// <summary>
        /// A type is accepted only if it is assignable to the target type and does not implement
        /// IApplicationLayout.
        /// </summary>
        protected virtual System.Boolean IsTypeSupported(Type targetType)
        {
            // Filter out ApplicationLayouts.  The ApplicationLayout inherits from IDocument, and so gets shown here, 
            // but the experience of clicking on an event link for an ApplicationLayout is best to show an invalid object rather 
            // than trying to show the actual ApplicationLayout
            Boolean supportedType = targetType.GetInterface(typeof(IApplicationLayout).FullName) == null && _targetType.IsAssignableFrom(targetType); 
            return supportedType;
        }

        protected virtual Control BuildViewer(IXFEvent eventObject, IEventAssessLink objectLink, EventAssessParameters parameters)
        {
            Control viewer = null;
            if (IsTypeSupported(objectLink.TargetType))
            {
                ObjectKey key = new ObjectKey(objectLink.TargetType, objectLink.TargetID);
                // Find the document
                IDataServiceObject dataObject = ClientServerConnection.Instance.FindObject(key) as IDataServiceObject;
                if (dataObject == null)
                {
                    // A link that points to an object the server cannot find still yields a
                    // message control. That ends the search in BuildViewers, because the result is
                    // not null.
                    viewer = ClientUtilities.CreateMessageControl(Properties.Resources.ObjectNotFound);
                }
                else
                {
                    viewer = BuildViewer(eventObject, dataObject, parameters);
                }
            }
            return viewer;
        }

        protected virtual Control BuildViewer(IXFEvent eventObject, IDataServiceObject dataObject, EventAssessParameters parameters)
        {
            return ClientUtilities.CreateViewerControl(dataObject, null);

        }
  
    }
}
