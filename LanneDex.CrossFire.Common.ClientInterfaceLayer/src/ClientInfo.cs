using System;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using LanneDex.CrossFire.Common.Core;
using System.ServiceModel;
using System.Globalization;
using System.Security.Principal;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Only [DataMember] members cross the wire. Session id, channel, server machine name,
    /// callback, culture and the TimeZoneInfo object stay local. The time zone travels as
    /// _timeZoneID.
    /// </summary>
    [DataContractAttribute(Namespace="LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public class ClientInfo : IEquatable<ClientInfo>
    {
        [DataMember]
        string _machineName;

        [DataMember]
        string _notificationCallbackUri;
        
        [DataMember]
        string _windowsPrincipal;

        [DataMember]
        string _applicationName;

        [DataMember]
        string _operatorName;

        [DataMember]
        int _activePartition;

        String _sessionId;

        [DataMember]
        bool _visible;

        [DataMember]
        ClientType _clientType;

        IContextChannel _incomingChannel;

        string _serverMachineName;

        IWebClientCallback _clientCallback;

        CultureInfo _culture;

        /// <summary>
        /// Serialized form of TimeZone. This is the only time zone data that is transmitted.
        /// </summary>
        [DataMember]
        string _timeZoneID;

        TimeZoneInfo _timeZone;

        [DataMember]
        Guid _guid;

        [DataMember]
        Version _version;

        /// <summary>
        /// Empty constructor
        /// </summary>
        public ClientInfo()
        {
            // Partition -1 marks "not set".
            _activePartition = -1;
            _visible = true;
            // Undefined until the connection sets the type.
            _clientType = ClientType.Undefined;
            // Empty rather than null, so readers need no null check.
            _applicationName = "";
        }

        /// <summary>
        /// Returns true if this client info object is for a remote client.
        /// </summary>
        public bool IsRemoteClient
        {
            get
            {
                // Passive and interactive variants also count as remote.
                return (ClientType == ClientType.RemoteClient ||
                        ClientType == ClientType.RemoteClientBasic ||
                        IsPassive ||
                        IsInteractive);
            }
        }

        /// <summary>
        /// Returns true if this client is a passive remote client. No notifications
        /// will be sent to passive remote clients. They work in the same way as regular
        /// remote clients except that they do not have visibility and enterprise status changes
        /// does not trigger sending of notifications to passive remote clients.
        /// </summary>
        public bool IsPassive
        {
            get
            {
                return (ClientType == ClientType.RemoteClientBasicPassive) ||
                       (ClientType == ClientType.RemoteClientPassive);
            }
        }

        /// <summary>
        /// Returns true if this client is an interactive remote client. Two connections are
        /// setup by an interactive remote client, one is the normal IWcfService code and one is the 
        /// notification callback. The difference between a normal remote client and an interactive
        /// remote client are that all calls from the interactive remote client is handled from the notification
        /// callback, instead of the normal CrossFire service callbacks interface. The interactive remote 
        /// client will also set up a passive notificaiton callback where all enterprise properties changes
        /// are routed to which. The passive remote client behaves the same manner as an interactive remote
        /// client.
        /// </summary>
        public bool IsInteractive
        {
            get
            {
                return (ClientType == ClientType.RemoteClientBasicInteractive ||
                       (ClientType == ClientType.RemoteClientInteractive));
            }
        }

        /// <summary>
        /// Returns true if this client info specifies a client that is not using the NotificationInterface in
        /// CosmosErrorHandler.cs
        /// </summary>
        public bool IsPrimaryRemoteConnection
        {
            get
            {
                return ((ClientType == ClientType.RemoteClient) || 
                        (ClientType == ClientType.RemoteClientBasic));
            }
        }

        public bool IsBasicAuthentication
        {
            get
            {
                return (ClientType == ClientType.RemoteClientBasic ||
                    ClientType == ClientType.RemoteClientBasicInteractive ||
                    ClientType == ClientType.RemoteClientBasicPassive);
            }
        }
        public bool IsCustomAuthentication
        {
            get
            {
                bool result = false;

                // Custom authentication is recognised only by this exact leading text in
                // WindowsPrincipal.
                if (!String.IsNullOrEmpty(WindowsPrincipal))
                {
                    result = WindowsPrincipal.StartsWith("<AUTH_PACKET TAG=\"\\\\[;:|=+*?\"");
                }

                return result;
            }
        }

        /// <summary>
        /// Gets or sets the TimeZoneInfo object. The TimeZoneInfo object is serialized
        /// and sent across the wire as a string, so all TimeZoneInfo values that the CrossFire server
        /// can't deserialize will be null.
        /// </summary>
        public TimeZoneInfo TimeZone
        {
            get
            {
                // Parsed once from the serialized string on first read and cached after that.
                if (_timeZone == null && !String.IsNullOrEmpty(_timeZoneID))
                {
                    _timeZone = TimeZoneInfo.FromSerializedString(_timeZoneID);
                }
                return _timeZone;
            }
            set
            {
                _timeZone = value;
                if (_timeZone != null)
                {
                    // The serialized string, not the object, is what gets transmitted.
                    _timeZoneID = _timeZone.ToSerializedString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the ApplicationID property of the ClientInfo structure. This property is now obsolete in
        /// favor of Guid. If the client is connected through the NotificationInterface this property can be used
        /// to set the AppilcationID.
        /// </summary>
        [DataMember(IsRequired=false)]
        public Guid ApplicationID { get; set; }

        /// <summary>
        /// ApplicationProcess contains the running process path for the running process of the client.
        /// This value can be spoofed by a malicious application and should thus never be used directly
        /// in a component. Use with caution.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string ApplicationProcess { get; internal set; }

        /// <summary>
        /// Gets or sets the culture info of the client object.
        /// </summary>
        public CultureInfo Culture
        {
            get
            {
                return _culture;
            }
            set
            {
                _culture = value;
            }
        }

        /// <summary>
        /// Gets or sets the client callback object.
        /// </summary>
        public IWebClientCallback ClientCallback
        {
            get
            {
                return _clientCallback;
            }
            set
            {
                _clientCallback = value;
            }
        }

        /// <summary>
        /// Gets or sets the sessionId property on the clientInfo. Notifications will be sent based on the sessionId
        /// if they contan a matching session id.
        /// </summary>
        public string SessionId
        {
            get
            {
                return _sessionId;
            }
            set
            {
                _sessionId = value;
            }
        }

        /// <summary>
        /// Gets or sets the MachineName property of the ClientInfo object
        /// </summary>
        public string MachineName
        {
            get
            {
                return _machineName;
            }
            internal set
            {
                _machineName = value;
            }
        }

        /// <summary>
        /// Gets or sets the remote ip address of the client. This property is only valid on the server.
        /// </summary>
        public string RemoteIPAddress { get; set; }

        /// <summary>
        /// Gets or sets the ServerMachineName property of the ClientInfo object
        /// </summary>
        public string ServerMachineName
        {
            get
            {
                return _serverMachineName;
            }
            internal set
            {
                // When a non-empty server name changes to a different non-empty name, compared
                // ignoring case, the old host is removed from PriorityUriInfo. Setting from or to
                // empty removes nothing.
                if (!String.IsNullOrEmpty(value) && !String.IsNullOrEmpty(_serverMachineName))
                {
                    if(String.Compare(value, _serverMachineName, true) != 0)
                    PriorityUriInfo.RemoveHostName(_serverMachineName);
                }
                _serverMachineName = value;
            }
        }

        /// <summary>
        /// Gets or sets the NotificationCallback property of the ClientInfo object
        /// </summary>
        public string NotificationCallback
        {
            get
            {
                return _notificationCallbackUri;
            }
            internal set
            {
                _notificationCallbackUri = value;
            }
        }

        /// <summary>
        /// Gets or sets the WindowsPrincipal property of the ClientInfo object
        /// </summary>
        public string WindowsPrincipal
        {
            get
            {
                return _windowsPrincipal;
            }
            set
            {
                _windowsPrincipal = value;
            }
        }

        /// <summary>
        /// Gets or sets the ActivePartition property of the ClientInfo
        /// </summary>
        public int ActivePartition
        {
            get
            {
                return _activePartition;
            }
            set
            {
                _activePartition = value;
            }
        }

        /// <summary>
        /// Gets or sets the ApplicationName property of the ClientInfo object
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return _applicationName;
            }
            set
            {
                _applicationName = value;
            }
        }

        /// <summary>
        /// Gets or sets the OperatorName property of the ClientInfo object
        /// </summary>
        public string OperatorName
        {
            get
            {
                return _operatorName;
            }
            set
            {
                _operatorName = value;
            }
        }

        /// <summary>
        /// Gets or sets the Visible property of the ClientInfo object
        /// </summary>
        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the ClientType. Note that when ClientInfo is used in setting up the initial connection only
        /// LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientType.RemoteClient, LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientType.RemoteClientInteractive, and 
        /// LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientType.RemoteClientBasic are valid values. The value which is used when sending out notifications
        /// is only LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientType.RemoteClient and LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientType.LocalNamedPipeProcess.
        /// </summary>
        public ClientType ClientType
        {
            get
            {
                return _clientType;
            }
            set
            {
                // Writes are ignored while the current type is LocalNamedPipeProcess; Undefined and
                // ApplicationServer (see SetApplicationServerClientType) are never accepted here.
                if (_clientType == ClientType.LocalNamedPipeProcess ||
                    value == ClientType.Undefined ||
                    value == ClientType.ApplicationServer)
                {
                    return;
                }
                _clientType = value;
                // Overwrites any earlier Visible setting. Only RemoteClient,
                // RemoteClientInteractive and RemoteClientBasic end up visible, so passive types
                // become invisible.
                _visible = value == (ClientType.RemoteClient) || value == ClientType.RemoteClientInteractive || value == ClientType.RemoteClientBasic;
            }
        }

        /// <summary>
        /// Sets the ClientType property to LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientType.ApplicationServer.
        /// </summary>
        internal void SetApplicationServerClientType()
        {
            // Sets the field directly, bypassing the setter's guards.
            _clientType = ClientType.ApplicationServer;
        }

        /// <summary>
        /// Gets or sets the incoming channel for a producer service that requires it for publishing notifications.
        /// </summary>
        public IContextChannel IncomingChannel
        {
            get
            {
                return _incomingChannel;
            }
            set
            {
                _incomingChannel = value;
            }
        }

        /// <summary>
        /// Gets or sets the Guid of the ClientInfo. If the Guid is not set during CHI authentication a new will
        /// be allocated on the server. To retreive a new Guid call <see cref="LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.RegisterApplicationID"/>. This property will return the client ID on a CrossFire Server Client which is in contrary then what <see cref="CallerContext.ActiveClientInfo"/> returns.
        /// </summary>
        public Guid GUID
        {
            get
            {
                return _guid;
            }
            set
            {
                _guid = value;
            }
        }

        /// <summary>
        /// Gets or sets the Assembly Version the CrossFireClient was compiled under
        /// </summary>
        public Version ProductVersion
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        /// <summary>
        /// Gets or sets the CrossFire SDK Version the CrossFireServer was compiled under
        /// </summary>
        [DataMember]
        public Version SDKVersion { get; set; }

        [DataMember(IsRequired=false)]
        public byte[] UserName { get; set; }

        [DataMember(IsRequired = false)]
        public byte[] PassWord { get; set; }

        [DataMember(IsRequired = false)]
        public object ClientRSAParams { get; set; }

        [DataMember(IsRequired = false)]
        public object ServerRSAParams { get; set; }

        [DataMember(IsRequired = false)]
        public bool EnableEnhancedLogging { get; set; }

        /// <summary>
        /// Gets or sets the CrossFire Operator object that was authenticated when the ClientInfo object was created.
        /// This property is only valid on the CrossFire Server and always returns null when on a CrossFire Client.
        /// </summary>
        public INotifier Operator { get; set; }

        /// <summary>
        /// Copies the fields needed to act for the caller. Visible, Culture, ClientCallback,
        /// RemoteIPAddress, both RSA parameter objects and the cached TimeZoneInfo are not copied.
        /// Arrays, the channel and Operator are shared, not cloned.
        /// </summary>
        public void CopyCritical(ClientInfo copy)
        {
            copy.ApplicationName = this.ApplicationName;
            copy.ActivePartition = this.ActivePartition;
            copy.ApplicationID = this.ApplicationID;
            copy.OperatorName = this.OperatorName;
            copy.SessionId = this.SessionId;
            copy.MachineName = this.MachineName;
            copy.NotificationCallback = this.NotificationCallback;
            copy.IncomingChannel = this.IncomingChannel;
            copy._windowsPrincipal = this._windowsPrincipal;
            // Goes through the setter, so a different non-empty name on the target removes the
            // target's old host from PriorityUriInfo.
            copy.ServerMachineName = this._serverMachineName;
            copy.GUID = this.GUID;
            copy.ProductVersion = this.ProductVersion;
            copy.SDKVersion = this.SDKVersion;
            copy.ApplicationProcess = this.ApplicationProcess;
            copy.UserName = this.UserName;
            copy.PassWord = this.PassWord;
            copy.EnableEnhancedLogging = this.EnableEnhancedLogging;
            copy.Operator = this.Operator;
            // Written to the field because the setter ignores Undefined and ApplicationServer
            // and any write to a copy that is already LocalNamedPipeProcess.
            copy._clientType = this._clientType;
            copy._timeZoneID = this._timeZoneID;
        }

        /// <summary>
        /// An Undefined client matches any other client. A LocalNamedPipeProcess client needs only
        /// the same partition. Other types need the same partition and type. Example:
        /// Undefined.Equals(RemoteClient in partition 3) is true, but the reverse is false.
        /// </summary>
        public bool Equals(ClientInfo other)
        {
            if (this.ClientType == ClientType.Undefined ||
                ( this.ClientType == ClientType.LocalNamedPipeProcess &&
                  this.ActivePartition == other.ActivePartition ) ) 
            {
                return true;
            }

            if (this.ActivePartition == other.ActivePartition &&
               this.ClientType == other.ClientType)
            {
                return true;
            }

            return false;
        }
    }
}
