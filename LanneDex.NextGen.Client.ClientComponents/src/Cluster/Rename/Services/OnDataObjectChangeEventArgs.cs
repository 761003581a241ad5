using System;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services
{
    /// <summary>
    /// Tells the rename view models that the cluster service now works on another cluster object.
    /// </summary>
    public class OnDataObjectChangeEventArgs : EventArgs
    {
        public OnDataObjectChangeEventArgs(IDataServiceObject dataObject)
        {
            DataObject = dataObject;
        }

        /// <summary>
        /// The cluster whose controllers and children the views load.
        /// </summary>
        public IDataServiceObject DataObject { get; private set; }
    }
}
