namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Values the door objects share: the id that stands for "no linked object" (a link kept as
    /// a stored null reads back as this value, and setting it stores the null again).
    /// </summary>
    public static class SharedGlobals
    {
        public const int NullObjectKey = 0;
    }
}
