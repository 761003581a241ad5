namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ObjectMonitors
{
    using System.Collections.Generic;
    using System.Threading;
    using System;
    using Common.Shared;

    /// <summary>
    /// This class is used as data collector for ObjectMonitors.
    /// </summary>
    public class Monitor : IDisposable
    {
        /// <summary>
        /// Automatic cleanup collection for changes.
        /// </summary>
        private List<MessageInfo> _messageBufer = new List<MessageInfo>(1000);

        /// <summary>
        /// Automatic cleanup collection for changes.
        /// </summary>
        private List<ObjectInfo> _objectBuffer = new List<ObjectInfo>(100);

        public Monitor(SimplePropertyBag extendedProperties = null)
        {
            // A null bag is passed to MonitorData unchanged.
            this.DataModel = new MonitorData(extendedProperties);
            this.MainLock = new ReaderWriterLockSlim();
        }
        
        protected internal MonitorData DataModel { get; private set; }

        protected internal ReaderWriterLockSlim MainLock { get; private set; }

        public void Dispose()
        {
            this.Dispose(true);
            // Derived classes that add a finalizer rely on this call to skip it once disposal has
            // run.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.MainLock != null)
                {
                    this.MainLock.Dispose();
                    // Setting the lock to null makes a second Dispose call do nothing.
                    this.MainLock = null;
                }
            }
        }

        /// <summary>
        /// Pass true to enter the read lock and false to leave it, so every true call must be
        /// matched by one false call on the same thread; leaving a read lock that is not held
        /// throws SynchronizationLockException. Do not call this after Dispose, because MainLock is
        /// then null.
        /// </summary>
        public void EnterReadLock(bool enterLock)
        {
            if (enterLock)
            {
                this.MainLock.EnterReadLock();
            }
            else
            {
                this.MainLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Monitor cleanup procedure. Has to be called to free old changes. The lock has to be taken before the call.
        /// </summary>
        /// <param name="timestamp">
        /// Revision of the data that was read before this call.
        /// </param>
        public void ClearObjectList(long timestamp)
        {
            this.DataModel.ClearObjectList(timestamp);
        }

        /// <summary>
        /// Return all messages newer than timestamp (change order).
        /// </summary>
        /// <param name="timestamp">
        /// Revision of the last messages read from the monitor.
        /// </param>
        /// <returns>
        /// Sequence of changed items.
        /// </returns>
        public IEnumerable<MessageInfo> GetMessagesByTimstamp(long timestamp)
        {
            return this.DataModel.GetMessagesByTimstamp(timestamp, this._messageBufer);
        }

        /// <summary>
        /// Return all objects newer than timestamp (change order).
        /// </summary>
        /// <param name="timestamp">
        /// Revision of the last objects read from the monitor.
        /// </param>
        /// <returns>
        /// Sequence of changed object items.
        /// </returns>
        public IEnumerable<ObjectInfo> GetModifedObjects(long timestamp)
        {
            // This call and GetAllObjects hand the same _objectBuffer list to the data model, so
            // both share one buffer per monitor.
            return this.DataModel.GetModifedObjects(timestamp, this._objectBuffer);
        }

        /// <summary>
        /// Non Thread Safe Implementation. Caller is responchible to take ReadLock first. Return the object collection in internal preference order. Doesn't allow filtering.
        /// Creates new objects on each call. Allow new objects to be not shared (so in order to get better performance. )
        /// </summary>
        /// <returns>
        /// Object collection. Doesn't have to be copied if the data would not be modified.
        /// </returns>
        public IEnumerable<ObjectInfo> GetAllObjects()
        {
            return this.DataModel.GetAllObjects(this._objectBuffer);
        }
    }
}
