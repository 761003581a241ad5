using System;

namespace LanneDex.Shared.LdapImport.Api
{
    /// <summary>
    ///     This class is passed to the handler specified by the method 
    ///     Importer.SetScanErrorHandler when an error occurs during the
    ///     scanning process from the LDAP server
    /// </summary>
    public class ScanErrorEventArgs : EventArgs
    {
        /// <summary>
        ///     Error code that identifies the type of error
        /// </summary>
        private ScanErrorCode _errorCode;

        /// <summary>
        ///     A string that provide more details about the exception
        /// </summary>
        private String _errorString;

        /// <summary>
        ///     the record being processed at the time of error
        /// </summary>
        private RecordToTransfer _errorRecord;

        /// <summary>
        ///     Gets or sets the error code
        /// </summary>
        /// 
        /// <value>
        ///     Error code that identifies the type of error
        /// </value>
        public ScanErrorCode ErrorCode
        {
            set
            {
                // Identifies the failure; ErrorString and ErrorRecord only add detail to it.
                _errorCode = value;
            }
            get
            {
                return _errorCode;
            }
        }

        /// <summary>
        ///     Gets or sets the error string which provided more details about
        ///     the exception
        /// </summary>
        /// 
        /// <value>
        ///     A string that provide more details about the exception
        /// </value>
        public String ErrorString
        {
            set
            {
                // Free text for display or logging; it may be null.
                _errorString = value;
            }
            get
            {
                return _errorString;
            }
        }

        /// <summary>
        ///     Gets or sets the record that was bring processed during the error
        /// </summary>
        /// 
        /// <value>
        ///     LDAP Record that was brought back from the LDAP Server
        /// </value>
        public RecordToTransfer ErrorRecord
        {
            set
            {
                // Null when the error happened outside the processing of a particular record.
                _errorRecord = value;
            }
            get
            {
                return _errorRecord;
            }
        }
    }
}
