using System.Runtime.Serialization;
using System.ServiceModel;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Members are serialized by name, so renaming a marked member breaks the other end of the
    /// contract. Unknown is -1, so default(ClientConnectivityState) is Full.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public enum ClientConnectivityState
    {
        [EnumMember]Unknown = -1,
        [EnumMember]Full = 0,
        [EnumMember]Partial = 1,
        [EnumMember]Disconnected = 2,
        [EnumMember]Local = 3
    }

    /// <summary>
    /// Activated has Connected's value and no EnumMember, so it is written and read as Connected.
    /// ConnectedWarning takes 4, the value after Primary.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public enum ClientServerConnectedStatus
    {
        [EnumMember]Unknown = 0,
        [EnumMember]Connected = 1,
        [EnumMember]Disconnected = 2,
        [EnumMember]Primary = 3,
        // the name 088's router gives a connected server
        Activated = Connected,
        // connected, with a warning about the connection (066's event viewer still reads its events)
        [EnumMember]ConnectedWarning = 4,
    }

    /// <summary>
    /// Values 1, 2 and 13 are unused, and the numbers are assigned explicitly. A new member needs a
    /// free number of its own.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public enum VmMessageType
    {
        [EnumMember]Undefined = 0,
        [EnumMember]RequestForNewVm = 3,
        [EnumMember]AgentHeartBeatMissed = 4,
        [EnumMember]ProcessDown = 5,
        [EnumMember]AgentHeartBeat = 6,
        [EnumMember]ProcessUp = 7,
        [EnumMember]RequestForHeartBeat = 8,
        [EnumMember]VMClonePrepComplete = 9,
        [EnumMember]NewVmCouldNotBeBroughtUp = 10,
        [EnumMember]VmPoweredOffAndDeleted = 11,
        [EnumMember]VmInstanceUp = 12,
        [EnumMember]VmPoolCreated = 14,
        [EnumMember]VmPoolPropertyChange = 15,
        [EnumMember]VmCommand = 16,
    }

    /// <summary>
    /// Undefined is -1, so default(NotificationType) is BroadcastAll, not Undefined.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public enum NotificationType
    {
        [EnumMember]Undefined = -1,
        [EnumMember]BroadcastAll = 0,
        [EnumMember]LocalServerOnly = 1,
        [EnumMember]LocalClientOnly = 2,
        [EnumMember]BroadcastAllServers = 3,
        [EnumMember]LogToSql = 4,
        // the carpool area's driver detection change (113), a notification of its own
        [EnumMember]CarpoolDriverDetectionChange = 5,
        // a notification for the exact object key only (066's operator cache removal)
        [EnumMember]Exact = 6,
        // names the server gives the notifications it sends
        Save = BroadcastAll,
        /// <summary>
        /// Each alias equals the member it names and is unmarked. A switch cannot tell it from that
        /// member, and serialization writes that member's name.
        /// </summary>
        DataServiceLayer = BroadcastAll,
        SyncProgress = BroadcastAll,
        Conflict = BroadcastAll,
        AllClientsExceptCaller = BroadcastAll,
        Local = LocalServerOnly,
        Master = BroadcastAllServers
    }

    public enum LoadBalancedMessageType
    {
        Unknown = -1,
        ToCS = 0,
        ToCLSC = 1,
        ToIM = 2
    }

    #region Enumerations
    /// <summary>
    /// Normal is 0, so an unset or default value reads as Normal.
    /// </summary>
    public enum ClientSessionFaultCodes
    {
        Normal,
        BAD_CREDENTIALS,
        INVALID_USERNAME,
        DISABLED_USER,
        DISABLED_AUTHORIZATION,
        USER_TAMPERED,
        COMMUNICATION_ERROR_OCCURED,
        CUSTOM_LOGIN_FAILURE,
    }
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public enum ClientType
    {
        /// <summary>
        /// Undefined is -1, so default(ClientType) is 0, LocalServerProcess. ServiceRequestUtil
        /// admits that value without checking the method's attribute.
        /// </summary>
        [EnumMember]Undefined = -1,
        [EnumMember]LocalServerProcess = 0,
        [EnumMember]ApplicationServer = 1,
        [EnumMember]LocalNamedPipeProcess = 2,
        [EnumMember]RemoteClient = 3,
        [EnumMember]RemoteClientPassive = 4,
        [EnumMember]RemoteClientInteractive = 5,
        [EnumMember]RemoteClientBasic = 6,
        [EnumMember]RemoteClientBasicPassive = 7,
        [EnumMember]RemoteClientBasicInteractive = 8,
        [EnumMember]RemoteProxy = 9,
        [EnumMember]WebClient = 10,
        [EnumMember]Client = 11,
        [EnumMember]ConfigurationDataService = 12,
        [EnumMember]ClientRoutingService = 13,
        [EnumMember]RemoteWCFClientUsingApiCore = 14,
        [EnumMember]RemoteWCFClientUsingApiDriver = 15,
        [EnumMember]RemoteWCFClientUsingController = 16,
        [EnumMember]RemoteSdkClient_Api = 17,
        [EnumMember]RemoteSdkClient_Controller = 18,
        [EnumMember]RemoteSdkClient_Driver = 19,
        [EnumMember]AdminConsole = 20,
        [EnumMember]OutsideWorld = 21,
        [EnumMember]NpsServer = 22,
        [EnumMember]Domain = 23,
        [EnumMember]SA = 24,
        [EnumMember]CacheService = 25,
        // names that callers use for the members above
        Unknown = Undefined,
        /// <summary>
        /// These aliases share values with marked members. Any of them, such as None, Server,
        /// Master or Internal, is authorized exactly like the member it equals.
        /// </summary>
        None = Undefined,
        Local = LocalServerProcess,
        Server = LocalServerProcess,
        RemoteApplicationServer = ApplicationServer,
        LocalProxy = LocalNamedPipeProcess,
        RemoteClientNonInteractive = RemoteClientPassive,
        RemoteClientNonInteractiveBasic = RemoteClientBasicPassive,
        RemoteClientInteractiveBasic = RemoteClientBasicInteractive,
        Remote = WebClient,
        // names 088 gives them: the server process, web, administration and rich clients
        NONE = Undefined,
        Master = LocalServerProcess,
        Peer = LocalServerProcess,
        Application = LocalServerProcess,
        Standard = LocalServerProcess,
        Standalone = LocalServerProcess,
        ClientType_Server = LocalServerProcess,
        CrossFire = RemoteClient,
        Aspc = WebClient,
        Web = WebClient,
        Administration = AdminConsole,
        // names the server gives its own process's callers; SuiteAccess is a client of its own
        DataServiceLayer = LocalServerProcess,
        Internal = LocalServerProcess,
        /// <summary>
        /// The value is explicit because an implicit one would be Internal + 1, which is 1, the
        /// value of ApplicationServer.
        /// </summary>
        [EnumMember]SuiteAccess = 26,
    }

    #endregion

}
