/*
 * Packages a notifier, its event arguments, an async flag, a priority flag and the sending
 * machine's name into a data-contract object. The priority flag and machine name are captured when
 * the package is built. The serializer asks GetKnownTypes which concrete EventArgs subclasses may
 * appear in the payload.
 */
using LanneDex.CrossFire.Common.Core;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    [KnownType("GetKnownTypes")]
    public class NotificationPackage
    {
        private static Type[] _knownTypes;
        [DataMember]
        private INotifier _sender;
        [DataMember]
        private EventArgs _eventArgs;
        /// <summary>
        /// Has no DataMember, so it is not serialized and reads as its default after
        /// deserialization.
        /// </summary>
        private NotificationType _notificationType;
        [DataMember]
        private bool _asynch;
        [DataMember]
        private bool _isPriority;
        [DataMember]
        public string NotifyingServer { get; set; }

        public NotificationPackage(INotifier Sender, EventArgs eventArgs, bool asynch)
        {
            _sender = Sender;
            _eventArgs = eventArgs;
            _asynch = asynch;
            // Priority is evaluated once here, not on each property read.
            _isPriority = eventArgs.IsPriority();
            NotifyingServer = CoreEnvironment.MachineName;
        }

        public NotificationPackage(INotifier Sender, EventArgs eventArgs, bool asynch, NotificationType notificationType) : this(Sender, eventArgs, asynch)
        {
            _notificationType = notificationType;
        }

        public INotifier Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        public EventArgs EventArgs
        {
            get { return _eventArgs; }
        }

        public NotificationType NotificationType
        {
            get { return _notificationType; }
            set { _notificationType = value; }
        }

        public bool IsAsynch
        {
            get { return _asynch; }
        }

        public bool IsPriority
        {
            get { return _isPriority; }
        }

        private static Type[] GetKnownTypes()
        {
            // The list is built on the first call and reused afterwards.
            if (_knownTypes == null)
            {
                // Keeps EventArgs-derived types that are marked Serializable or declare
                // DataContract directly, since inherited attributes are not checked.
                _knownTypes = TypeManager.Instance.FindTypesByBase(typeof(EventArgs))
                    .Where(t => t.IsSerializable || t.GetCustomAttributes(typeof(DataContractAttribute), false).Length > 0).ToArray();
            }
            return _knownTypes;
        }
    }


}
