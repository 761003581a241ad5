/*
 * Declares the intrusion zone activity journal log type and ties it to IntrusionZoneFormat and to
 * the assembly's Properties.Resources set. Its name comes from its runtime type, here
 * "IntrusionZoneActivity".
 */
using System;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public class IntrusionZoneActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get { return typeof(IntrusionZoneFormat); }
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
