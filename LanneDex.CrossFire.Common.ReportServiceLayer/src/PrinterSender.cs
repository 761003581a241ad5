/*
 * Implements a file sender that prints a finished report by asking the Windows shell to run the
 * file's PrintTo verb, targeting either a chosen printer or the system default. The nested
 * PrinterNameConverter fills the designer's drop-down with a "$" entry followed by the installed
 * printers, and "$" is the marker for using the default printer, which SendFile resolves at send
 * time through a new PrintDocument. SendFile reports its outcome only through Status: printed,
 * failed (then rethrows), or not supported for .mhtml files; a null file name leaves Status
 * unchanged.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing.Printing;
using LanneDex.CrossFire.Common.Shared;
using Properties_Resources = LanneDex.CrossFire.Common.ReportServiceLayer.Properties.Resources;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    [Serializable]
    [Localizable(true)]
    public class PrinterSender :IFileSender
    {
        private bool _isActivated;
        private string _status;

        /// <summary>
        /// Starts at the "$" marker, so a new sender prints to whichever printer is the system
        /// default when SendFile runs.
        /// </summary>
        private string _printerName = DefaultPrinter;

        #region Default Values

        private const string DefaultPrinter = "$";
        /// <summary>
        /// Milliseconds passed to WaitForExit: 300000 ms is five minutes.
        /// </summary>
        private const int DefaultTimeout = 300000; // Timeout = 5 minutes

        #endregion //Default Values
        
        [GlobalizedCategory(typeof(PrinterSender), "PrinterSender_Category")]
        [GlobalizedDisplayName(typeof(PrinterSender), "PrinterSender_IsActivated_Name")]
        [GlobalizedDescription(typeof(PrinterSender), "PrinterSender_IsActivated_Description")]
        [DefaultValue(false)]
        public bool IsActivated
        {
            get
            {
                return _isActivated;
            }
            set
            {
                _isActivated = value;
            }
        }

        [GlobalizedCategory(typeof(PrinterSender), "PrinterSender_Category")]
        [GlobalizedDisplayName(typeof(PrinterSender), "PrinterSender_Status_Name")]
        [GlobalizedDescription(typeof(PrinterSender), "PrinterSender_Status_Description")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [System.Xml.Serialization.XmlIgnore]
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        [GlobalizedCategory(typeof (PrinterSender), "PrinterSender_Category")]
        [GlobalizedDisplayName(typeof(PrinterSender), "PrinterSender_PrinterName_Name")]
        [GlobalizedDescription(typeof(PrinterSender), "PrinterSender_PrinterName_Description")]
        [TypeConverter(typeof(PrinterNameConverter))]
        [DefaultValue(DefaultPrinter)]
        public string PrinterName
        {
            get
            {
                return _printerName;
            }
            set
            {
                _printerName = value;
            }
        }

        #region IFileSender
        
        [Browsable(false)]
        public bool IsServiceAvailable
        {
            // Always reports available; problems surface only when SendFile runs.
            get { return true; }
        }

        [Browsable(false)]
        public object Properties
        {
            // Returns the sender itself, so the designer edits IsActivated, Status and PrinterName
            // directly on this object.
            get { return this; }
        }

        /// <summary>
        /// Send report to printer via Windows shell command
        /// </summary>
        /// <param name="fileName"></param>
        public void SendFile(string fileName)
        {
            // Find the position of the last dot, as file extension
            int pos = 0;
            // The loop leaves pos just after the last dot. Example: "report.v2.pdf" finds dots at
            // 6 and 9, ending with pos 10 and extension "pdf"; with no dot pos stays 0 and the
            // whole name is compared.
            int tmp = 0;
            bool isFinished = false;

            if (fileName != null)
            {
                while (!isFinished)
                {
                    tmp = fileName.IndexOf(".", pos);

                    if (tmp == -1)
                        isFinished = true;
                    else
                    {
                        pos = tmp + 1;
                        tmp = pos;
                    }
                }
            }

            // Now check(any dot exists in the file name) if the mhtml is it
            if (fileName != null)
                if (!fileName.Substring(pos).Trim().ToLower(System.Globalization.CultureInfo.InvariantCulture).Equals("mhtml"))
                {
                    //internet explorer security does not allows to print an mhtml file
                    try
                    {
                        // The shell launches the program registered for the file's type, so
                        // printing works only if that program supports the PrintTo verb.
                        var startInfo = new ProcessStartInfo(fileName);

                        Process printProcess = new Process();

                        

                        startInfo.Verb = "PrintTo";
                        // PrintTo takes the printer name as a quoted argument. The "$" marker is
                        // replaced by the printer of a fresh PrintDocument, whose settings start
                        // on the system default.
                        if (!DefaultPrinter.Equals(_printerName))
                            startInfo.Arguments = "\"" + _printerName + "\"";
                        else
                        {
                            PrintDocument tmpPrintDoc = new PrintDocument();

                            if (tmpPrintDoc.PrinterSettings != null)
                                startInfo.Arguments = "\"" + tmpPrintDoc.PrinterSettings.PrinterName + "\"";
                        }


                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;

                        printProcess.StartInfo = startInfo;

                        // Start can return false without error when no new process is started, for
                        // example when the shell hands the file to an already running program;
                        // then no wait happens.
                        if (printProcess.Start())
                        {
                            // Waits at most five minutes; on timeout the method carries on and
                            // still reports the file as printed.
                            printProcess.WaitForExit(DefaultTimeout);
                        }
                    }
                    catch (Exception)
                    {
                        // The failed status is recorded before rethrowing, so the caller gets both
                        // the exception and the status.
                        Status = Properties_Resources.FileSenderStatusFailed;
                        throw;
                    }
                    Status = Properties_Resources.FileSenderStatusPrinted;
                }
                else
                    Status = Properties_Resources.FileSenderFileTypeNotSupported;
        }

        #endregion //IFileSender

        #region Printer Name Converter

        public class PrinterNameConverter : StringConverter
        {
            /// <summary>
            /// Overrides to GetStandardValuesSupported to return true.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Overrides to GetStandardValuesExclusive to return true.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Exclusive, so the designer offers only these values and not free text.
                return true;
            }

            /// <summary>
            /// Overrides to GetStandardValues to the printers
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // One extra slot is reserved for the "$" default-printer marker, which is listed
                // first.
                string[] standardValues = new string[PrinterSettings.InstalledPrinters.Count+1];

                int idx = 0;    
                standardValues[idx++] = "$";

                foreach (var printerName in PrinterSettings.InstalledPrinters)
                {
                    standardValues[idx] = printerName.ToString();
                    idx++;
                }

                return new StandardValuesCollection(standardValues);
            }
        }

        #endregion
     
    }
}
