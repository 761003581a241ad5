/*
 * Configures an action that opens a viewer for one stored object, identified by the action's
 * ObjectType name and ObjectID. The action object is created up front and handed to a lazily built
 * DisplayViewerControl for editing. Details looks the object up through the client-server
 * connection to show its name.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;


namespace LanneDex.CrossFire.Client.Actions
{
    public class DisplayViewer :  IActionConfiguration, IDisposable
    {
        #region Private Members
        private DisplayViewerControl _dispayViewerControl;
        private LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject _dataObject;
        LanneDex.CrossFire.Common.Actions.DisplayViewer _action = new LanneDex.CrossFire.Common.Actions.DisplayViewer();
        #endregion
        /// <summary>
        /// create a new action object
        /// </summary>
        public DisplayViewer()
        {
            _action.ConfigurationType = typeof(DisplayViewer).FullName;
            this.ActionObject = _action;
        }

        #region IActionConfiguration Members
        /// <summary>
        /// Action object
        /// </summary>
        public IActionExecutor ActionObject
        {
            get
            {
                
                return _action;
            }
            set
            {

                _action = value as LanneDex.CrossFire.Common.Actions.DisplayViewer;
            }
        }
        /// <summary>
        /// Selects the name from the database for a particular object.
        /// </summary>
        public string Details
        {
            get
            {
                // Gets the display name. A previously found object is reused; otherwise a lookup
                // is made only when ObjectID is positive and ObjectType is non-empty. A lookup
                // that finds nothing, unset identifiers, or an ArgumentException thrown while
                // looking up or reading the name all yield an empty string.
                try
                {
                    if (_dataObject != null)
                        return (string)_dataObject.Property["Name"];

                    else if (_action.ObjectID > 0 && _action.ObjectType != null && _action.ObjectType.Length > 0)
                    {
                        // The found object is kept in _dataObject, so later calls return its Name
                        // without querying the server again.
                        _dataObject =
                            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(
                            new LanneDex.CrossFire.Common.Core.ObjectKey(
                                                                                    LanneDex.CrossFire.Common.Core.TypeManager.Instance[_action.ObjectType],
                                                                                    _action.ObjectID))
                                                                                    as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject;

                        if (_dataObject != null)
                            return (string)_dataObject.Property["Name"];
                    }
                }
                catch(ArgumentException)
                {
                }

                return string.Empty;
            }
        }
        /// <summary>
        /// display viewer control
        /// </summary>
        public System.Windows.Forms.Control Editor
        {
            get
            {
                // Built once over the action held at that time. The same control is returned on
                // every later read until Dispose clears it.
                if (_dispayViewerControl == null)
                {
                    _dispayViewerControl = new DisplayViewerControl(_action);
                }
                return _dispayViewerControl;
            }
        }


        /// <summary>
        /// Always accepts the save; nothing is validated here.
        /// </summary>
        public bool Saving()
        {
            return true;
        }
        #endregion
        public void Dispose()
        {
           
            if (_dispayViewerControl != null)
            {
                _dispayViewerControl.Dispose();
            }
            _dispayViewerControl= null;
            GC.SuppressFinalize(this);
        }
    }

}
