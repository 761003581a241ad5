using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UtilityLibrary
{
    public class PreProcessedFile : IPreProcessedFile
    {
        public const string OptimizedTraceMessage = "OTM=";

        #region Constructors

        public PreProcessedFile(string fileName)
        {
            FileNameInfo = new System.IO.FileInfo(fileName);
        }

        #endregion

        #region Properties

        public IFile TextFile
        {
            get;
            set;
        }

        public IFile XmlFile
        {
            get;
            set;
        }

        public System.Collections.Generic.IList<string> TextFileContent
        {
            get;
            set;
        }

        public System.Collections.Generic.IList<string> XmlFileContent
        {
            get;
            set;
        }

        public FileTypes FileType
        {
            get;
            set;
        }

        public System.IO.FileInfo FileNameInfo
        {
            get;
            set;
        }

        #endregion

        #region Methods

        public void LoadFile()
        {
            LoadFile(FileNameInfo.FullName);
        }

        public virtual void LoadFile(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                throw new InvalidOperationException("Please supply a valid file name.");
            }

            FileNameInfo = new System.IO.FileInfo(fileName);

            if (FileNameInfo.Extension.ToLower() == ".log")
            {
                LoadTraceFile();
            }
            else if (FileNameInfo.Extension.ToLower() == ".olog")
            {
                LoadTraceFile();
            }
        }

        public IFile ConvertTextToXml()
        {
            IFile saveFileAs = null;

            if (FileType == FileTypes.Text || (FileType == FileTypes.Hybrid))
            {
                saveFileAs = ConvertTextFileToXml();
            }
            else if (FileType == FileTypes.OptimizedText)
            {
                saveFileAs = ConvertOptimizedTextFileToXml();
            }

            return saveFileAs;
        }

        private IFile ConvertTextFileToXml()
        {
            if (TextFile == null)
            {
                return null;
            }
 
            if (XmlFileContent == null)
            {
                XmlFileContent = new System.Collections.Generic.List<string>();
            }

            foreach (var line in TextFile.FileContents)
            {
                if (line.StartsWith(OptimizedTraceMessage))
                {
                    XmlFileContent.Add(CreateOptimizedXmlLogEntry(line));
                    continue;
                }

                var lineParts = line.Split('|');
                if (lineParts.Length < 4)
                {
                    // We got a invalid log entry line.
                    ErrorList.Add(FileNameInfo.FullName, line);
                    continue;
                }

                XmlFileContent.Add(CreateTextXmlLogEntry(lineParts));
            }

            if (XmlFile == null)
            {
                XmlFile = new SystemTraceLogHandler(FileNameInfo.FullName);
            }

            XmlFile.LoadFile(XmlFileContent);

            if (ErrorList.Count(FileNameInfo.FullName) > 0)
            {
                ErrorList.SaveFileErrors(FileNameInfo.FullName, String.Format("{0}.InvalidLogEntries.txt", FileNameInfo.FullName));
            }

            return XmlFile; 
        }

        private IFile ConvertOptimizedTextFileToXml()
        {
            if (TextFile == null)
            {
                return null;
            }

            if (XmlFileContent == null)
            {
                XmlFileContent = new System.Collections.Generic.List<string>();
            }

            foreach (var line in TextFile.FileContents)
            {
                var currentCompleteLogMessage = CreateOptimizedXmlLogEntry(line);
                XmlFileContent.Add(currentCompleteLogMessage);
            }

            if (XmlFile == null)
            {
                XmlFile = new SystemTraceLogHandler(FileNameInfo.FullName);
            }

            XmlFile.LoadFile(XmlFileContent);

            if (ErrorList.Count(FileNameInfo.FullName) > 0)
            {
                ErrorList.SaveFileErrors(FileNameInfo.FullName, String.Format("{0}.InvalidLogEntries.txt", FileNameInfo.FullName));
            }

            return XmlFile;
        }

        private string CreateTextXmlLogEntry(string[] lineParts)
        {
            StringBuilder builder = new StringBuilder();

            var dateElementLine = lineParts[0];
            var start = dateElementLine.IndexOf("[") + 1;
            var length = dateElementLine.Length - start;
            var datetimeString = dateElementLine.Substring(start, length - 1);
            DateTime dt = new DateTime();
            DateTime.TryParse(datetimeString, out dt);
            builder.Append(SystemTraceLogHandler.OpeningLogEntryElement); // Log Entry Begin (<TORLEVO_T>)
            builder.Append(String.Format("{0}{1}{2}"
                , SystemTraceLogHandler.OpeningDateElement
                , dt
                , SystemTraceLogHandler.ClosingDateElement));
            builder.Append(String.Format("{0}{1}{2}"
                , SystemTraceLogHandler.OpeningComponentElement
                , lineParts[1]
                , SystemTraceLogHandler.ClosingComponentElement));
            builder.Append(String.Format("{0}{1}{2}"
                , SystemTraceLogHandler.OpeningScopeElement
                , lineParts[2]
                , SystemTraceLogHandler.ClosingScopeElement));
            builder.Append(String.Format("{0}{1}{2}"
                , SystemTraceLogHandler.OpeningMessageElement
                , lineParts[3]
                , SystemTraceLogHandler.ClosingMessageElement));
            builder.Append(SystemTraceLogHandler.ClosingLogEntryElement); // Log Entry End (<TORLEVO_T>)

            return builder.ToString();
        }

        private string CreateOptimizedXmlLogEntry(string line)
        {
            var openingDateElementIndex = line.IndexOf("=");

            int comaElementIndex = -1;
            if (openingDateElementIndex != -1)
            {
                comaElementIndex = line.IndexOf(",", openingDateElementIndex + 1);
            }

            if ((openingDateElementIndex == -1) || (comaElementIndex == -1))
            {
                // Opening Date element not found
                ErrorList.Add(FileNameInfo.FullName, line);
                return "";
            }

            StringBuilder builder = new StringBuilder();
            var dateString = line.Substring(openingDateElementIndex + 1, comaElementIndex - (openingDateElementIndex + 1));
            var message = line.Substring(comaElementIndex + 1);

            builder.Append(SystemTraceLogHandler.OpeningLogEntryElement); // Log Entry Begin (<TORLEVO_T>)
            builder.Append(String.Format("{0}{1}{2}"
                , SystemTraceLogHandler.OpeningDateElement
                , dateString
                , SystemTraceLogHandler.ClosingDateElement));
            builder.Append(String.Format("{0}{1}{2}"
                , SystemTraceLogHandler.OpeningComponentElement
                , ""
                , SystemTraceLogHandler.ClosingComponentElement));
            builder.Append(String.Format("{0}{1}{2}"
                , SystemTraceLogHandler.OpeningScopeElement
                , ""
                , SystemTraceLogHandler.ClosingScopeElement));
            builder.Append(String.Format("{0}{1}{2}"
                , SystemTraceLogHandler.OpeningMessageElement
                , message
                , SystemTraceLogHandler.ClosingMessageElement));
            builder.Append(SystemTraceLogHandler.ClosingLogEntryElement); // Log Entry End (<TORLEVO_T>)

            return builder.ToString();
        }

        #endregion

        #region Private Methods

        private void LoadTraceFile()
        {
            XmlFileContent = new List<string>();
            TextFileContent = new List<string>();

            System.IO.StreamReader sr = null;
            try
            {
                bool logEntryBeginFound = false; // <TORLEVO_T>
                bool logEntryEndFound = false; // </TORLEVO_T>

                bool dateElementBeginFound = false; // <TORLEVO_D>
                bool dateElementEndFound = false; // </TORLEVO_D>
                bool componentElementBeginFound = false; // <TORLEVO_C>
                bool componentElementEndFound = false; // </TORLEVO_C>
                bool scopeElementBeginFound = false; // <TORLEVO_S>
                bool scopeElementEndFound = false; // </TORLEVO_S>
                bool messageElementBeginFound = false; // <TORLEVO_M>
                bool messageElementEndFound = false; // </TORLEVO_M>
                bool parsingOptimizedTextFile = false;
                bool parsingXmlLogEntryLine = false;
                bool parsingTextLogEntryLine = false;
                bool parsingUnsupportedMultiLineLogEntryLine = false;

                sr = new System.IO.StreamReader(new System.IO.FileStream(FileNameInfo.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                System.Text.StringBuilder textParsingStringBuilder = null;
                System.Text.StringBuilder xmlParsingStringBuilder = null;
                bool multiLogEntryLine = false;

                while (true)
                {
                    string currentLineInFile = sr.ReadLine();

                    if (currentLineInFile == null)
                    {
                        if ((textParsingStringBuilder != null) && (textParsingStringBuilder.Length > 0))
                        {
                            TextFileContent.Add(textParsingStringBuilder.ToString());
                            textParsingStringBuilder = null;
                        }

                        break; // End of file.
                    }

                    if (currentLineInFile.Length == 0)
                    {
                        continue; // Empty line.
                    }

                    if (currentLineInFile.StartsWith(OptimizedTraceMessage))
                    {
                        parsingOptimizedTextFile = true;
                        parsingXmlLogEntryLine = false;
                        parsingTextLogEntryLine = false;

                        if ((textParsingStringBuilder != null) && (textParsingStringBuilder.Length > 0))
                        {
                            TextFileContent.Add(textParsingStringBuilder.ToString());
                            textParsingStringBuilder = null;
                        }

                        textParsingStringBuilder = new StringBuilder();
                    }
                    else if ((currentLineInFile.IndexOf("[") != -1)
                        && (currentLineInFile.IndexOf("]|") != -1))
                    {
                        // Seek text faster with a split vs. regex (avoid repeated matches).
                        multiLogEntryLine = ParseMultiLogEntryLine(currentLineInFile); 

                        parsingTextLogEntryLine = true;
                        parsingXmlLogEntryLine = false;
                        parsingOptimizedTextFile = false; // Different document type.
                    }
                    else if ((currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningLogEntryElement) != -1)
                        && (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingLogEntryElement) != -1))
                    {
                        // A Opening and closing Log Entry element is contained in this line

                        if ((currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningDateElement) != -1)
                            && (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingDateElement) != -1)
                            && (currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningComponentElement) != -1)
                            && (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingComponentElement) != -1)
                            && (currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningScopeElement) != -1)
                            && (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingScopeElement) != -1)
                            && (currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningMessageElement) != -1)
                            && (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingMessageElement) != -1))
                        {
                            logEntryBeginFound = true;
                            logEntryEndFound = true;

                            dateElementBeginFound = true;
                            dateElementEndFound = true;
                            componentElementBeginFound = true;
                            componentElementEndFound = true;
                            scopeElementBeginFound = true;
                            scopeElementEndFound = true;
                            messageElementBeginFound = true;
                            messageElementEndFound = true;

                            if ((textParsingStringBuilder != null) && (textParsingStringBuilder.Length > 0))
                            {
                                TextFileContent.Add(textParsingStringBuilder.ToString());
                                textParsingStringBuilder = null;
                            }

                            xmlParsingStringBuilder = new StringBuilder();                            
                        }
                    }
                    else if ((currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningLogEntryElement) != -1))
                    {
                        // Element is spanning multi lines

                        if (logEntryBeginFound)
                        {
                            parsingUnsupportedMultiLineLogEntryLine = true;
                        }
                        else
                        {
                            parsingOptimizedTextFile = false;
                            parsingXmlLogEntryLine = true;
                            parsingTextLogEntryLine = false;
                            logEntryBeginFound = true;

                            if ((textParsingStringBuilder != null) && (textParsingStringBuilder.Length > 0))
                            {
                                TextFileContent.Add(textParsingStringBuilder.ToString());
                                textParsingStringBuilder = null;
                            }

                            xmlParsingStringBuilder = new StringBuilder(); 
                        }
                    }
                    else if (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingLogEntryElement) != -1 && logEntryBeginFound)
                    {
                        logEntryEndFound = true;
                    }
                    else if ((currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningDateElement) != -1) && (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingDateElement) != -1) && logEntryBeginFound)
                    {
                        dateElementBeginFound = true;
                        dateElementEndFound = true;
                    }
                    else if (currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningDateElement) != -1 && logEntryBeginFound)
                    {
                        dateElementBeginFound = true;
                    }
                    else if (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingDateElement) != -1 && logEntryBeginFound && dateElementBeginFound)
                    {
                        dateElementEndFound = true;
                    }
                    else if ((currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningComponentElement) != -1) && (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingComponentElement) != -1) && logEntryBeginFound)
                    {
                        componentElementBeginFound = true;
                        componentElementEndFound = true;
                    }
                    else if ((currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningComponentElement) != -1) && logEntryBeginFound)
                    {
                        componentElementBeginFound = true;
                    }
                    else if (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingComponentElement) != -1 && logEntryBeginFound && componentElementBeginFound)
                    {
                        componentElementEndFound = true;
                    }
                    else if (currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningScopeElement) != -1 && currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingScopeElement) != -1 && logEntryBeginFound)
                    {
                        scopeElementBeginFound = true;
                        scopeElementEndFound = true;
                    }
                    else if (currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningScopeElement) != -1 && logEntryBeginFound)
                    {
                        scopeElementBeginFound = true;
                    }
                    else if (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingScopeElement) != -1 && logEntryBeginFound && scopeElementBeginFound)
                    {
                        scopeElementEndFound = true;
                    }
                    else if ((currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningMessageElement) != -1) && (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingMessageElement) != -1) && logEntryBeginFound)
                    {
                        messageElementBeginFound = true;
                        messageElementEndFound = true;
                    }
                    else if (currentLineInFile.IndexOf(SystemTraceLogHandler.OpeningMessageElement) != -1 && logEntryBeginFound)
                    {
                        messageElementBeginFound = true;
                    }
                    else if (currentLineInFile.IndexOf(SystemTraceLogHandler.ClosingMessageElement) != -1 && logEntryBeginFound && messageElementBeginFound)
                    {
                        messageElementEndFound = true;
                    }

                    if (logEntryBeginFound && logEntryEndFound
                        && ((dateElementBeginFound && dateElementEndFound) || (!dateElementBeginFound && !dateElementEndFound))
                        && ((componentElementBeginFound && componentElementEndFound) || (!componentElementBeginFound && !componentElementEndFound))
                        && ((scopeElementBeginFound && scopeElementEndFound) || (!scopeElementBeginFound && !scopeElementEndFound))
                        && ((messageElementBeginFound && messageElementEndFound) || (!messageElementBeginFound && !messageElementEndFound)))
                    {
                        if (parsingUnsupportedMultiLineLogEntryLine)
                        {
                            string invalidLogMessage = xmlParsingStringBuilder.ToString();
                            parsingUnsupportedMultiLineLogEntryLine = false;
                            ErrorList.Add(FileNameInfo.FullName, String.Format("The current log entry is invalid: {0}...", invalidLogMessage));
                        }
                        else
                        {
                            xmlParsingStringBuilder.Append(currentLineInFile);
                            XmlFileContent.Add(xmlParsingStringBuilder.ToString());
                        }

                        // Start parsing a new element (next in queue)
                        logEntryBeginFound = false;
                        logEntryEndFound = false;
                        dateElementBeginFound = false;
                        dateElementEndFound = false;
                        componentElementBeginFound = false;
                        componentElementEndFound = false;
                        scopeElementBeginFound = false;
                        scopeElementEndFound = false;
                        messageElementBeginFound = false;
                        messageElementEndFound = false;

                        continue;
                    }

                    if (parsingTextLogEntryLine && !multiLogEntryLine)
                    {
                        TextFileContent.Add(currentLineInFile);
                    }
                    else if (parsingXmlLogEntryLine)
                    {
                        xmlParsingStringBuilder.Append(currentLineInFile);
                    }
                    else if (parsingOptimizedTextFile)
                    {
                        textParsingStringBuilder.Append(currentLineInFile);
                    }
                    else if (!multiLogEntryLine)
                    {
                        ErrorList.Add(FileNameInfo.FullName, String.Format("The current line isn't valid: {0}...", currentLineInFile.Substring(0, currentLineInFile.Length > 200 ? 200 : currentLineInFile.Length)));
                    }
                    else
                    {
                        // Line was processed normally above.
                        multiLogEntryLine = false;
                    }
                }

                // Load the information as objects.
                CreateFileObjectsBased(FileNameInfo.FullName);
            }
            catch (Exception ex)
            {
                ErrorList.Add(FileNameInfo.FullName, "An error occurred while loading the document: " + ex.Message);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
            }
        }
        
        private void LoadOptimizedTraceFile()
        {
            TextFileContent = new List<string>();
            
            System.IO.StreamReader sr = null;
            try
            {
                bool lastLineFromDoc = false;

                sr = new System.IO.StreamReader(new System.IO.FileStream(FileNameInfo.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                System.Text.StringBuilder builder = new System.Text.StringBuilder();

                while (true)
                {
                    string line = sr.ReadLine();

                    if (line == null)
                    {
                        lastLineFromDoc = true;
                    }

                    if (line == null || (line.StartsWith(OptimizedTraceMessage)))
                    {
                        if (builder.Length > 0)
                        {
                            TextFileContent.Add(builder.ToString());
                        }

                        if (lastLineFromDoc)
                        {
                            break; // End of file, nothing to do with line since it is null.
                        }

                        builder = new StringBuilder();
                    }

                    builder.Append(line);
                }

                // Load the files
                CreateFileObjectsBased(FileNameInfo.FullName, FileTypes.OptimizedText);
            }
            catch (Exception ex)
            {
                ErrorList.Add(FileNameInfo.FullName, "An error occurred while loading the document: " + ex.Message);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
            }
        }
        
        private bool ParseMultiLogEntryLine(string line)
        {
            bool parsed = false;

            if (line.IndexOf("[]") == -1)
            {
                string[] splitters = { "[" };
                var logLineOccurrences = line.Split(splitters, StringSplitOptions.RemoveEmptyEntries);
                if ((logLineOccurrences != null) && (logLineOccurrences.Count() > 1))
                {
                    foreach (var logLine in logLineOccurrences)
                    {
                        var modifiedLogLine = logLine;
                        if (!modifiedLogLine.StartsWith("[") 
                            && (modifiedLogLine.IndexOf("]|") != -1))
                        {
                            modifiedLogLine = String.Format("[{0}", logLine);
                        }

                        TextFileContent.Add(modifiedLogLine);
                    }

                    parsed = true;
                }
            }

            return parsed;
        }

        private void CreateFileObjectsBased(string fileName)
        {
            if ((XmlFileContent != null) && (XmlFileContent.Count() > 0) && (TextFileContent != null) && (TextFileContent.Count() > 0))
            {
                CreateFileObjectsBased(fileName, FileTypes.Hybrid);
            }
            else if ((XmlFileContent != null) && (XmlFileContent.Count() > 0))
            {
                CreateFileObjectsBased(fileName, FileTypes.Xml);
            }
            else if ((TextFileContent != null) && (TextFileContent.Count() > 0))
            {
                // When XmlFileContent is null, assume Text type.
                CreateFileObjectsBased(fileName, FileTypes.Text);
            }
        }
        
        private void CreateFileObjectsBased(string fileName, FileTypes ft)
        {
            if (ft == FileTypes.Hybrid)
            {
                FileType = FileTypes.Hybrid;
                TextFile = new TextFileHandler(fileName);
                TextFile.LoadFile(TextFileContent);

                XmlFile = new SystemTraceLogHandler(fileName);
                XmlFile.LoadFile(XmlFileContent);
            }
            else if (ft == FileTypes.Xml)
            {
                FileType = FileTypes.Xml;
                XmlFile = new SystemTraceLogHandler(fileName);
                XmlFile.LoadFile(XmlFileContent);
            }
            else if (ft == FileTypes.Text || (ft == FileTypes.OptimizedText))
            {
                FileType = ft;
                TextFile = new TextFileHandler(fileName);
                TextFile.LoadFile(TextFileContent);
            }
        }

        #endregion
    }
}
