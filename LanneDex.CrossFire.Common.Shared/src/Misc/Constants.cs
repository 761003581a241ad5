using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared.Misc
{
    /// <summary>
    /// System group keys the client names in code.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The Inputs system group, which the client treats as the InputsAll group: both share one
        /// GroupID, 1664 (the "Inputs system group" of 107's arm and disarm commands).
        /// </summary>
        public static readonly GroupKey InputAllRootGroup = new GroupKey(1664);

        /// <summary>
        /// The key of a Group object, with its group ID.
        /// </summary>
        public sealed class GroupKey : ObjectKey
        {
            public GroupKey(int groupID) : base("LanneDex.CrossFire.Common.Objects.Group", groupID)
            {
            }

            public int GroupID
            {
                get { return (int)Values[0]; }
            }
        }
    }
}
