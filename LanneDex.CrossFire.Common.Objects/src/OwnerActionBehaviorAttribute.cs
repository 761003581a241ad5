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
            MultipleCauseList,

            // the behaviors 113's controllers give
            /// <summary>The owner's actions leave the cause list as it is (BaseController).</summary>
            None,
            /// <summary>The owner's actions clear the cause list (ApcController).</summary>
            Clear,
            /// <summary>The owner's actions look at their own cause only (ISCController).</summary>
            IgnoreOtherCauses,
            /// <summary>The owner's actions take no cause list (iStarController).</summary>
            Disable
        }

        public OwnerActionBehaviorAttribute(CauseListBehavior behavior)
        {
            Behavior = behavior;
        }

        public CauseListBehavior Behavior { get; private set; }
    }
}
