namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The audit message types an object's audit information is asked for.
    /// </summary>
    public static class JournalMessageType
    {
        public const string ObjectChanged = "ObjectChanged";
    }
}
