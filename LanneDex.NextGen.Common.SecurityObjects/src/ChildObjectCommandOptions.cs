namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The commands a child collection's objects take from their parent, as flags its
    /// ChildCollection attribute combines (a personnel's elevators are downloaded with it).
    /// </summary>
    public static class ChildObjectCommandOptions
    {
        public const int Download = 1;

        public const int DownloadList = 2;
    }
}
