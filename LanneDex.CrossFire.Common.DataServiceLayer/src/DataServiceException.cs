/*
 * Carries a data service failure as a resource id with format arguments, plus a reason code and a
 * bag of extra error details keyed by code. The message-based constructors all chain into the
 * five-argument one, which records the resource type, the id, the arguments and the argument
 * resource types by full name. The fault and serialization constructors pass straight to the base
 * and set none of these here. The reason code and the extended details are data contract members,
 * so they travel with the exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Exception of the data service layer. The message is a resource id, looked up in the resources of
    /// resourceNameSpace (by default this assembly's, through this type), formatted with the given arguments.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class DataServiceException : CrossFireException, ICrossFireException
    {
        [DataMember]
        private DataServiceLayerExceptionCode _reasonCode;

        /// <summary>
        /// This can be null after data contract deserialization, which does not run field
        /// initializers, so both accessors below check for null first.
        /// </summary>
        [DataMember]
        private Dictionary<DataServiceExceptionExtensionCodes, object> _extendedErrorInfo = new Dictionary<DataServiceExceptionExtensionCodes, object>();

        public DataServiceException()
        {
        }

        public DataServiceException(string message)
            : this(message, typeof(DataServiceException), null, null, null)
        {
        }

        /// <summary>
        /// A lone Type argument binds to the (string, Type) overload instead, so a Type meant as a
        /// format argument has to be passed inside an object array.
        /// </summary>
        public DataServiceException(string message, params object[] args)
            : this(message, typeof(DataServiceException), null, null, args)
        {
        }

        public DataServiceException(string message, Type resourceNameSpace)
            : this(message, resourceNameSpace, null, null, null)
        {
        }

        public DataServiceException(string message, Type resourceNameSpace, params object[] args)
            : this(message, resourceNameSpace, null, null, args)
        {
        }

        public DataServiceException(string message, Exception innerException)
            : this(message, typeof(DataServiceException), innerException, null, null)
        {
        }

        public DataServiceException(string message, Exception innerException, params object[] args)
            : this(message, typeof(DataServiceException), innerException, null, args)
        {
        }

        public DataServiceException(string message, Type resourceNameSpace, Exception innerException, params object[] args)
            : this(message, resourceNameSpace, innerException, null, args)
        {
        }

        public DataServiceException(string message, Type resourceNameSpace, Exception innerException, Type[] resourceNamespacesForArgs, object[] args)
            : base(message, innerException)
        {
            // A null resourceNameSpace falls back to this type, giving
            // "LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException".
            ResourceTypeFullName = (resourceNameSpace ?? typeof(DataServiceException)).FullName;
            ResourceId = message;
            StringFormatInsertions = args;
            if (resourceNamespacesForArgs != null)
            {
                // Null slots stay null so positions keep matching args: [typeof(X), null] becomes
                // ["Ns.X", null]. When no array is given, this is not set.
                ResourceFullNameForArgs = Array.ConvertAll(resourceNamespacesForArgs, t => t == null ? null : t.FullName);
            }
        }

        public DataServiceException(CrossFireServiceFault fault)
            : base(fault)
        {
        }

        protected DataServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>Why the operation failed.</summary>
        public DataServiceLayerExceptionCode ReasonCode
        {
            get { return _reasonCode; }
            set { _reasonCode = value; }
        }

        /// <summary>The server's name for ResourceFullNameForArgs: the resource type of each argument, or null.</summary>
        public string[] ResourceNamesForArguments
        {
            get { return ResourceFullNameForArgs; }
            set { ResourceFullNameForArgs = value; }
        }

        /// <summary>Stores one item of additional error information under its code.</summary>
        public void SetExtendedErrorInfo(DataServiceExceptionExtensionCodes code, object value)
        {
            if (_extendedErrorInfo == null)
            {
                _extendedErrorInfo = new Dictionary<DataServiceExceptionExtensionCodes, object>();
            }
            // The indexer replaces an earlier value under the same code, where Add would throw.
            _extendedErrorInfo[code] = value;
        }

        /// <summary>Returns the additional error information stored under the code, or null.</summary>
        public object GetExtendedErrorInfo(DataServiceExceptionExtensionCodes code)
        {
            object value = null;
            if (_extendedErrorInfo != null)
            {
                // On a miss, TryGetValue leaves value at null, so an unknown code returns null.
                _extendedErrorInfo.TryGetValue(code, out value);
            }
            return value;
        }
    }
}
