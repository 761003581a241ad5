/*
 * Carries an action as its type full name plus a string-keyed dictionary of property values,
 * rather than as a CoreDSO, so it can be serialized as event arguments.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    [PriorityNotification][DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    public class WebActionNotificationEventArgs : EventArgs
    {
        [DataMember] private string _actionTypeFullName;
        /// <summary>
        /// Values are typed as object, so the data contract serializer must be able to resolve each
        /// runtime value type, for example through known types. Otherwise serialization fails.
        /// </summary>
        [DataMember] private Dictionary<string, object> _properties;

        public WebActionNotificationEventArgs(string actionTypeFullName, Dictionary<string, object> properties)
        {
            // The dictionary is kept by reference, so any later change the caller makes to it
            // shows up in this instance.
            _properties = properties;
            _actionTypeFullName = actionTypeFullName;
        }

        public string ActionTypeFullName
        {
            get { return _actionTypeFullName; }
            set { _actionTypeFullName = value; }
        }

        public Dictionary<string, object> Properties
        {
            get { return _properties; }
            set {
                _properties = value;
            }
        }
    }
}
