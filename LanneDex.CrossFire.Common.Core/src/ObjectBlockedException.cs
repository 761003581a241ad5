/*
 * Specializes CrossFireException for an object that is in use, and reports its fault as an
 * ObjectBlockedFault built from the base class's fault.
 */
using System;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Core
{
    [Serializable]
	[DataContract(Namespace="LanneDex.CrossFire.Common.Core")]
	public class ObjectBlockedException : CrossFireException
    {
        public ObjectBlockedException()
        {
            // Presets a resource reference so the base Fault takes the resource branch rather than
            // the plain-message one.
            ResourceTypeFullName = "LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException";
            ResourceId = "OBJECT_IN_USE";
        }

        public ObjectBlockedException(string msg)
            : base(msg)
        {
        }

        public ObjectBlockedException(string resourceLocation, string resourceId)
            : base(resourceLocation, resourceId)
        {
        }

        public ObjectBlockedException(string resourceLocation, string resourceId, object[] stringFormatInsertions)
            : base(resourceLocation, resourceId, stringFormatInsertions)
        {
        }

        public ObjectBlockedException(string resourceLocation, string resourceId, string[] resourceFullNamesForArgs, object[] stringFormatInsertions)
            : base(resourceLocation, resourceId, resourceFullNamesForArgs, stringFormatInsertions)
        {
        }

        public override CrossFireServiceFault Fault
        {
            get
            {
                // Created anew on each read from base.Fault, which in turn uses the explicit
                // fault, the resource fields or the plain message.
                return new ObjectBlockedFault(base.Fault);
            }
        }
    }
}
