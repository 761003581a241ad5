using System;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Tells how the actions an object owns treat its cause list.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class OwnerActionBehaviorAttribute : Attribute
    {
        public enum CauseListBehavior
        {
            /// <summary>
            /// The owner keeps one cause list per cause.
            /// </summary>
            MultipleCauseList
        }

        public OwnerActionBehaviorAttribute(CauseListBehavior behavior)
        {
            Behavior = behavior;
        }

        public CauseListBehavior Behavior { get; private set; }
    }
}
