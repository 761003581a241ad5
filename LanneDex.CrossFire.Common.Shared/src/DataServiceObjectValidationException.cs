namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Configuration;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Class of exceptions raised by Data Service Object Validation
    /// </summary>
    public class DataServiceObjectValidationException : DataServiceException, ICrossFireException
    {
        //Don't want to allow the default constructor to get used.
        private DataServiceObjectValidationException()
        {
        }

        /// <summary>
        /// Constructor for DataServiceObjectValidationException 
        /// </summary>
        /// <param name="message">Message of the exception</param>
        public DataServiceObjectValidationException(string message)
            : base(message)
        {
            //Validation Exception won't get logged unless the application config flag value is set to '1'
            var dsoValidationExceptionFlagValue = ConfigurationManager.AppSettings["LogDSOValidationException"];
            // Only the exact string "1" turns logging on; "true", " 1" or a missing key all leave
            // it off.
            if (dsoValidationExceptionFlagValue == null || dsoValidationExceptionFlagValue != "1")
            {
                // The base constructor has already run, so this overrides whatever default it set
                // for event-log writing.
                WriteExceptionToEventLog = false;
            }
        }

        /// <summary>
        /// Constructor for DataServiceObjectValidationException 
        /// </summary>
        /// <param name="message">Message of the exception</param>
        /// <param name="args">Any parameters required when looking up and formating the error message.</param>
        public DataServiceObjectValidationException(string message, object[] args)
            : base(message, args)
        {
            // Every other constructor uses this helper, so the config rule for logging lives in
            // one place apart from the copy in the single-argument constructor above.
            SetLoggingFlag();
        }

        /// <summary>
        /// Constructor for DataServiceObjectValidationException 
        /// </summary>
        /// <param name="message">Message of the exception</param>
        /// <param name="resourceNameSpace">The resource name space used when looking up the error message.</param>
        public DataServiceObjectValidationException(string message, Type resourceNameSpace)
            : base(message, resourceNameSpace)
        {
            SetLoggingFlag();
        }

        /// <summary>
        /// Constructor for DataServiceObjectValidationException 
        /// </summary>
        /// <param name="message">Message of the exception</param>
        /// <param name="resourceNameSpace">The resource name space used when looking up the error message.</param>
        /// <param name="args">Any parameters required when looking up and formating the error message.</param>
        public DataServiceObjectValidationException(string message, Type resourceNameSpace, object[] args)
            : base(message, resourceNameSpace, args)
        {
            SetLoggingFlag();
        }

        /// <summary>
        /// Constructor for DataServiceObjectValidationException 
        /// </summary>
        /// <param name="message">Message of the exception</param>
        /// <param name="innerException">Exception that caused this exception </param>
        public DataServiceObjectValidationException(string message, Exception innerException)
            : base(message, innerException)
        {
            SetLoggingFlag();
        }

        /// <summary>
        /// Constructor for DataServiceObjectValidationException 
        /// </summary>
        /// <param name="message">Message of the exception</param>
        /// <param name="innerException">Exception that caused this exception </param>
        /// <param name="args">Any parameters required when looking up and formating the error message.</param>
        public DataServiceObjectValidationException(string message, Exception innerException, object[] args)
            : base(message, innerException, args)
        {
            SetLoggingFlag();
        }

        /// <summary>
        /// Constructor for DataServiceObjectValidationException
        /// </summary>
        /// <param name="message">Message of the exception</param>
        /// <param name="resourceNameSpace">The resource name space used when looking up the error message.</param>
        /// <param name="innerException">Exception that caused this exception </param>
        /// <param name="args">Any parameters required when looking up and formating the error message.</param>
        public DataServiceObjectValidationException(string message, Type resourceNameSpace, Exception innerException, object[] args)
            : base(message, resourceNameSpace, innerException, args)
        {
            SetLoggingFlag();
        }

        /// <summary>
        /// Constructor for DataServiceObjectValidationException 
        /// </summary>
        /// <param name="message">Message of the exception</param>
        /// <param name="resourceNameSpace">The resource name space used when looking up the error message.</param>
        /// <param name="innerException">Exception that caused this exception </param>
        /// <param name="resourceNamespacesForArgs">The resource name spaces used when formatting the arguments</param>
        /// <param name="args">Any parameters required when looking up and formating the error message.</param>
        public DataServiceObjectValidationException(string message, Type resourceNameSpace, Exception innerException, Type[] resourceNamespacesForArgs, object[] args)
            : base(message, resourceNameSpace, innerException, resourceNamespacesForArgs, args)
        {
            SetLoggingFlag();
        }

        /// <summary>
        /// Sets the flag for writing validation errors to the event viewer depending on the 
        /// application configuration setting.
        /// </summary>
        private void SetLoggingFlag()
        {
            //Validation Exception won't get logged unless the application config flag value is set to '1'
            var dsoValidationExceptionFlagValue = ConfigurationManager.AppSettings["LogDSOValidationException"];
            // The appSettings value is read again on every construction, so a change to the config
            // flag affects each new exception without keeping any cached state.
            if (dsoValidationExceptionFlagValue == null || dsoValidationExceptionFlagValue != "1")
            {
                // The flag is only ever cleared here and never set to true, so when "1" is
                // configured, the base class's own setting decides.
                WriteExceptionToEventLog = false;
            }
        }
    }
}
