/*
 * Abstract base for report exporters. Subclasses implement the two stream-to-stream ExportResult
 * overloads, and the base adds file-based overloads that open the target file and delegate to
 * them. The output path's extension is replaced by FileExtension, which defaults to the exporter's
 * name in lower case. The file-based overloads return false without exporting when the file exists
 * and overwrite is false.
 */
using System;
using System.IO;
using System.Globalization;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    [Serializable]
    public abstract class ReportExporter
    {
        private string _name;
        private object _properties;

        #region Abstract methods
        /// <summary>
        /// This method must be overloaded in inherited export classes.
        /// </summary>
        /// <remarks>
        /// This function shoul export the result specified as resultStream to export stream.
        /// Any opened streams must be closed when method completes
        /// </remarks>
        public abstract void ExportResult(Stream resultStream, Stream exportStream);

        public abstract void ExportResult(IReportDocument resultDocument, Stream exportStream);
        #endregion

        #region Virtual methods

        public virtual string Name
        {
            get { return _name; }
        }
        public virtual string FileExtension
        {
            // Example: an exporter named "PDF" writes ".pdf" files; a null Name throws here.
            get { return Name.ToLower(CultureInfo.InvariantCulture); }
        }

        public virtual Object Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Exports the resultStream to exportFile stream.
        /// </summary>
        public virtual bool ExportResult(Stream resultStream, string exportFile, bool overwrite)
        {
            bool res = false;
            // CreateOutputStream returns null instead of throwing when the file exists and
            // overwriting is off; using tolerates null, and the false result signals that nothing
            // was written.
            using (Stream exportStream = CreateOutputStream(exportFile, overwrite))
            {
                if (exportStream != null)
                {
                    ExportResult(resultStream, exportStream);
                    res = true;
                }
            }

            return res;
        }

        public virtual bool ExportResult(IReportDocument resultDocument, string exportFile, bool overwrite)
        {
            bool res = false;
            using (Stream exportStream = CreateOutputStream(exportFile, overwrite))
            {
                if (exportStream != null)
                {
                    ExportResult(resultDocument, exportStream);
                    res = true;
                    exportStream.Close();
                }
            }
            return res;
        }
        #endregion

        #region Protected methods
        private Stream CreateOutputStream(string exportFile, bool overwrite)
        {
            Stream res = null;

            // Example: "out/report.tmp" with FileExtension "pdf" becomes "out/report.pdf"; a path
            // without an extension gets one appended.
            exportFile = Path.ChangeExtension(exportFile, FileExtension);
            if (overwrite || !File.Exists(exportFile))
            {
                // FileMode.Create truncates an existing file, so the check above is what keeps an
                // existing export when overwrite is false.
                res = new FileStream(exportFile, FileMode.Create);
            }

            return res;
        }


        #endregion

        #region Construction and initialisation
        protected ReportExporter(string name, object properties)
        {
            _name = name;
            _properties = properties;
	}
	#endregion

    }
}
