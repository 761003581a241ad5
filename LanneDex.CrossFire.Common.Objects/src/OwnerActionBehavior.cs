namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// How an owner's manual actions are offered (066's manual action editor keeps one bucket of
    /// types per value, from 0 through ManualActionInitialDispatch, and indexes them by an
    /// owner's <see cref="OwnerActionBehaviorAttribute.Behavior"/> as well).
    /// </summary>
    public enum OwnerActionBehavior
    {
        /// <summary>
        /// The owner supports the manual action itself (the default for a type without the attribute).
        /// </summary>
        OwnerManualAction = 0,

        /// <summary>
        /// The manual action's first dispatch; the last value, so the buckets also hold every
        /// cause-list behavior an owner's attribute gives (0 to 4).
        /// </summary>
        ManualActionInitialDispatch = 4,
    }
}
