/*
 * Carries an error in one of three forms: a localizable resource reference (type name, resource
 * id, format arguments and per-argument resource names), a plain message, or a ready
 * CrossFireServiceFault. Whichever form it holds is turned into a fault by the Fault property,
 * which decides which form wins. Message and ToString both report that fault's message, so callers
 * see the same text whether they log the exception or send its fault. Only the four resource
 * fields are data members, so the fault and the logging flag are not carried by data contract
 * serialization.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;



namespace LanneDex.CrossFire.Common.Core
{
    [Serializable]
    [DataContract(Namespace="LanneDex.CrossFire.Common.Core")]
    public class CrossFireException : ApplicationException, ICrossFireException
    {
        [DataMember]
        private string _resourceTypeFullName;

        [DataMember]
        private string _resourceId;

        [DataMember]
        private object[] _stringFormatInsertions;

        [DataMember]
        private string[] _resourceFullNameForArgs;

        private CrossFireServiceFault _fault;

        private bool _logException;



        public CrossFireException( string resourceLocation, string resourceId )
        {
            // A null location is stored as empty so that Fault takes the plain-message branch.
            // These constructors pass no message to the base, so that branch reports the default
            // exception text.
            if (null == resourceLocation)
            {
                _resourceTypeFullName = String.Empty;
            }
            else
            {
                _resourceTypeFullName = resourceLocation;
            }
            _resourceId = resourceId;
        }

        public CrossFireException( string resourceLocation,
                                      string resourceId,
                                      object[] stringFormatInsertions )
            : this(resourceLocation, resourceId)
        {
            _stringFormatInsertions = stringFormatInsertions;
        }

        public CrossFireException(string resourceLocation,
                                      string resourceId,
                                      string[] resourceFullNamesForArgs,
                                      object[] stringFormatInsertions)
            : this(resourceLocation, resourceId)
        {
            _stringFormatInsertions = stringFormatInsertions;
            _resourceFullNameForArgs = resourceFullNamesForArgs;
        }



        public string ResourceTypeFullName
        {
            get
            {
                return _resourceTypeFullName;
            }
            set
            {
                _resourceTypeFullName = value;
            }
        }



        public string ResourceId
        {
            get
            {
                return _resourceId;
            }
            set
            {
                _resourceId = value;
            }
        }



        public override string ToString()
        {
            return Message;
        }

        public override string Message
		{
			get
			{
                // Fault is virtual, so a derived class's fault message is used here too.
                if (Fault != null)
                {
                    return Fault.Message;
                }
                else
                {
                    return base.Message;
                }
			}
		}

        public object[] StringFormatInsertions
        {
            get 
            { 
                return _stringFormatInsertions; 
            }
            set 
            { 
                _stringFormatInsertions = value; 
            }
        }

        public string[] ResourceFullNameForArgs
        {
            get 
            { 
                return _resourceFullNameForArgs; 
            }
            set 
            { 
                _resourceFullNameForArgs = value; 
            }
        }

        public CrossFireException()
    	{
    	}



    	public CrossFireException(string message)
			: base(message)
		{
		}



    	public CrossFireException(string message, Exception inner)
			: base(message, inner)
		{
		}



        /// <summary>
        /// aE must be non-null, since its Message is read before the base constructor runs; aE also
        /// becomes the inner exception.
        /// </summary>
        public CrossFireException(Exception aE)
            : base(aE.Message, aE)
        {
        }



		protected CrossFireException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

        /// <summary>
        /// A fault given here is returned unchanged by Fault and takes precedence over any resource
        /// fields set later.
        /// </summary>
        public CrossFireException(CrossFireServiceFault fault)
        {
            _fault = fault;
        }

        public bool WriteExceptionToEventLog
        {
            get
            {
                return _logException;
            }
            set
            {
                _logException = value;
            }
        }

        public virtual CrossFireServiceFault Fault
        {
            get
            {
                // Without an explicit fault, a new one is built on every read and is not cached.
                // Example: new CrossFireException(null, "X") stores an empty type name, so the
                // fault comes from this exception's runtime type and base message, while new
                // CrossFireException("Res.Type", "X") gives a resource-based fault.
                if (_fault == null)
                {
                    if (String.IsNullOrEmpty(_resourceTypeFullName) == true)
                    {
                        return new CrossFireServiceFault(this.GetType(), base.Message);
                    }
                    else
                    {
                        return new CrossFireServiceFault(_resourceTypeFullName, _resourceId, _resourceFullNameForArgs, _stringFormatInsertions);
                    }
                }
                else
                {
                    return _fault;
                }
            }

        }
    }
}
