namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Which executor runs CopyPasteCommon: paste from a file, copy and paste, or duplicate.
    /// </summary>
    public enum CalledFrom
    {
        Paste,
        CopyAndPaste,
        Duplicate,
    }
}
