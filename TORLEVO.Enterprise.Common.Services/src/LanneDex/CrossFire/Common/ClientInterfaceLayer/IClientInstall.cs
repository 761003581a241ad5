using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// This interface defines the operations used when installing
    /// a satellite AppServer.
    /// </summary>
    [ServiceContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    [CLSCompliant(false)]
    public interface IClientInstall
    {
        /// <summary>
        /// Method retrieves the current build version of the AppServer we are communicating with.
        /// </summary>
        /// <returns>The build version of the AppServer.</returns>
        [OperationContract]
        String GetVersion();

        /// <summary>
        /// Creates a new AppServerID range.
        /// </summary>
        /// <param name="request">Containing selected range size and other parameters used to identify this secondary operator.</param>
        /// <returns>Object containing return value and actual AppServerID range that was allocated.</returns>
        [OperationContract]
        CreateAppServerIDRangeResults
            CreateAppServerIDRange(CreateAppServerIDRangeRequest request);

        /// <summary>
        /// Creates a new AppServerID range for the given satellite AppServer.
        /// </summary>
        /// <param name="satelliteAppServerName">Name of the satellite AppServer</param>
        /// <param name="satelliteIpAddress">IP address of the satellite AppServer</param>
        /// <param name="satelliteAppServerUri">Uri of the satellite AppServer</param>
        /// <param name="existingAppServerGUID">Guid of the existing AppServer</param>
        /// <param name="secondaryOperator">Secondary operator</param>
        /// <returns>Object containing return value and actual AppServerID range that was allocated.</returns>
        [OperationContract]
        [Obsolete("CreateAppServerIDRange4 is obsolete.  Use CreateAppServerIDRange instead.  CreateAppServerIDRange4 will be removed in a future version")]
        CreateAppServerIDRangeResults
            CreateAppServerIDRange4(String satelliteAppServerName, String satelliteIpAddress, String satelliteAppServerUri,
            Guid existingAppServerGUID, string secondaryOperator);
    }//IClientInstall

    /// <summary>
    /// Each member's value is the ID count itself. Small is 1 &lt;&lt; 21 = 2,097,152 and Standard
    /// is 1 &lt;&lt; 23 = 8,388,608. On the wire the name is sent, so a change to the number stays
    /// local to each side. A renamed member breaks peers.
    /// </summary>
    [DataContract(Name = "RangeSize")]
    public enum RangeSize
    {
        /// <summary>
        /// Small range results in 2^21 AppServer IDs being provisioned
        /// </summary>
        [EnumMember]
        Small = (1 << (24 - 3)),

        /// <summary>
        /// Standard range results in 2^23 AppServer IDs being provisioned
        /// </summary>
        [EnumMember]
        Standard = (1 << (26 - 3))
    }//RangeSize
}
