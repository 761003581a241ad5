namespace LanneDex.CrossFire.Common.Shared.Global
{
    /// <summary>
    /// The logging categories that record a card reject code (see
    /// CardRejectedFormat.JournalLogCardRejectCode). The values are bit flags, so one code can
    /// name several categories with a bitwise OR.
    /// </summary>
    public static class logMethod
    {
        public const int None = 0;
        public const int Access = 1;
        public const int Dual = 2;
        public const int Area = 4;
    }
}
