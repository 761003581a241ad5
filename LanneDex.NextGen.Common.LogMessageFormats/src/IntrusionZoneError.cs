/*
 * Declares the intrusion zone error journal log type and ties it to IntrusionZoneErrorFormat and
 * to the assembly's Properties.Resources set. Its name comes from its runtime type, here
 * "IntrusionZoneError".
 */
using System;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public class IntrusionZoneError : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get { return typeof(IntrusionZoneErrorFormat); }
        }

        public override string Name
        {
            get
            {
                return GetType().Name;
            }
        }

        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }
}
