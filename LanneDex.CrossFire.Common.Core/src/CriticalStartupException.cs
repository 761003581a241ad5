/*
 * Exception type for startup failures that adds no state beyond Exception. The protected
 * constructor lets the serialization infrastructure rebuild an instance from SerializationInfo.
 */
using System;
using System.Runtime.Serialization;



namespace LanneDex.CrossFire.Common.Core
{
    [Serializable]
    [DataContract(Namespace="LanneDex.CrossFire.Common.Core")]
    public class CriticalStartupException : Exception
    {
        public CriticalStartupException()
    	{
    	}



    	public CriticalStartupException(string message)
			: base(message)
		{
		}



    	public CriticalStartupException(string message, Exception inner)
			: base(message, inner)
		{
		}



        protected CriticalStartupException(SerializationInfo sI, StreamingContext sC)
			: base(sI, sC)
		{
		}
    }
}
