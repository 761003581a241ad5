using System;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// CallerContext contains information about the client from which the call was requested and also
    /// some information about the current state of the message cackett from which the call was
    /// requested.
    /// </summary>
    public class CallerContext
    {
        /// <summary>
        /// Each thread keeps its own copy of these fields. The initializers match the default
        /// values, so threads that never ran them see the same starting state.
        /// </summary>
        [ThreadStatic]
        static bool _inProxiedRequest = false;

        [ThreadStatic]
        static ClientInfo _clientInfo = null;

        [ThreadStatic]
        static ClientInfo _firstclientInfo = null;

        [ThreadStatic]
        private static Guid _workstationID = Guid.Empty;

        /// <summary>
        /// Gets the client info that corresponds to the current client. On the CrossFire server a copy
        /// of the caller's client info is returned; on a client the connection's client info is returned.
        /// </summary>
        public static ClientInfo ActiveClientInfo
        {
            get
            {
                // On a client the value comes from the connection, not from the calling thread.
                if (!CoreEnvironment.IsCrossFireServer)
                {
                    return ClientServerConnection.Instance.ClientInfo;
                }
                else
                {
                    if (_clientInfo == null)
                    {
                        return null;
                    }
                    // Each read returns a new copy, so changes made by callers do not reach the
                    // stored context. Fields that CopyCritical skips are missing from the copy.
                    ClientInfo copy = new ClientInfo();
                    _clientInfo.CopyCritical(copy);
                    return copy;
                }
            }
            set
            {
                _clientInfo = value;
            }
        }

        public static ClientInfo FirstActiveClientInfo
        {
            get
            {
                if (_firstclientInfo == null)
                {
                    // Falls back to ActiveClientInfo, which on the server is a fresh copy on every
                    // read. A stored first client info is returned as the same object.
                    return ActiveClientInfo;
                }
                return _firstclientInfo;
            }

            set
            {
                _firstclientInfo = value;
            }
        }

        /// <summary>
        /// Gets the Workstation ID for the connection client. This property is only valid on the CrossFire Server.
        /// </summary>
        public static Guid ActiveWorkstationID
        {
            get
            {
                return _workstationID;
            }

            set
            {
                _workstationID = value;
            }
        }

        /// <summary>
        /// Gets the application registered ID for the connecting client. This property will return the client  
        /// ID on a CrossFire Server Client which is in contrary then what <see cref="ActiveClientInfo"/> returns.
        /// </summary>
        public static Guid ActiveApplicationID
        {
            get
            {
                // On the server, a thread with no client info set falls back to the connection's
                // client info.
                if (!CoreEnvironment.IsCrossFireServer || _clientInfo == null)
                {
                    return ClientServerConnection.Instance.ClientInfo.GUID;
                }
                else
                {
                    return _clientInfo.GUID;
                }
            }
        }

        /// <summary>
        /// Returns true if this call is proxied from another client. This is only valid on the CrossFire Server
        /// and will always return false on a CrossFire Client.
        /// </summary>
        public static bool ProxiedRequest
        {
            get
            {
                return _inProxiedRequest;
            }
            set
            {
                _inProxiedRequest = value;
            }
        }
    }
}
