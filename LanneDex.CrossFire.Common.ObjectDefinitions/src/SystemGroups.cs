namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// System groups the client names in code. No file gives the controller template group's ID;
    /// its only caller (107's PIN enable and disable commands) hides its entry for every other
    /// group key too, so the value decides nothing there.
    /// </summary>
    public enum SystemGroups
    {
        ControllerTemplate
    }
}
