namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Journal formats of a system object's property change: with the object's name (1000100),
    /// or with its ObjectID when it has no name (1000101), as LicenseOption chooses them.
    /// </summary>
    public enum JournalXmlTagSystemMessage
    {
        PropertyChanged = 1000100,
        PropertyChangedWithObjectId = 1000101
    }
}
