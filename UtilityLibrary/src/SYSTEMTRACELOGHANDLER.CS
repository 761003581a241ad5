using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace UtilityLibrary
{
    public class SystemTraceLogHandler : TextFileHandler
    {
        #region Constants

        public const string SystemTraceLogDocumentElementName = "LogContents";
        public const string LogEntryElementName = "TORLEVO_T";
        public const string DateElementName = "TORLEVO_D";
        public const string ComponentElementName = "TORLEVO_C";
        public const string ScopeElementName = "TORLEVO_S";
        public const string MessageElementName = "TORLEVO_M";
        public const string SystemTraceLogDocumentElement = "<LogContents>";
        public const string OpeningLogEntryElement = "<TORLEVO_T>";
        public const string ClosingLogEntryElement = "</TORLEVO_T>";
        public const string OpeningDateElement = "<TORLEVO_D>";
        public const string ClosingDateElement = "</TORLEVO_D>";
        public const string OpeningComponentElement = "<TORLEVO_C>";
        public const string ClosingComponentElement = "</TORLEVO_C>";
        public const string OpeningScopeElement = "<TORLEVO_S>";
        public const string ClosingScopeElement = "</TORLEVO_S>";
        public const string OpeningMessageElement = "<TORLEVO_M>";
        public const string ClosingMessageElement = "</TORLEVO_M>";
        public const string CDataSectionElementFormatter = "<![CDATA[{0}]]>";

        #endregion

        #region Properties

        public XmlDocument XmlContents
        {
            get; set;
        }

        #endregion

        #region Constructors

        public SystemTraceLogHandler(string fileName)
            : base(fileName)
        {
            this.XmlContents = new XmlDocument();
        }

        public SystemTraceLogHandler(string fileName, XmlDocument xmlContents)
            : base(fileName)
        {
            this.XmlContents = xmlContents;
        }

        #endregion

        #region File Load Methods

        public override void LoadFile(string fileName)
        {
            ErrorList.Errors.Clear();

            base.LoadFile(fileName);

            LoadFileImpl();
        }

        public override void LoadCleanedFile(string fileName)
        {
            ErrorList.Clear();

            this.XmlContents.Load(fileName);

            FullName = new System.IO.FileInfo(fileName);
        }

        #endregion

        #region IFile Overrides

        public override void LoadFile(IList<string> content)
        {
            // Start fresh
            ErrorList.Clear();

            this.FileContents = content;

            // Now load it
            this.LoadFileImpl();
        }

        private void LoadFileImpl()
        {
            IList<string> fileContent = new List<string>();
            var element = CreateXmlFileInfo();
            
            foreach (string line in this.FileContents)
            {
                if (line.IndexOf(OpeningLogEntryElement) != -1 && line.IndexOf(ClosingLogEntryElement) != -1)
                {
                    var result = ProcessLogEntry(OpeningComponentElement, ClosingComponentElement, line);
                    result = ProcessLogEntry(OpeningScopeElement, ClosingScopeElement, result);
                    result = ProcessLogEntry(OpeningMessageElement, ClosingMessageElement, result);

                    fileContent.Add(result);
                }
                else
                {
                    ErrorList.Add(FullName.FullName, String.Format("The line is part of an unsupported multi-line log entry: {0}...", 
                        line.Substring(0, line.Length > 200 ? 200 : line.Length)));
                }
            }

            StringBuilder builder = new StringBuilder();
            foreach (var item in fileContent)
            {
                builder.Append(item + System.Environment.NewLine);
            }

            this.FileContents = fileContent;

            // Serialize to an doc (for XPath query searches, etc.)
            try
            {
                if (FileContents.Count() == 0)
                {
                    element.InnerXml = "";
                }
                else
                {
                    element.InnerXml = builder.ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorList.Add(FullName.FullName, ex.Message);
                element.InnerText = builder.ToString(); // Just put all as text
            }
        }

        private string ProcessLogEntry(string startElementName, string endElementName, string line)
        {
            string startElement = null;
            string endElement = null;
            int startIndex = -1;
            int endIndex = -1;

            int index;
            index = line.IndexOf(startElementName);
            if (index != -1)
            {
                startIndex = index;
                startElement = startElementName;
            }

            index = line.IndexOf(endElementName);
            if (index != -1)
            {
                endIndex = index;
                endElement = endElementName;
            }

            string result = null;

            if (startIndex == 0 || startIndex > 0)
            {
                if (endIndex > 0)
                {
                    var leftSide = line.Substring(0, startIndex);
                    var rightSide = line.Substring(endIndex + endElement.Length);

                    var currentElement = line.Substring(startIndex + startElement.Length, endIndex - (startIndex + startElement.Length));

                    // If a CDATA element is found then get rid of it...
                    var cDataItemIndex = currentElement.IndexOf("<![CDATA[");
                    if (cDataItemIndex != -1)
                    {
                        var cDataItemEndIndex = currentElement.IndexOf("]]>", cDataItemIndex + "<![CDATA[".Length);
                        // Found "<![CDATA["
                        currentElement = currentElement.Replace("<![CDATA[", "");

                        if (cDataItemEndIndex != -1)
                        {
                            // Found "]]>"
                            currentElement = currentElement.Replace("]]>", "");
                        }
                    }

                    var currentElementFormatted = string.Format(CDataSectionElementFormatter, currentElement.Trim());

                    result = String.Format("{0}{1}{2}{3}{4}"
                        , leftSide
                        , startElement
                        , currentElementFormatted
                        , endElement
                        , rightSide);
                }
            }
            
            return (result ?? line).Replace("&", "&amp;").Trim();
        }

        #endregion

        #region Helper Methods

        private XmlElement CreateXmlFileInfo()
        {
            if (XmlContents.DocumentElement == null)
            {
                XmlDeclaration xmldecl = XmlContents.CreateXmlDeclaration("1.0", "UTF-8", "");
                this.XmlContents.AppendChild(xmldecl);
                
                XmlElement root = XmlContents.CreateElement(SystemTraceLogDocumentElementName);
                this.XmlContents.AppendChild(root);
            }
            
            return XmlContents.DocumentElement;            
        }

        public override void SaveFile(string fileName)
        {
            try
            {
                XmlContents.Save(fileName);
                FullName = new System.IO.FileInfo(fileName);
            }
            catch (Exception ex)
            {
                ErrorList.Add(fileName, "An error occurred while saving the document: " + ex.Message);
            }
        }

        private static string ToXPathLiteral(string value)
        {
            if (value.IndexOf('\'') == -1)
            {
                return String.Format("'{0}'", value);
            }

            if (value.IndexOf('"') == -1)
            {
                return String.Format("\"{0}\"", value);
            }

            return String.Format("concat('{0}')", value.Replace("'", "',\"'\",'"));
        }

        #endregion

        #region File Content Parsing Methods

        public override IList<SearchResult> Find(string searchPattern, SearchCriteriaTypes sct)
        {
            ErrorList.Clear();

            if (searchPattern == null)
                return null;

            string xpathQuery = null;
            if (sct == SearchCriteriaTypes.XPath)
            {
                xpathQuery = searchPattern;
            }
            else if (sct == SearchCriteriaTypes.Text)
            {
                if ((searchPattern == null) || (searchPattern.Length == 0))
                {
                    xpathQuery = String.Format("/LogContents/{0}"
                        , LogEntryElementName);
                }
                else
                {
                    xpathQuery = String.Format("/LogContents/{0}[contains(.,{1})]"
                        , LogEntryElementName
                        , ToXPathLiteral(searchPattern));
                }
            }
            else
            {
                ErrorList.Add(FullName.FullName, "Unsupported search criteria.");
                return null;
            }

            IList<SearchResult> results = new List<SearchResult>();
            try
            {
                XmlNodeList xnl = XmlContents.SelectNodes(xpathQuery);

                SearchResult searchResult = null;
                foreach (XmlNode node in xnl)
                {
                    if (node != null)
                    {
                        var dateNode = node.SelectSingleNode(DateElementName);
                        var componentNode = node.SelectSingleNode(ComponentElementName);
                        var scopeNode = node.SelectSingleNode(ScopeElementName);
                        var messageNode = node.SelectSingleNode(MessageElementName);
                        
                        // Check parent, too. Any node may represent the actual log entry.
                        if (dateNode == null)
                        {
                            dateNode = node.ParentNode.SelectSingleNode(DateElementName);
                        }
                        if (componentNode == null)
                        {
                            componentNode = node.ParentNode.SelectSingleNode(ComponentElementName);
                        }
                        if (scopeNode == null)
                        {
                            scopeNode = node.ParentNode.SelectSingleNode(ScopeElementName);
                        }
                        if (messageNode == null)
                        {
                            messageNode = node.ParentNode.SelectSingleNode(MessageElementName);
                        }

                        if ((dateNode != null)
                            && (componentNode != null)
                            && (scopeNode != null)
                            && (messageNode != null))
                        {
                            searchResult = new SearchResult();
                            results.Add(searchResult);
                            searchResult.FileName = FullName.FullName;
                            searchResult.DateTime = DateTime.Parse(dateNode.InnerText);
                            searchResult.Component = componentNode.InnerText;
                            searchResult.Scope = scopeNode.InnerText;
                            searchResult.Message = messageNode.InnerText;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorList.Add(FullName.FullName, e.Message);
            }

            return results;
        }

        #endregion
    }
}
