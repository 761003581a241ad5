namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System;
    using System.Runtime.Serialization;

    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// A server's metrics record, sent to the application servers that follow it: the master reads the queue
    /// count a satellite asks for, a satellite adds its own sync metrics.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    public class ServerMetricsEventArgs : CrossFireEventArgs
    {
        public ServerMetricsEventArgs(Guid contextId, object serverMetric)
            : base(contextId)
        {
            ServerMetric = serverMetric;
        }

        /// <summary>The metrics record (a CoreDSO of named values).</summary>
        [DataMember]
        public object ServerMetric { get; private set; }
    }
}
