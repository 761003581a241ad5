/*
 * Collects search values as an ordered list of parts, each holding a value, the conjunction that
 * links it to the part before it and an optional bracket, and renders them as "<data>" holding one
 * "<object>" element per part, with the value in an attribute named by NodeName. Values arrive
 * singly, as bracketed groups, as a type's derivation tree fetched through ClientServerConnection,
 * or as every combination of object GUIDs across types. A filter produced by GenerateSearchString
 * can be read back through the string constructor. Set NodeName before generating, since every
 * element uses it as the value attribute's name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Xml;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public class ObjectSearchHelper
    {
        private const string XML_OBJECT_PARTS_FORMAT = "<object {0}=\"{1}\" Conjunction=\"{2}\" Paren=\"{3}\"/>";
        private const string XML_QUERY_FORMAT = "<data>{0}</data>";
        /// <summary>
        /// Becomes null after a parse that found no object elements, or when a null list goes to
        /// the list constructor, which is why the readers below check for null.
        /// </summary>
        private List<SearchPart> _parts = new List<SearchPart>();

        /// <summary>
        /// One rendered element: Conjunction joins Item to the previous part, and Paren opens or
        /// closes a group.
        /// </summary>
        public class SearchPart
        {
            public SearchPart(string item, QueryConjunction conjunct, XmlSearchHelper.ParenOption paren)
            {
                Item = item;
                Conjunction = conjunct;
                Paren = paren;
            }

            public string Item { get; set; }
            public QueryConjunction Conjunction { get; set; }
            public XmlSearchHelper.ParenOption Paren { get; set; }
        }

        public ObjectSearchHelper() { }

        /// <summary>
        /// Rebuilds the parts and NodeName from XML; a null or empty string leaves the list empty.
        /// </summary>
        public ObjectSearchHelper(string encodedXmlQuery)
        {
            ParseXml(encodedXmlQuery);
        }

        public ObjectSearchHelper(List<string> items, string nodeName)
        {
            NodeName = nodeName;
            AddSearchItems(items, QueryConjunction.OR);
        }

        public ObjectSearchHelper(string item, string nodeName)
        {
            NodeName = nodeName;
            AddSearchItem(item);
        }

        public ObjectSearchHelper(List<string> items, string nodeName, QueryConjunction conjunction)
        {
            NodeName = nodeName;
            AddSearchItems(items, conjunction);
        }

        #region Helper Methods
        /// <summary>
        /// Method adds string to xml string. Conjunction between items is OR.
        /// </summary>
        /// <param name="item">Item to add</param>
        public void AddSearchItem(string item)
        {
            if (item == null)
            {
                return;
            }
            // A single value gets no bracket and is joined to earlier parts with OR.
            AddSearchItems(new List<string>() { item }, QueryConjunction.OR);
        }

        /// <summary>
        /// Method adds string to xml string. Conjunction between items is OR. 
        /// Can explicitly define conjunction between item and values that were already added to xml string
        /// </summary>
        /// <param name="conjunctionBetweenNodes">conjunction between item and values that were already added to xml string</param>
        public void AddSearchItem(string item, QueryConjunction conjunctionBetweenNodes)
        {
            if (item == null)
            {
                return;
            }
            AddSearchItems(new List<string> { item }, QueryConjunction.NONE, conjunctionBetweenNodes);
        }

        /// <summary>
        /// Method adds multiple items to xml string. Conjunction between items is OR.
        /// </summary>
        /// <param name="items">List of items</param>
        public void AddSearchItems(List<string> items)
        {
            AddSearchItems(items, QueryConjunction.OR);
        }

        /// <summary>
        /// Method adds multiple items to xml string. Conjunction between items is defined by user.
        /// </summary>
        /// <param name="conjunctionBetweenItems">Conjunction between list of values</param>
        public void AddSearchItems(List<string> items, QueryConjunction conjunctionBetweenItems)
        {
            AddSearchItems(items, conjunctionBetweenItems, QueryConjunction.OR);
        }

        /// <summary>
        /// Method adds multiple items to xml string. Conjunction between items and conjunction between item
        /// that has already been added to xml string is defined by user.
        /// </summary>
        /// <param name="items">List of items</param>
        /// <param name="conjunctionBetweenItems">Conjunction between list of items</param>
        /// <param name="conjunctionBetweenNodes">Conjunction between item and items that have already been added to xml string</param>
        public void AddSearchItems(List<string> items, QueryConjunction conjunctionBetweenItems, QueryConjunction conjunctionBetweenNodes)
        {
            if (items == null)
            {
                return;
            }

            // Null and empty strings are dropped first, so brackets land on the first and last
            // values actually written, and an all-empty list adds nothing.
            items = items.Where(c => !string.IsNullOrEmpty(c)).ToList();
            XmlSearchHelper.ParenOption parenSettingResult = XmlSearchHelper.ParenOption.None;
            QueryConjunction conjTempResult = conjunctionBetweenNodes;

            for (int ii = 0; ii < items.Count; ii++)
            {
                // The first value carries the link to earlier parts, or NONE when nothing was
                // added yet, and opens a bracket only when the group has several values. Example:
                // after one existing part, a, b, c with AND between items and OR between nodes
                // give a (OR, open), b (AND, none), c (AND, close).
                if (ii == 0)
                {
                    if (_parts.Count == 0)
                    {
                        conjTempResult = QueryConjunction.NONE;
                    }
                    if (items.Count > 1)
                    {
                        parenSettingResult = XmlSearchHelper.ParenOption.Open;
                    }
                }
                else
                {
                    // Later values are joined by conjunctionBetweenItems, and only the last one
                    // closes the bracket.
                    conjTempResult = conjunctionBetweenItems;
                    if (ii == items.Count - 1)
                    {
                        parenSettingResult = XmlSearchHelper.ParenOption.Close;
                    }
                    else
                    {
                        parenSettingResult = XmlSearchHelper.ParenOption.None;
                    }
                }
                if (!string.IsNullOrEmpty(items[ii]))
                {
                    _parts.Add(new SearchPart(items[ii], conjTempResult, parenSettingResult));
                }
            }
        }

        public void AddSearchType(string type)
        {
            AddSearchTypes(new List<string>() { type }, QueryConjunction.OR);
        }

        public void AddSearchTypes(List<string> types)
        {
            AddSearchTypes(types, QueryConjunction.OR);
        }

        public void AddSearchTypes(List<string> types, QueryConjunction conjunctionBetweenItems)
        {
            foreach(var type in types)
            {

                // Asks the type manager service for the type's derivation tree; the reply is used
                // only when it is a string array. Each tree becomes an OR group joined to earlier
                // parts by conjunctionBetweenItems, so two types give "(tree1) OR (tree2)" by
                // default.
                var findDerivationTreeResult = ClientServerConnection.Instance.ServiceRequestInterop(typeof(ITypeManager).FullName, "FindDerivationTree", new object[] { type, false, true, true }).OperationResult as string[];
                if(findDerivationTreeResult != null)
                {
                    AddSearchItems(findDerivationTreeResult.ToList(), QueryConjunction.OR, conjunctionBetweenItems);
                }
            }
        }

        public void AddSearchObjects(List<ObjectIdentifier> items, QueryConjunction conjunctionBetweenObjectsOfDifferentType)
        {
            if(items == null || items.Count == 0)
            {
                return;
            }

            // Groups the identifiers by TypeFullName into one list per type.
            var itemsById = items.GroupBy<ObjectIdentifier, string>(item => item.TypeFullName).Select<IGrouping<string, ObjectIdentifier>, IGrouping<string, ObjectIdentifier>>(itemsByType => itemsByType).ToDictionary(c => c.Key, c => c.ToList());
            // Each combination takes one object of each type: type A with a1, a2 and type B with
            // b1 give (a1, b1) and (a2, b1).
            IEnumerable<IEnumerable<ObjectIdentifier>> objCartesianProduct = CartesianProduct(itemsById.Values.ToList());
            foreach(var itemCollection in objCartesianProduct)
            {
                // Each combination becomes an AND group of GUID strings, and combinations are
                // joined by OR, giving "(a1 AND b1) OR (a2 AND b1)". A combination holding one
                // object has a single value and so no brackets.
                this.AddSearchItems(itemCollection.Select(c => c.Guid.ToString()).ToList(), QueryConjunction.AND);
            }
        }

        public bool SaveValues { get; set; }

        /// <summary>
        /// Starts from one empty combination and extends every combination so far by each item of
        /// the next sequence, so the count is the product of the sequence lengths. The result is
        /// lazy. An empty input yields one empty combination, which AddSearchItems ignores.
        /// </summary>
        private IEnumerable<IEnumerable<T>> CartesianProduct<T>(IEnumerable<IEnumerable<T>> sequences)
        {
            IEnumerable<IEnumerable<T>> seed = new IEnumerable<T>[] { Enumerable.Empty<T>() };
            return sequences.Aggregate(
              seed,
              (accumulator, sequence) =>
                  accumulator.SelectMany(
                      accseq => sequence,
                      (accseq, item) => accseq.Concat(new[] { item })));
        }
        #endregion

        /// <summary>
        /// Keeps the given list itself rather than a copy, so later additions through this helper
        /// also change the caller's list.
        /// </summary>
        public ObjectSearchHelper(List<SearchPart> items)
        {
            _parts = items;
        }

        public string GenerateSearchString()
        {
            // Stays null, not an empty string, when there are no parts.
            string ret = null;
            if (_parts != null && _parts.Count > 0)
            {
                StringBuilder xmlString = new StringBuilder();
                QueryConjunction conj;
                for (int i = 0; i < _parts.Count; i++)
                {
                    SearchPart part = _parts[i];
                    // The first element is always written with NONE, whatever conjunction it
                    // stores, so the filter never starts with a conjunction.
                    if (i == 0)
                    {
                        conj = QueryConjunction.NONE;
                    }
                    else
                    {
                        conj = part.Conjunction;
                    }

                    // The value is XML-escaped, the conjunction is written as its enum name, and
                    // the bracket as "(", ")" or empty.
                    xmlString.AppendFormat(XML_OBJECT_PARTS_FORMAT, NodeName, System.Security.SecurityElement.Escape(part.Item), conj, XmlSearchHelper.ConvertParenOptionToString(part.Paren));
                }
                ret = string.Format(XML_QUERY_FORMAT, xmlString.ToString());
            }
            return ret;
        }

        public List<SearchPart> SearchParts { get { return _parts; } }

        /// <summary>
        /// Returns a new list of the values in order, or an empty list when the parts are null.
        /// </summary>
        public List<string> Items { get { return _parts == null ? new List<string>() : _parts.Select(c => c.Item).ToList(); } }

        public string NodeName { get; set; }

        /// <summary>
        /// Check if there is anything in ObjectSearchHelper to perform search on.
        /// </summary>
        public bool HasValue
        {
            get
            {
                return _parts != null && _parts.Count > 0;
            }
        }

        private void ParseXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xml);
            XmlElement rootElement = xmldoc.DocumentElement;
            // Only "object" elements directly under the root are read.
            XmlNodeList objectNodeList = rootElement.SelectNodes("object");
            // Cleared so that a document without object elements leaves the helper empty, with
            // HasValue false and GenerateSearchString returning null.
            _parts = null;
            foreach (XmlNode objectNode in objectNodeList)
            {
                if (_parts == null || _parts.Count == 0)
                {
                    _parts = new List<SearchPart>();
                    // NodeName is the name of the first element's first attribute, which is where
                    // GenerateSearchString writes the value. The first attribute of each element
                    // supplies that element's value.
                    NodeName = objectNode.Attributes[0].Name;
                }
                // Enum.Parse throws when Conjunction is not a QueryConjunction name, and a missing
                // Conjunction or Paren attribute makes the Value access throw.
                SearchPart thing = new SearchPart(
                    objectNode.Attributes[0].Value,
                    (QueryConjunction)Enum.Parse(typeof(QueryConjunction), objectNode.Attributes["Conjunction"].Value),
                    XmlSearchHelper.ConvertStringToParenOption(objectNode.Attributes["Paren"].Value));
                _parts.Add(thing);
            }
        }
    }
}
