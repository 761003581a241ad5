namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Names of validation messages: each is the resource id of the message's text in the
    /// resources of the type that raises it.
    /// </summary>
    public static class ValidationMessages
    {
        public const string ISCTrackLinkModeActionsNotAllowed = "ISCTrackLinkModeActionsNotAllowed";
    }
}
