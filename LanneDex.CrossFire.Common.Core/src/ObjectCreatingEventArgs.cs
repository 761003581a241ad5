namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Windows;
    using System.Xml.Serialization;

    /// <summary>
    /// Event args that represent an object being created (an instance of a Domain Object is being constructed).
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class ObjectCreatingEventArgs : CrossFireEventArgs, IWSNotification
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ObjectCreatingEventArgs(Type objectType, Guid contextId)
            : base(contextId)
        {
        }

        /// <summary>
        /// No state beyond ContextId is carried. The notification uses the sender's OptimizedObject
        /// and this type's full name.
        /// </summary>
        public WSNotification ExtractWSNotification(INotifier sender, CultureInfo culture)
        {
            return new WSNotification(sender.OptimizedObject, this.GetType().FullName);
        }

    }
}
