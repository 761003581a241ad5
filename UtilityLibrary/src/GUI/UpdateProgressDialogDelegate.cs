/*
 * Callback shape for progress maximum, progress made and success count; TaskProgressContext uses
 * it to re-run UpdateProgress on the UI thread.
 */
namespace UtilityLibrary.GUI
{
    public delegate void UpdateProgressDialogDelegate(int progressMax, int progressMade, int numberOfSuccesses);
}
