using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Builds a flat list of Nodes elements, each carrying its own conjunction to the previous
    /// element and an optional open or close bracket.
    /// </summary>
    public class XmlSearchHelper
    {
        private const string XML_QUERY_PARTS_FORMAT = "<Nodes Node=\"{0}\" Value=\"{1}\" Conjunction=\"{2}\" Paren=\"{3}\"/>";
        private const string XML_QUERY_FORMAT = "<data>{0}</data>";
        private string formattedXml = string.Empty;
        private readonly bool _useEncodedQuery = false;
		private List<string> _xmlQueryParts = new List<string>();

        public enum ParenOption { None = 0, Open, Close }

        public XmlSearchHelper()
        {
        }

        /// <summary>
        /// A filter passed in here is returned as is by CreateQueryStatement and is not parsed into
        /// parts, so added items do not change it.
        /// </summary>
        public XmlSearchHelper(string encodedXmlQuery)
        {
            formattedXml = encodedXmlQuery;
            _useEncodedQuery = !string.IsNullOrEmpty(encodedXmlQuery);
        }

        public bool RemoveXmlNode(string node, string value)
        {
            bool retStatus = false;

            // With both empty there is nothing to match, so nothing is removed.
            if (string.IsNullOrEmpty(node) && string.IsNullOrEmpty(value))
            {
                return retStatus;
            }

            string valueToRemove = string.Empty;
            if (!string.IsNullOrEmpty(node) && !string.IsNullOrEmpty(value))
            {
                valueToRemove = string.Format("Node=\"{0}\" Value=\"{1}\"", System.Security.SecurityElement.Escape(node), System.Security.SecurityElement.Escape(value));
            }
            else if (string.IsNullOrEmpty(value))
            {
                valueToRemove = string.Format("Node=\"{0}\"", System.Security.SecurityElement.Escape(node));
            }
            else if (string.IsNullOrEmpty(node))
            {
                valueToRemove = string.Format("Value=\"{0}\"", System.Security.SecurityElement.Escape(value));
            }
            // Matching is by substring, so a node "Id" also matches a node ending in "Id" such as
            // "UserId".
            // A removed part's bracket moves to its nearest kept neighbour in the same group,
            // so a group that loses its first or last value stays bracketed.
            List<string> modXmlParts = new List<string>();
            bool pendingOpen = false;
            foreach (string part in _xmlQueryParts)
            {
                string paren = ParenOf(part);
                if (part.Contains(valueToRemove))
                {
                    if (paren == "(")
                        pendingOpen = true;
                    else if (paren == ")" && pendingOpen)
                        pendingOpen = false;
                    else if (paren == ")" && modXmlParts.Count > 0)
                        modXmlParts[modXmlParts.Count - 1] = WithParen(modXmlParts.Last(), ParenOf(modXmlParts.Last()) == "(" ? "" : ")");
                    continue;
                }
                modXmlParts.Add(pendingOpen ? WithParen(part, paren == ")" ? "" : "(") : part);
                pendingOpen = false;
            }
            retStatus =  (modXmlParts.Count != _xmlQueryParts.Count);
            // The surviving first part is rewritten with conjunction NONE so the filter never
            // starts with AND or OR.
            if (modXmlParts.Count == 1)
            {
                string xml = modXmlParts[0].Split(new string[] { "Conjunction" }, StringSplitOptions.None).First();
                modXmlParts[0] = xml + "Conjunction=\"NONE\" Paren=\"\"/>";
            }
            else if (modXmlParts.Count > 1)
            {
                // With several parts left, the whole list is wrapped in one bracket pair when
                // the first and last parts carry no bracket; for example three parts give "("
                // on the first and ")" on the last. Otherwise their brackets are kept.
                bool wrap = modXmlParts[0].EndsWith("Paren=\"\"/>") && modXmlParts.Last().EndsWith("Paren=\"\"/>");
                string xml = modXmlParts[0].Split(new string[] { "Conjunction" }, StringSplitOptions.None).First();
                modXmlParts[0] = xml + "Conjunction=\"NONE\" " + (wrap ? "Paren=\"(\"/>" : modXmlParts[0].Substring(modXmlParts[0].LastIndexOf("Paren=\"")));
           
                string lastXml = modXmlParts.Last().Split(new string[] { "Paren" }, StringSplitOptions.None).First();
                if (wrap)
                {
                    modXmlParts[modXmlParts.Count - 1] = lastXml + "Paren=\")\"/>";
                }
            }
            _xmlQueryParts = modXmlParts;
            return retStatus;
        }

        private static string ParenOf(string part)
        {
            string paren = part.Substring(part.LastIndexOf("Paren=\"") + 7);
            return paren.Substring(0, paren.IndexOf('"'));
        }

        private static string WithParen(string part, string paren)
        {
            return part.Substring(0, part.LastIndexOf("Paren=\"")) + "Paren=\"" + paren + "\"/>";
        }

		#region Helpers Methods
		/// <summary>
		/// Method adds new node and value pair to xml string. Conjunction between items is OR.
		/// </summary>
		/// <param name="node">node name</param>
		/// <param name="value">value</param>
        public void AddSearchItem(string node, string value)
        {
            // Empty values are dropped so no part with an empty value is written.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            AddSearchItems(node, new List<string> { value }, QueryConjunction.OR);
        }

        /// <summary>
        /// Method adds node and value pair to xml string. Conjunction between items is OR. 
        /// Can explicitly define conjunction between node and values that were already added to xml string
        /// </summary>
        /// <param name="values">value</param>
        /// <param name="conjunctionBetweenNodes">conjunction between node and values that were already added to xml string</param>
        public void AddSearchItem(string node, string value, QueryConjunction conjunctionBetweenNodes)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            AddSearchItems(node, new List<string> { value }, QueryConjunction.NONE, conjunctionBetweenNodes);
        }
             
		/// <summary>
		/// Method adds node and multiply values to xml string. Conjunction between items is OR.
		/// </summary>
		/// <param name="node">Node name</param>
		/// <param name="values">List of values</param>
        public void AddSearchItems(string node, List<string> values) 
		{
			AddSearchItems(node, values, QueryConjunction.OR);
        }

        /// <summary>
        /// Method adds node and multiply values to xml string. Conjunction between items is defined by user.
        /// </summary>
        /// <param name="conjunctionBetweenItems">Conjunction between list of values</param>
        public void AddSearchItems(string node, List<string> values, QueryConjunction conjunctionBetweenItems)
		{
            AddSearchItems(node, values, conjunctionBetweenItems, QueryConjunction.OR);
		}

        /// <summary>
        /// Method adds node and multiply values to xml string. Conjunction between items and conjunction between node and value
        /// that has already been added to xml string is defined by user.
        /// </summary>
        /// <param name="values">List of values</param>
        /// <param name="conjunctionBetweenItems">Conjunction between list of values</param>
        /// <param name="conjunctionBetweenNodes">Conjunction between node and values that have already been added to xml string</param>
        public void AddSearchItems(string node, List<string> values, QueryConjunction conjunctionBetweenItems, QueryConjunction conjunctionBetweenNodes)
        {
            // A null or empty node or a null list adds nothing.
            if (string.IsNullOrEmpty(node) || null == values)
            {
                return;
            }
            values = values.Where(v => !string.IsNullOrEmpty(v)).ToList();

			XmlSearchHelper.ParenOption parenSettingResult = XmlSearchHelper.ParenOption.None;
            // This links the first new value to parts already added; if nothing exists yet it
            // becomes NONE.
            QueryConjunction conjTempResult = conjunctionBetweenNodes;

            for (int ii = 0; ii < values.Count; ii++)
            {
                if (ii == 0)
                {
                    if (_xmlQueryParts.Count == 0)
                    {
                        conjTempResult = QueryConjunction.NONE;
                    }
                    // Several values are bracketed together, for example A, B, C gives "(A", "B",
                    // "C)" joined by conjunctionBetweenItems.
                    if (values.Count > 1)
                    {
                        parenSettingResult = XmlSearchHelper.ParenOption.Open;
                    }
                }
                else
                {
                    conjTempResult = conjunctionBetweenItems;
                    if (ii == values.Count - 1)
                    {
                        parenSettingResult = XmlSearchHelper.ParenOption.Close;
                    }
                    else
                    {
                        parenSettingResult = XmlSearchHelper.ParenOption.None;
                    }
                }
                // Empty values were removed above, so brackets go on the first and last
                // written values.
                if (!string.IsNullOrEmpty(values[ii]))
                {
                    _xmlQueryParts.Add(string.Format(XML_QUERY_PARTS_FORMAT, System.Security.SecurityElement.Escape(node), System.Security.SecurityElement.Escape(values[ii]), conjTempResult.ToString(), ConvertParenOptionToString(parenSettingResult)));
                
                }
            }
        }

        /// <summary>
        /// Check if there is anything in XmlSearchHelper to perform search on.
        /// </summary>
        public bool HasValue
        {
            get
            {
                return _xmlQueryParts != null && _xmlQueryParts.Count > 0;
            }
        }

        public string CreateQueryStatement()
        {
            // The result is rebuilt from the current parts on each call unless a filter was
            // passed to the constructor.
            if (!_useEncodedQuery)
            {
                StringBuilder xmlQuery = new StringBuilder();
                foreach (var item in _xmlQueryParts)
                {
                    xmlQuery.Append(item);
                }

                if (!string.IsNullOrEmpty(xmlQuery.ToString()))
                {
                    formattedXml = string.Format(XML_QUERY_FORMAT, xmlQuery.ToString());
                }
                else
                {
                    formattedXml = string.Empty;
                }
            }
            return formattedXml;
        }
        #endregion

        #region Static Helper Methods
        /// <summary>
        /// Groups Value attributes by Node name, ignoring conjunctions and brackets; throws if an
        /// element lacks either attribute.
        /// </summary>
        public static Dictionary<string, List<string>> ExtractTagsByXmlNode(string xml)
        {
            Dictionary<string, List<string>> firstLevelSearchItems = new Dictionary<string, List<string>>();
            if (string.IsNullOrEmpty(xml))
            {
                return firstLevelSearchItems;
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xml);
            XmlElement rootElement = xmldoc.DocumentElement;
            XmlNodeList firstLevelNode = rootElement.SelectNodes("Nodes");

            foreach (XmlNode entry in firstLevelNode)
            {
                string node = entry.Attributes["Node"].Value;
                string value = entry.Attributes["Value"].Value;

                if (!firstLevelSearchItems.ContainsKey(node))
                {
                    firstLevelSearchItems[node] = new List<string>();
                }
                firstLevelSearchItems[node].Add(value);
            }

            return firstLevelSearchItems;
        }

        public static string ConvertParenOptionToString(XmlSearchHelper.ParenOption option)
        {
            string val = string.Empty;
            switch (option)
            {
                case XmlSearchHelper.ParenOption.Open:
                    val = "(";
                    break;
                case XmlSearchHelper.ParenOption.Close:
                    val = ")";
                    break;
                case XmlSearchHelper.ParenOption.None:
                    break;
            }
            return val;
        }

        public static XmlSearchHelper.ParenOption ConvertStringToParenOption(string option)
        {
            var retVal = XmlSearchHelper.ParenOption.None;
            switch (option)
            {
                case "(":
                    retVal = XmlSearchHelper.ParenOption.Open;
                    break;
                case ")":
                    retVal = XmlSearchHelper.ParenOption.Close;
                    break;
            }
            return retVal;
        }
        #endregion
    }
}
