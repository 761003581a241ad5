/*
 * Declares journal log types that each link a log category to one format base. Each type overrides
 * FormatBaseType with a single format class, reports its runtime class name as Name, and builds
 * its resource name from its assembly's name. JournalSystemActivity points at
 * SystemActivityFormat, the base from which the email, audit-trigger, journal-trigger and
 * migration formats derive.
 */
using System;
using LanneDex.CrossFire.Common.Shared;
using System.Reflection;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ApplicationServerActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get { return typeof(ApplicationServerActivityFormat); }
        }

        public override string Name
        {
            get { return GetType().Name; }
        }

        public override string ResourceName
        {
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }

    public class LogAuditTriggerActivity : JournalLogTypeBase
    {
        /// <summary>
        /// This type ends its resource name in ".Resources", while ApplicationServerActivity,
        /// LogJournalTriggerActivity and JournalSystemActivity use ".Properties.Resources", so they
        /// yield different base names for the same assembly.
        /// </summary>
        public override Type FormatBaseType { get { return typeof(LogAuditTriggerFormat); } }

        public override string Name { get { return GetType().Name; } }

        public override string ResourceName { get { return GetType().Assembly.GetName().Name + ".Resources"; } }
    }
    /// <summary>
    /// LogJournalTriggerActivity
    /// </summary>
    public class LogJournalTriggerActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType { get { return typeof(LogJournalTriggerFormat); } }

        public override string Name { get { return GetType().Name; } }

        public override string ResourceName { get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; } }
    }
    /// <summary>
    /// Internal, so it can be referenced only from within this assembly.
    /// </summary>
    internal class JournalSystemActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get { return typeof(SystemActivityFormat); }
        }

        public override string Name
        {
            get { return GetType().Name; }
        }

        public override string ResourceName
        {
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }
}
