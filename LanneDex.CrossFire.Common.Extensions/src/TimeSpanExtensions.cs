using System;

namespace LanneDex.CrossFire.Common.Extensions
{
    public static class TimeSpanExtensions
    {
        /// <summary>A duration as days, hours, minutes and seconds, for example "2d 03:15:07".</summary>
        public static string ToReadableString(this TimeSpan span)
        {
            return string.Format("{0}d {1:00}:{2:00}:{3:00}", span.Days, span.Hours, span.Minutes, span.Seconds);
        }
    }
}
