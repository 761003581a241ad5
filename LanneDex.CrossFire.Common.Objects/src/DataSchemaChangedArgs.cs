/*
 * Broadcasts that a type's data schema changed and lets clients listen for it. The type name is
 * the only serialized member. Notity acts only when this client is the master. It sends one Notify
 * request through the client interface engine for the given name, and one more for each type found
 * under that name as a base. Register hooks a handler to callbacks keyed by this class's full
 * name, and that is how listeners receive each change.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Shared")]
    public class DataSchemaChangedArgs : EventArgs
    {
        [DataMember(Name = "ChangedTypeName")]
        private string _changedTypeName;
        
        public DataSchemaChangedArgs(string changedTypeName)
        {
            this._changedTypeName = changedTypeName;
        }

        public string ChangedTypeName
        {
            get { return _changedTypeName; }
        }

        public static void Notity(INotifier notifier, string changedTypeName)
        {
            if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.Master)
            {
                // The given name is queued even when it is null or empty, so it is still sent
                // once. For such a name only the lookup of derived types is skipped.
                List<string> typesToNotify = new List<string>();
                typesToNotify.Add(changedTypeName);

                if (!string.IsNullOrEmpty(changedTypeName))
                {
                    var typeInstance = TypeManager.Instance.FindTypesByBase(changedTypeName);
                    foreach (Type item in typeInstance)
                    {
                        typesToNotify.Add(item.FullName);
                    }
                }
                foreach (var item in typesToNotify)
                {
                    ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { notifier, new DataSchemaChangedArgs(item), true});
                }
            }
        }

        public static void Register(EventHandler handler)
        {
             ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(DataSchemaChangedArgs).FullName, null, handler);
        }
    }
}
