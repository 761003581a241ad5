using System.Runtime.Serialization;
using System.ServiceModel;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public enum ClientConnectivityState
    {
        [EnumMember]Unknown = -1,
        [EnumMember]Full = 0,
        [EnumMember]Partial = 1,
        [EnumMember]Disconnected = 2,
        [EnumMember]Local = 3
    }

    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public enum ClientServerConnectedStatus
    {
        [EnumMember]Unknown = 0,
        [EnumMember]Connected = 1,
        [EnumMember]Disconnected = 2,
        [EnumMember]Primary = 3
        
    }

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

    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public enum NotificationType
    {
        [EnumMember]Undefined = -1,
        [EnumMember]BroadcastAll = 0,
        [EnumMember]LocalServerOnly = 1,
        [EnumMember]LocalClientOnly = 2,
        [EnumMember]BroadcastAllServers = 3
    }

    public enum LoadBalancedMessageType
    {
        Unknown = -1,
        ToCS = 0,
        ToCLSC = 1,
        ToIM = 2
    }

    #region Enumerations
    public enum ClientSessionFaultCodes
    {
        Normal,
        BAD_CREDENTIALS,
        INVALID_USERNAME,
        DISABLED_USER,
        DISABLED_AUTHORIZATION,
        USER_TAMPERED,
        COMMUNICATION_ERROR_OCCURED,
        CUSTOM_LOGIN_FAILURE
    }
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public enum ClientType
    {
        [EnumMember]Undefined = -1,
        [EnumMember]LocalServerProcess = 0,
        [EnumMember]ApplicationServer = 1,
        [EnumMember]LocalNamedPipeProcess = 2,
        [EnumMember]RemoteClient = 3,
        [EnumMember]RemoteClientPassive = 4,
        [EnumMember]RemoteClientInteractive = 5,
        [EnumMember]RemoteClientBasic = 6,
        [EnumMember]RemoteClientBasicPassive = 7,
        [EnumMember]RemoteClientBasicInteractive = 8
    }

    #endregion

}
