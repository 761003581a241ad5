using System.Globalization;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// "text {0}".FormatString(args): composite formatting in the current culture, as the trace messages use it.
    /// </summary>
    internal static class StringFormatExtensions
    {
        internal static string FormatString(this string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }
    }
}
