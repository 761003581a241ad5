/*
 * Callback reporting a change from an old to a new state name and whether a timeout caused it.
 */
namespace UtilityLibrary
{
    public delegate void OnStateTransitionCompleted(bool ifDueToTimeout, string oldState, string newState);
}
