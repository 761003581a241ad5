namespace LanneDex.NextGen.Common.LogMessageFormats
{
    using System;

    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Journal log type for double swipe messages; formats derive from DoubleSwipeFormat.
    /// </summary>
    public class DoubleSwipe : JournalLogTypeBase
    {
        // BaseType that all messages belonging to this category must derive from.
        public override Type FormatBaseType
        {
            get
            {
                return typeof(DoubleSwipeFormat);
            }
        }

        // Name that succinctly describes this JournalLogType
        public override string Name
        {
            get
            {
                return this.GetType().Name;
            }
        }

        public override string ResourceName
        {
            get
            {
                return this.GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }
}
