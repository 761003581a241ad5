/*
 * Same progress callback shape as the GUI one: maximum, progress made and number of successes.
 */
namespace UtilityLibrary.Patterns
{
    public delegate void UpdateProgressDialogDelegate(int progressMax, int progressMade, int numberOfSuccesses);
}
