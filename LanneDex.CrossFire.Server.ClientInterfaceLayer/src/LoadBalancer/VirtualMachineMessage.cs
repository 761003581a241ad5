using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer.LoadBalancer
{
    /// <summary>
    /// A message about a virtual machine of an elastic deployment (the machine and the template it is
    /// built from), sent through the message broker and handed on as the event args of a notification
    /// whose sender is the machine's <see cref="SCHost"/>.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Server.ClientInterfaceLayer")]
    [Serializable]
    public class VirtualMachineMessage : EventArgs
    {
        [DataMember]
        public string VirtualMachineName { get; set; }

        [DataMember]
        public string TemplateName { get; set; }
    }
}
