/*
 * Registers a journal log type whose message formats derive from LogMigrationFormat, and names it
 * after its runtime class.
 */
using System;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class LogMigrationActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get
            {
                return typeof(LogMigrationFormat);
            }
        }

        public override string Name
        {
            get { return GetType().Name; }
        }

        public override string ResourceName
        {
            // Built from the assembly's simple name, so an assembly named X yields
            // X.Properties.Resources.
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }
}
