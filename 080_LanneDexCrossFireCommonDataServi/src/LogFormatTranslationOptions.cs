namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// The explicit values identify each translation option, so keep them stable when adding new
    /// ones.
    /// </summary>
    public enum LogFormatTranslationOptions
    {
        None = 0,
        Resource = 1,
        uResource = 2,
        lResource = 3,
        auResource = 4,
        Date = 5,
        Time = 6,
        Datetime = 7,
        fDate = 8,
        fTime = 9,
        fDatetime = 10,
        utcDatetime = 11,
        TimeSpan = 12,
        Enum = 13,
        Type = 14,
        Name = 15,
        Append = 16,
        ShortEnum = 17
    }
}
