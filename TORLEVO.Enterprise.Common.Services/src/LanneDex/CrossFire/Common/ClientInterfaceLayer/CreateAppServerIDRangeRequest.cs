/*
 * Describes a serializable request to create an ID range for a satellite app server. It carries
 * the server's name, IP address and URI, an existing app server GUID, an optional secondary
 * operator and the desired range size. Both constructors leave the range size at Standard unless a
 * caller passes another value.
 */
using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    [DataContract]
    public class CreateAppServerIDRangeRequest
    {
        public static readonly Guid TesterGuid = new Guid("4371BBE3-A9DD-4552-9CB3-07332A4EA873");

        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing, so these defaults
        /// apply only to instances created in code.
        /// </summary>
        public CreateAppServerIDRangeRequest()
        {
            DesiredRangeSize = RangeSize.Standard;
            SecondaryOperator = null;
        }

        public CreateAppServerIDRangeRequest(string satelliteAppServerName, string satelliteIpAddress, string satelliteAppServerUri, Guid existingAppServerGUID, string secondaryOperator = null, 
            RangeSize desiredRangeSize = RangeSize.Standard)
        {
            SatelliteAppServerName = satelliteAppServerName;
            SatelliteIpAddress = satelliteIpAddress;
            SatelliteAppServerUri = satelliteAppServerUri;
            ExistingAppServerGUID = existingAppServerGUID;
            DesiredRangeSize = desiredRangeSize;
            SecondaryOperator = secondaryOperator;
        }

        [DataMember]
        public string SatelliteAppServerName { get; set; }

        [DataMember]
        public string SatelliteIpAddress { get; set; }

        [DataMember]
        public string SatelliteAppServerUri { get; set; }

        [DataMember]
        public Guid ExistingAppServerGUID { get; set; }

        [DataMember]
        public RangeSize DesiredRangeSize { get; set; }
        
        [DataMember]
        public string SecondaryOperator { get; set; }

        /// <summary>
        /// Neither constructor sets this flag, so it stays false unless a caller assigns it.
        /// </summary>
        [DataMember]
        public bool TestDontCommit { get; set; }
    }
}
