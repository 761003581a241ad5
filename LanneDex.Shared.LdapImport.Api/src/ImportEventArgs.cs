using System;

namespace LanneDex.Shared.LdapImport.Api
{
    /// <summary>
    ///     this class is passed to the handlers associated with the Importer object
    ///     it contains LDAP LdifRecord that has been scanned from the 
    ///     LDAP Server and also contains information about the status of
    ///     the transfer
    /// </summary>
    public class ImportEventArgs : EventArgs
    {
        /// <summary>
        ///     LDAP LdifRecord that was scanned from the LDAP Server
        /// </summary>
        private RecordToTransfer _record;

        /// <summary>
        ///     Status of the transfer resulting from an import
        /// </summary>
        private ImportResult _importStatus;

        /// <summary>
        ///     Returns the LDAP LdifRecord which holds the LDAP data
        /// </summary>
        /// 
        /// <value>
        ///     LDAP LdifRecord that was scanned from the LDAP Server
        /// </value>
        public RecordToTransfer Record
        {
            set
            {
                // This may be null, for example when the event reports a status without a record.
                _record = value;
            }
            get
            {
                return _record;
            }
        }

        /// <summary>
        ///     Result that states if an error occurred on the transfer 
        ///     and if the error was on the LDAP server side or the PACS 
        ///     Server side or both
        /// </summary>
        public ImportResult ImportStatus
        {
            set
            {
                // Holds the import outcome delivered to the handler; this class does not validate
                // it.
                _importStatus = value;
            }
            get
            {
                return _importStatus;
            }
        }
    }
}
