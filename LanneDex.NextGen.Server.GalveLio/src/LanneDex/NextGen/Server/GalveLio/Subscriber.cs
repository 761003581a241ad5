namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Base class for all objects that need to interact with the Cache Manager
    /// and therefore will need to register for notifications for crossfire objects
    /// </summary>
    public abstract class Subscriber
    {
        /// <summary>
        /// CRITICAL: Specifies the Type this Subscriber specializes in
        /// </summary>
        public abstract System.Type ObjectType { get; }

        /// <summary>
        /// Determines if the object created notification should be applied
        /// </summary>
        public virtual bool SubscribeToCreatedEvent => true;

        /// <summary>
        /// Determines if the object changed notification should be applied
        /// </summary>
        public virtual bool SubscribeToChangedEvent => true;

        /// <summary>
        /// Determines if the object deleted notification should be applied
        /// </summary>
        public virtual bool SubscribeToDeletedEvent => true;

        /// <summary>
        /// Determines if the object status changed notification should be applied
        /// </summary>
        public virtual bool SubscribeToStatusChangedEvent => false;

        /// <summary>
        /// Gives the ability to notify changes only if the change involves specific members
        /// of the object, in which case the list of member names to watch for is returned/
        /// Return null to apply no filtering
        /// </summary>
        public virtual string[] FilterNotificationsBy => null;

        /// <summary>
        /// Each handler is a no-op unless overridden, so a subscriber only implements the
        /// notifications it cares about.
        /// </summary>
        public virtual void ObjectCreated(LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectCreatedEventArgs e)
        {
        }

        public virtual void ObjectChanged(LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs e)
        {
        }

        public virtual void ObjectDeleted(LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject dso, LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs e)
        {
        }

        /// <summary>
        /// Only called when SubscribeToStatusChangedEvent is overridden to return true, since that
        /// defaults to false.
        /// </summary>
        public virtual void StatusChanged(object obj, LanneDex.CrossFire.Common.ObjectDefinitions.StatusChangedEventArgs e)
        {
        }
    }
}
