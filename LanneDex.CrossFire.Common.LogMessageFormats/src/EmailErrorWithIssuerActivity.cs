/*
 * Registers the journal log type for the email-error-with-issuer message by pointing
 * FormatBaseType at EmailErrorWithIssuerFormat, and names itself after its runtime class.
 */
using System;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Reflection;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class EmailErrorWithIssuerActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get
            {
                return typeof(EmailErrorWithIssuerFormat);
            }
        }

        public override string Name
        {
            get
            {
                // GetType() reads the runtime type, so a subclass reports its own class name
                // rather than this one's.
                return GetType().Name;
            }
        }

        public override string ResourceName
        {
            get { return GetType().Assembly.GetName().Name + ".Resources"; }
        }
    }
}
