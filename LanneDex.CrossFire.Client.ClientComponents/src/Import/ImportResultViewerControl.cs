/*
 * Shows an import result's error log in a read-only, unwrapped text box that serves as the view's
 * content. It gives the base view the result's properties to list through PropertyNames.
 * ShowContent clears the box, then, for a result that names an error log file, opens the log
 * through the result with a size limit and reads it whole into the box.
 */
using System.IO;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    /// <summary>
    /// The view of an import result: its file, status, times and record counts above its error
    /// log (the records rejected and why), read up to a megabyte.
    /// </summary>
    public class ImportResultViewerControl : ReadOnlyViewControl
    {
        /// <summary>
        /// 1024 * 1024 = 1,048,576, the limit passed when opening the log stream.
        /// </summary>
        private const long ErrorLogLimit = 1024 * 1024;
        private readonly TextBox _errorLog = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };

        public ImportResultViewerControl()
        {
            Content = _errorLog;
        }

        protected override string[] PropertyNames
        {
            get { return new[] { "ImportFileName", "Status", "CreatedAtTime", "EndAtTime", "NoOfRecordsImported", "NoOfRecordsUpdated", "NoOfRecordsDeleted", "NoOfRecordsRejected" }; }
        }

        protected override void ShowContent(IDataServiceObject dataObject)
        {
            IImportResult result = dataObject as IImportResult;
            // Cleared first, so the log of a previously shown object does not remain when this one
            // has none.
            _errorLog.Text = string.Empty;
            if (result == null || string.IsNullOrEmpty(result.ErrorLogFile))
            {
                return;
            }
            using (Stream log = result.GetErrorLogStreamReadOnly(ErrorLogLimit))
            {
                // A null stream leaves the box empty.
                if (log != null)
                {
                    using (StreamReader reader = new StreamReader(log))
                    {
                        // The reader and the stream are both disposed once the text is read.
                        _errorLog.Text = reader.ReadToEnd();
                    }
                }
            }
        }
    }
}
