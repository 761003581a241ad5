using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// The encapsulation of the result of a request.
    /// 
    /// This object will always be returned as a result of
    /// a request regardless of whether the outcome was
    /// successful.
    /// 
    /// This simplifies the request code of services and clients
    /// as there is a single return shape
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class ServerResult
    {
        #region Fields
        /// <summary>
        /// Not a DataMember, so the exception never crosses the wire; callers on the far side see
        /// only the fault.
        /// </summary>
        Exception _exception;

        [DataMember]
        object _operationResult;
        [DataMember]
        CrossFireServiceFault _fault;
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerResult"/> class.
        /// </summary>
        public ServerResult()
        {
            _exception = null;
            _operationResult = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerResult"/> class.
        /// </summary>
        public ServerResult(object operationResult)
        {
            _exception = null;
            _operationResult = operationResult;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerResult"/> class.
        /// </summary>
        public ServerResult(Exception exception)
        {
            // Throws when exception is null, because Message is read unguarded.
            _exception = exception;

            ICrossFireException crossFireException = exception as ICrossFireException;
            if (crossFireException != null)
            {
                // A platform exception supplies its own fault; any other exception is reduced to
                // its message with an empty code.
                _fault = crossFireException.Fault;
            }
            else
            {
                _fault = new CrossFireServiceFault(string.Empty, exception.Message);
            }

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerResult"/> class.
        /// </summary>
        public ServerResult(CrossFireServiceFault fault)
        {
            // Leaves the exception null, so only the fault describes the failure.
            _fault = fault;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerResult"/> class.
        /// </summary>
        public ServerResult(Exception exception, CrossFireServiceFault customFault)
        {
            // Without a custom fault, the Exception setter derives one from the message; a null
            // exception then leaves the fault unset.
            if (customFault == null)
            {
                this.Exception = exception;
            }
            else
            {
                _exception = exception;
                _fault = customFault;
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the exception.
        /// </summary>
        /// <value>The exception.</value>
        public Exception Exception
        {
            get { return _exception; }
            // Setting a non-null exception always replaces any existing fault; setting null keeps
            // the old fault.
            set
            {
                _exception = value;
                if (_exception != null)
                {
                    _fault = new CrossFireServiceFault(string.Empty, _exception.Message);
                }
            }
        }

        /// <summary>
        /// Gets the operation result.
        /// </summary>
        /// <value>The operation result.</value>
        public object OperationResult
        {
            get { return _operationResult; }
        }

        /// <summary>
        /// Gets or sets the exception fault
        /// </summary>
        public CrossFireServiceFault Fault
        {
            get { return _fault; }
            set { _fault = value; }
        }
        #endregion
    }
}
