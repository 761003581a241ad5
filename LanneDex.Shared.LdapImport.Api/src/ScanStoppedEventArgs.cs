using System;

namespace LanneDex.Shared.LdapImport.Api
{
    /// <summary>
    ///     This class is passed to the handler that is notified when the
    ///     scanning process from the LDAP server has stopped
    /// </summary>
    public class ScanStoppedEventArgs : EventArgs
    {
        /// <summary>
        ///     true if the scan stopped because of an error
        /// </summary>
        private Boolean _stoppedWithError;

        /// <summary>
        ///     true if the scan stopped because it was aborted
        /// </summary>
        private Boolean _stoppedBecauseOfAbort;

        /// <summary>
        ///     Gets or sets whether the scan stopped because of an error
        /// </summary>
        /// 
        /// <value>
        ///     True if the scan stopped because of an error
        /// </value>
        public Boolean StoppedWithError
        {
            set
            {
                // This flag and StoppedBecauseOfAbort are independent, so both, either or neither
                // may be true.
                _stoppedWithError = value;
            }
            get
            {
                return _stoppedWithError;
            }
        }

        /// <summary>
        ///     Gets or sets whether the scan stopped because it was aborted
        /// </summary>
        /// 
        /// <value>
        ///     True if the scan stopped because it was aborted
        /// </value>
        public Boolean StoppedBecauseOfAbort
        {
            set
            {
                // Set when the scan was stopped on request rather than by finishing or failing.
                _stoppedBecauseOfAbort = value;
            }
            get
            {
                return _stoppedBecauseOfAbort;
            }
        }
    }
}
