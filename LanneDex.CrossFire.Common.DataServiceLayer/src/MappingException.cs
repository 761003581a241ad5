using System;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Raised when a type or property can not be mapped to its database table or column.
    /// </summary>
    [Serializable]
    public class MappingException : CrossFireException
    {
        public MappingException(string message)
            : base(message)
        {
        }

        public MappingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected MappingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
