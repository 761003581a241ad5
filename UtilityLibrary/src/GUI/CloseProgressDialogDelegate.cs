/*
 * Parameterless callback that TaskProgressContext re-invokes on the UI dispatcher to close its
 * progress window.
 */
namespace UtilityLibrary.GUI
{
    public delegate void CloseProgressDialogDelegate();
}
