namespace LanneDex.NextGen.Client.ClientComponents.ExplorerBar
{
    /// <summary>
    /// The columns of the explorer bar's external applications table and grid: name, full path, arguments.
    /// </summary>
    public enum ThirdPartyApplicationConfiguration
    {
        ApplicationName = 0,
        ApplicationPath = 1,
        Arguments = 2
    }

    /// <summary>
    /// The columns of an explorer bar category (after Enabled): the item's name, which is translated for
    /// display, and the full name of the object type it opens.
    /// </summary>
    public enum TranslateKeys
    {
        TranslateName = 1,
        TranslateDataType = 2
    }
}
