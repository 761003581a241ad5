using System;
using System.Globalization;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    public interface IConnectionDetails
    {
        string ApplicationName { get; set; }
        CultureInfo Culture { get; set; }
        string Description { get; set; }
        string Domain { get; set; }
        string FullUserName { get; set; }
        Guid Guid { get; set; }
        string MobileMachineName { get; set; }
        string Password { get; set; }
        TimeZoneInfo Timezone { get; set; }
        string UserName { get; set; }

        string GetConnectionKey();
        bool Validate();

        /// <summary>
        /// Get-only here, unlike the settable connection fields above. Implementers decide how it
        /// is determined.
        /// </summary>
        bool UseWindowsAuthentication { get; }
        bool IsCustomAuthentication { get; }
    }
}
