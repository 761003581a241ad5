using System;
using System.Collections.Generic;
using System.IO;

namespace UtilityLibrary
{
    /// <summary>
    /// Allows logging to an application log file in addition to the EventLog and console output.
    /// </summary>
    public class LoggingService : ILoggingService
    {
        private static Object synchronizer = new Object();

        /// <summary>
        /// Gets or sets the singleton reference of the LoggingService.
        /// </summary>
        private static LoggingService Logger { get; set; }

        /// <summary>
        /// Gets or sets the application log file name where it will be located.
        /// </summary>
        public string DefaultLoggingServiceLogFileName { get; set; }

        /// <summary>
        /// Gets or sets the log files being written to, keyed by their file name.
        /// </summary>
        public IDictionary<string, LogInformation> Logs { get; set; }

        /// <summary>
        ///  Builds the LoggingService using the passed AppSettingsService.
        /// </summary>
        public LoggingService(IAppSettingsService appSettingsService)
        {
            if (appSettingsService == null)
            {
                throw new ArgumentNullException("The AppSettingsService cannot be null.");
            }

            // The dictionary indexer throws KeyNotFoundException when the key is absent, before
            // the empty check below is reached.
            this.DefaultLoggingServiceLogFileName = appSettingsService.AppSettings["LoggingServiceLogFileName"];
            if (String.IsNullOrEmpty(this.DefaultLoggingServiceLogFileName))
            {
                throw new ArgumentNullException("The LoggingServiceLogFileName key must be defined as an AppSetting.");
            }

            // The setting is a file path, so Directory.Exists is normally false and the parent
            // directory is the one created.
            bool exists = Directory.Exists(this.DefaultLoggingServiceLogFileName);
            if (!exists)
            {
                DirectoryInfo di = new DirectoryInfo(this.DefaultLoggingServiceLogFileName);
                bool existsParent = Directory.Exists(di.Parent.FullName);
                if (!existsParent)
                {
                    // Creating the parent here means a bad path fails during construction rather
                    // than on the first WriteLine.
                    Directory.CreateDirectory(di.Parent.FullName);
                }
            }

            this.AddLog(this.DefaultLoggingServiceLogFileName);
        }
        /// <summary>
        /// Records a message into the application log file.
        /// </summary>
        public bool WriteLine(string message)
        {
            // The lock is static, so every LoggingService instance shares it and writes from
            // different threads never interleave.
            lock (synchronizer)
            {
                if ((this.Logs == null) || (this.Logs.Count == 0))
                {
                    // Returns false when no log is registered, including after Cleanup, so callers
                    // can tell the message went nowhere.
                    return false;
                }

                foreach (string logFileName in this.Logs.Keys)
                {
                    LogInformation logInformation = this.Logs[logFileName];
                    if (logInformation != null)
                    {
                        logInformation.WriteLine(message);
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Closes all the open streamwriters for each LogInformation instance.
        /// </summary>
        public void Cleanup()
        {
            lock (synchronizer)
            {
                if ((this.Logs == null) || (this.Logs.Count == 0))
                {
                    return;
                }

                foreach (string logFileName in this.Logs.Keys)
                {
                    LogInformation logInformation = this.Logs[logFileName];
                    if (logInformation != null)
                    {
                        logInformation.Close();
                    }
                }
                // After this call Logs is null, and the next AddLog creates a new dictionary.
                this.Logs.Clear();

                Logger = null;
                this.Logs = null;
            }
        }

        /// <summary>
        /// Add a LogInformation entry to the list of files to log to.
        /// </summary>
        /// <param name="logFileName">Full directory path and filename of the log to be created.</param>
        public void AddLog(string logFileName)
        {
            lock (synchronizer)
            {
                if (this.Logs == null)
                {
                    this.Logs = new Dictionary<string, LogInformation>();
                }

                if (!this.Logs.ContainsKey(logFileName))
                {
                    this.Logs.Add(logFileName, new LogInformation(logFileName));
                }
            }
        }

        public void RemoveLog(string logFileName)
        {
            // This check runs outside the lock, so it can race with Cleanup setting Logs to null.
            if ((this.Logs == null) || (this.Logs.Count == 0))
            {
                return;
            }

            lock (synchronizer)
            {
                if (this.Logs.ContainsKey(logFileName))
                {
                    LogInformation logInformation = this.Logs[logFileName];
                    if (logInformation != null)
                    {
                        logInformation.Close();
                        // An entry whose value is null is left in the dictionary, because only
                        // non-null entries are removed.
                        this.Logs.Remove(logFileName);
                    }
                }
            }
        }
    }
}
