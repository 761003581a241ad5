using System.IO;

namespace UtilityLibrary
{
    /// <summary>
    /// Writes messages to a single log file.
    /// </summary>
    public class LogInformation
    {
        #region Private Properties
        /// <summary>
        /// Gets or sets the log fiile name.
        /// </summary>
        private string LogFileName { get; set; }

        /// <summary>
        /// Gets or sets the StreamWriter used to write messages to the log file.
        /// </summary>
        private StreamWriter Writer { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds the LogInformation.
        /// </summary>
        public LogInformation(string logFileName)
        {
            this.LogFileName = logFileName;
        }

        /// <summary>
        /// Creates the StreamWriter if it doesn't already exist.
        /// </summary>
        public void CreateWriter()
        {
            // The writer is created lazily on the first write, so registering a log opens no file.
            if (this.Writer != null)
            {
                return;
            }

            FileInfo fi = new FileInfo(this.LogFileName);
            if (!Directory.Exists(fi.Directory.FullName))
            {
                Directory.CreateDirectory(fi.Directory.FullName);
            }

            // Append creates the file if needed and adds to the end, so existing log content is
            // never truncated.
            FileStream fileStream = new FileStream(this.LogFileName, FileMode.Append);
            this.Writer = new StreamWriter(fileStream);
        }

        /// <summary>
        /// Writes just an event message to the LogFile.
        /// </summary>
        public void WriteLine(string message)
        {
            if (this.Writer == null)
            {
                this.CreateWriter();
            }

            this.Writer.WriteLine(message);
            // Flushing after each line keeps the log complete if the process ends without calling
            // Close.
            this.Writer.Flush();
        }

        /// <summary>
        /// Closes the StreamWriter.
        /// </summary>
        public void Close()
        {
            if (this.Writer == null)
            {
                return;
            }

            this.Writer.Dispose();
            // Clearing Writer lets a later WriteLine open the file again.
            this.Writer = null;
        }
        #endregion
    }
}
