using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{    
    [DataContract]
    public class SynchronizationVerification
    {
        [DataMember]
        public string ResponsibleAppServer { get; set; }

        [DataMember]
        public string ConflictingAppServers { get; set; }

        [DataMember]
        public bool ItemSynchronizedCorrectly { get; set; }

        [DataMember]
        public ObjectKey ItemToVerify { get; set; }

        [DataMember]
        public string VerificationFailureReason { get; set; }

        [DataMember]
        public bool TypeCannotVerify { get; set; }

        public ComparableUri ResponsibleAppServerUri 
        { 
            get
            {
                // The host is placed into a fixed net.tcp address on port 8999. An empty
                // ResponsibleAppServer gives a URI with no host.
                return new ComparableUri(string.Format("net.tcp://{0}:8999/CrossFire/IClientSession", ResponsibleAppServer));
            }
        }

        public SynchronizationVerification(ObjectKey itemToVerify)
        {
            ItemToVerify = itemToVerify; 
        }

        public SynchronizationVerification()
        {
        }

        /// <summary>
        /// Assigns all the members from another another instance to this instance.
        /// </summary>
        /// <param name="other">The instance which members will be assigned to this instance.</param>
        /// <exception cref="InvalidOperationException">If other is <c>null</c> then this method throws an exception.</exception>
        /// <remarks>This member is used to update an existing instance with properties from another instance.</remarks>
        public void AssignMembers(SynchronizationVerification other)
        {
            // This throws InvalidOperationException, not ArgumentNullException.
            if (other == null)
            {
                throw new InvalidOperationException("SynchronizationVerification.AssignMembers called with a null 'other'");
            }

            // Every DataMember is copied. A new member must be added here too, or updates will
            // drop it.
            ConflictingAppServers = other.ConflictingAppServers;            
            ItemSynchronizedCorrectly = other.ItemSynchronizedCorrectly;
            ItemToVerify = other.ItemToVerify;
            ResponsibleAppServer = other.ResponsibleAppServer;
            TypeCannotVerify = other.TypeCannotVerify;
            VerificationFailureReason = other.VerificationFailureReason;
        }
    }
}
