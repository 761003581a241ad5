/*
 * Stores a user-scoped report export choice in the .NET application settings store and shows
 * report errors: ShowError prefers a service fault's message over the exception's own, writes
 * message and stack trace to trace output when error tracing is on, then shows a modal error box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Configuration;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// Allows users to store their report settings.
    /// </summary>
    public class UserReportSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Device name to use for Image export.
        /// </summary>
        [UserScopedSetting()]
        public string ReportExportSetting
        {
            get { return (string)this["ReportExportSetting"]; }
            set { this["ReportExportSetting"] = value; }
        }

        /// <summary>
        /// Its level comes from the "Report UI" switch in application configuration; when the
        /// switch is not configured, TraceError is false and nothing is traced.
        /// </summary>
        internal static TraceSwitch ReportUITrace = new TraceSwitch(
            "Report UI", "Report engine tracing on the Clients");

        public static void ShowError(string messageFormat, Exception except)
        {
            DataServiceException serverExcept = except as DataServiceException;
            CrossFireServiceFault fault = serverExcept != null ? serverExcept.Fault : null;

            // The chosen message fills the format's {0} placeholder.
            string errorMessage = string.Format(messageFormat, fault != null ? fault.Message : except.Message);

            if (ReportUITrace.TraceError)
            {
                Trace.WriteLine(errorMessage);
                Trace.WriteLine(except.StackTrace);
            }

            MessageBox.Show(errorMessage,
                LanneDex.CrossFire.Client.ClientComponents.Reports.Properties.Resources.ReportErrTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
