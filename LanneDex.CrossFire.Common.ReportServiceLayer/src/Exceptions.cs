namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    using System;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ReportServiceLayer.Properties;
    using System.Runtime.Serialization;

    /// <summary>
    /// Report Service Exception class. It is generic exception that result from Report Service.
    /// </summary>
    [Serializable]
    public class ReportServiceException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportServiceException"/> class.
        /// </summary>
        /// <param name="message">The message describing exception.</param>
        public ReportServiceException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportServiceException"/> class.
        /// </summary>
        /// <param name="message">The message describing exception.</param>
        /// <param name="except">The exception.</param>
        public ReportServiceException(string message, Exception except) : base(message, except)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportServiceException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected ReportServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

    }

    /// <summary>
    /// Report Configuration Exception class. It is raised for faults in how a report is configured,
    /// as opposed to other Report Service failures. Because it derives from ReportServiceException,
    /// handlers that catch ReportServiceException also catch it, so a more specific handler must
    /// come first. It adds no state, so the type alone carries the distinction. The protected
    /// serialization constructor must stay with the Serializable attribute, or deserializing the
    /// exception fails.
    /// </summary>
    [Serializable]
    public class ReportConfigurationException : ReportServiceException
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportConfigurationException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public ReportConfigurationException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportConfigurationException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="except">The exception.</param>
        public ReportConfigurationException(string message, Exception except) : base(message, except)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportConfigurationException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected ReportConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
