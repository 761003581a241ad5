/*
 * Signature of the completion callback that TaskProgress raises with the finished task's progress
 * context.
 */
using UtilityLibrary.GUI;

namespace UtilityLibrary.Patterns
{
    public delegate void OnResultsCompleteDelegate(TaskProgressContext context);
}
