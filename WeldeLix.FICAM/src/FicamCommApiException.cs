using System;

namespace WeldeLix.FICAM
{
    /// <summary>
    /// Base class of FICAM-based Exceptions.
    /// </summary>
    [Serializable]
    public class FicamCommApiException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FicamCommApiException"/> class.
        /// </summary>
        public FicamCommApiException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FicamCommApiException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public FicamCommApiException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FicamCommApiException"/> class with a specified error message 
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException 
        ///   parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public FicamCommApiException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FicamCommApiException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the 
        ///   serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains 
        ///   contextual information about the source or destination.</param>
        protected FicamCommApiException(
           System.Runtime.Serialization.SerializationInfo info,
           System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
