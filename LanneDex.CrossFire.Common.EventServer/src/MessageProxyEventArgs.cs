namespace LanneDex.CrossFire.Common.EventServer
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using ClientInterfaceTypes = LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using CoreTypes = LanneDex.CrossFire.Common.Core;
    using DataServiceTypes = LanneDex.CrossFire.Common.DataServiceLayer;
    using LogMessages = LanneDex.CrossFire.Common.LogMessageFormats;

    /// <summary>
    /// Message Proxy Event Args
    /// </summary>
    [Serializable]
    [ClientInterfaceTypes.PriorityNotification]
    public class MessageProxyEventArgs : EventArgs, CoreTypes.IWSNotification
    {
        /// <summary>
        /// Message Type
        /// </summary>
        public string MessageType;

        /// <summary>
        /// Message Id
        /// </summary>
        public int MessageId;

        /// <summary>
        /// Message Id as a string
        /// </summary>
        public string MessageIdString;

        /// <summary>
        /// State Code
        /// </summary>
        public string StateCode;

        /// <summary>
        /// Message Time
        /// </summary>
        public DateTime MessageTime;

        /// <summary>
        /// Format Id
        /// </summary>
        public int FormatId;

        /// <summary>
        /// Array of arguments to the message
        /// </summary> 
        public object[] messages;

        /// <summary>
        /// Object instance Name
        /// </summary>
        public string ObjectName = string.Empty;

        /// <summary>
        /// Incident Guid
        /// </summary>
        public Guid IncidentGuid = Guid.Empty;

        /// <summary>
        /// Monitor State
        /// </summary>
        public int MonitorState = -1;

        /// <summary>
        /// The secondary object
        /// </summary>
        public object SecondaryObject; 

        /// <summary>
        /// Extracts WSNotification
        /// </summary>
        /// <param name="sender">The Notifier</param>
        /// <param name="culture">The culture, typically, one that came from notification subscription.</param>
        /// <returns>A new WSNotification object</returns>
        public CoreTypes.WSNotification ExtractWSNotification(CoreTypes.INotifier sender, CultureInfo culture)
        {
            // The notification is named after the runtime type, so a subclass is reported under
            // its own full name.
            CoreTypes.WSNotification wsNotification = new CoreTypes.WSNotification(sender.NotificationObject, GetType().FullName);

            List<string> properties = new List<string>();
            List<object> values = new List<object>();

            // "RawMessage" carries the numeric id, while "Message" carries the text formatted for
            // the subscriber's culture.
            properties.Add("RawMessage");
            values.Add(this.MessageId);

            properties.Add("Message");
            // Formatting happens here, per call, so each subscriber receives text in the culture
            // it passed in rather than one fixed at creation.
            string message = LogMessages.JournalMessageFormats.Format(this.MessageType, this.FormatId, this.messages, culture);
            values.Add(message);

            properties.Add("MessageTime");
            values.Add(this.MessageTime);

            properties.Add("StateCode");
            values.Add(this.StateCode);

            properties.Add("ObjectName");
            values.Add(this.ObjectName);

            properties.Add("IncidentGUID");
            values.Add(this.IncidentGuid);

            // SecondaryObject is only sent when it is a data service object. Any other value is
            // left out without an error, and the property name is added only alongside its value,
            // so Properties and Values stay the same length and in matching order.
            if (this.SecondaryObject != null)
            {
                DataServiceTypes.IDataServiceObject secondaryObject = this.SecondaryObject as DataServiceTypes.IDataServiceObject;
                if (secondaryObject != null)
                {
                    properties.Add("SecondaryObject");
                    // The cast assumes the object key is an ObjectIdentifier. A different key type
                    // throws InvalidCastException here.
                    CoreTypes.ObjectIdentifier objectIdentifier = new CoreTypes.ObjectIdentifier(secondaryObject.ObjectKey.ClassType.FullName, secondaryObject.ObjectKey.Values);
                    values.Add(objectIdentifier);
                }
            }

            // Properties and Values are matched by position. Reordering one list without the other
            // would pair names with the wrong values.
            wsNotification.Properties = properties.ToArray();
            wsNotification.Values = values.ToArray();

            return wsNotification;
        }
    }
}
