/*
 * Holds the serializable outcome of creating an app server ID range as CoreDSO values: the
 * partitions, the new and master app server records, and the global operators. The KnownType
 * attribute points the serializer at GetKnownTypes, so the extra types listed there can be sent
 * and received.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    [CLSCompliant(false)]
    [KnownType("GetKnownTypes")]
    [DataContract]
    public class CreateAppServerIDRangeResults
    {
        [DataMember]
        public CoreDSO[] CoreAppServerPartitions { get; set; }

        [DataMember]
        public CoreDSO[] CorePartitions { get; set; }

        [DataMember]
        public CoreDSO AppServer { get; set; }

        [DataMember]
        public CoreDSO MasterAppServer { get; set; }

        [DataMember]
        public CoreDSO[] GlobalOperators { get; set; }

        /// <summary>
        /// This method must stay static and parameterless, and its name must match the KnownType
        /// string, or serializer setup throws. A new array is built on each call.
        /// </summary>
        public static Type[] GetKnownTypes()
        {
            return new List<Type>()
            {
                typeof (string[]),
                typeof (object[]),

                typeof (Core.ObjectIdentifier),
                typeof (Core.ObjectIdentifier[]),
                typeof (Core.ObjectKey),

                typeof (Dictionary<string, object>),
                typeof (CoreDSO),

                typeof (List<CoreDSO>),
                typeof (Dictionary<Core.ObjectIdentifier, Core.ServerResult>)
            }.ToArray();
        }
    }
}
