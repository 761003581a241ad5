namespace CalmeLio.Common.VideoEdge4.Objects
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The values are set explicitly. Unknown is 0, which makes it the default, and the server
    /// state getter returns it for a disabled server.
    /// </summary>
    [DataContract(Namespace="CalmeLio.Common.VideoEdge4.Objects")]
    public enum VideoEdge4VideoServerMonitorState
    {
        [EnumMember]
        Offline = 2,
        [EnumMember]
        Online = 1,
        [EnumMember]
        Unknown = 0
    }
}
