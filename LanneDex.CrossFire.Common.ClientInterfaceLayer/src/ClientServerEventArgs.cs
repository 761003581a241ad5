namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    using System;
    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// Event args specific to Server Ping status
    /// </summary>
    public class ServerPingStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the ServerPingStatusEventArgs class.
        /// </summary>
        /// <param name="connected">connectivity status</param>
        public ServerPingStatusEventArgs(bool connected)
        {
            // Stores the ping result given to the constructor.
            this.PingSuccessful = connected;
        }

        /// <summary>
        /// Gets the ping status result
        /// </summary>
        public bool PingSuccessful { get; private set; }
    }

    /// <summary>
    /// Event args specific to changes in the current Server Status.  
    /// </summary>
    public class ServerStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Sequence no. for the event argument.
        /// </summary>
        private int _sequence = _seq++;

        /// <summary>
        /// Server URI to change.
        /// </summary>
        private Uri _uri;

        /// <summary>
        /// Primary Status 
        /// </summary>
        private bool _isPrimary;

        /// <summary>
        /// Server status message inside the event argument.
        /// </summary>
        private string _statusMessage;

        /// <summary>
        /// Critical error indicator
        /// </summary>
        private bool _criticalError;

        /// <summary>
        /// Thrown fault
        /// </summary>
        private CrossFireServiceFault _fault;

        /// <summary>
        /// Sequence no.
        /// </summary>
        private static int _seq = 1;

        /// <summary>
        /// Initializes a new instance of the ServerStatusEventArgs class.
        /// </summary>
        /// <param name="uri">Server URI that changed.</param>
        /// <param name="message">Status message.</param>
        /// <param name="isPrimary">True if the Server is Primary, otherwise false.</param>
        public ServerStatusEventArgs(Uri uri, string message, bool isPrimary)
        {
            this._uri = uri;
            this._fault = null;
            this._statusMessage = message;
            this._isPrimary = isPrimary;
        }

        /// <summary>
        /// Initializes a new instance of the ServerStatusEventArgs class.
        /// </summary>
        /// <param name="uri">Server URI that changed.</param>
        /// <param name="fault">Thrown fault.</param>
        /// <param name="isPrimary">True if the Server is Primary, otherwise false.</param>
        public ServerStatusEventArgs(Uri uri, CrossFireServiceFault fault, bool isPrimary)
            : this(uri, fault.Message, isPrimary)
        {
            this._fault = fault;
        }

        /// <summary>
        /// Initializes a new instance of the ServerStatusEventArgs class.
        /// </summary>
        /// <param name="uri">Server URI that changed.</param>
        /// <param name="message">Status message.</param>
        /// <param name="isPrimary">True if the Server is Primary, otherwise false.</param>
        /// <param name="criticalError">true of critical error occurred.</param>
        public ServerStatusEventArgs(Uri uri, string message, bool isPrimary, bool criticalError)
            : this(uri, message, isPrimary)
        {
            // Calls the three-argument constructor first, then adds the critical flag.
            this._criticalError = criticalError;
        }

        /// <summary>
        /// Initializes a new instance of the ServerStatusEventArgs class.
        /// </summary>
        /// <param name="uri">Server URI that changed.</param>
        /// <param name="fault">Thrown fault.</param>
        /// <param name="isPrimary">True if the Server is Primary, otherwise false.</param>
        /// <param name="criticalError">true of critical error occurred.</param>
        public ServerStatusEventArgs(Uri uri, CrossFireServiceFault fault, bool isPrimary, bool criticalError)
            : this(uri, fault, isPrimary)
        {
            this._criticalError = criticalError;
        }

        /// <summary>
        /// Gets the status message received in the Event Argument.
        /// </summary>
        public string StatusMessage
        {
            get
            {
                return this._statusMessage;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the wired connection is primary
        /// </summary>
        public bool IsPrimary
        {
            get
            {
                return this._isPrimary;
            }
        }

        /// <summary>
        /// Gets the ServerURI that changed.
        /// </summary>
        public Uri UriChanged
        {
            get
            {
                return this._uri;
            }
        }

        /// <summary>
        /// Gets wether a critical error occurred.
        /// </summary>
        public bool CriticalError
        {
            get
            {
                return this._criticalError;
            }
        }

        /// <summary>
        /// Gets the sequence no. Every time the event args is created, singleton increments it.
        /// </summary>
        public int Sequence
        {
            get
            {
                return this._sequence;
            }
        }

        /// <summary>
        /// Gets the throw fault, if any.
        /// </summary>
        public CrossFireServiceFault Fault
        {
            get
            {
                return this._fault;
            }
        }
    }

    /// <summary>
    /// Event args specific to Wiring Status Change.  That is wiring enabled or disabled
    /// </summary>
    public class UriChannelWiringChangeStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the UriChannelWiringChangeStatusEventArgs class.
        /// </summary>
        /// <param name="connected">Indicates connected or disconnected.</param>
        /// <param name="primary">Wiring status for primary or secondary Uri connections (Floating).</param>
        public UriChannelWiringChangeStatusEventArgs(bool connected, bool primary)
        {
            // Both flags are fixed at construction and are read-only afterwards.
            this.isConnected = connected;
            this.isPrimary = primary;
        }

        /// <summary>
        /// Gets a value indicating if the SystemWire is to be connected or disconnected
        /// </summary>
        public bool isConnected { get; private set; }

        /// <summary>
        /// Gets a value indicating if the SystemWire is to be used as a primary connection
        /// or a floating (secondary) connection.
        /// </summary>
        public bool isPrimary { get; private set; }
    }
}
