namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// What an EventAssessExecutorArgs broadcast asks or tells the application layouts: open the assessment, the
    /// event was assessed, acknowledge or clear it, or it was acknowledged or cleared.
    /// </summary>
    public enum EventAssessAction
    {
        EventAssessExecute,
        EventAssessed,
        AckEvent,
        ClearEvent,
        EventAcknowledged,
        EventCleared,
    }
}
