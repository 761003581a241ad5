namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// What PerformCustomDelete returns: a negative count makes the persistence layer delete the
    /// row the standard way; zero or more is the number of rows the object deleted itself.
    /// </summary>
    public static class StandardDelete
    {
        public const int Yes = -1;
        public const int No = 0;
    }
}
