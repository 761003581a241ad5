/*
 * Carries the filters for an audit search and turns them into the fixed-order argument array for
 * the audit stored procedure. Initialize gives every list and search helper a non-null starting
 * value, which GenerateReportParams and the QueryParamsAsString setter rely on.
 * GenerateReportParams fills gaps with defaults: open-ended times, operator name versus GUIDs, and
 * object GUIDs taken from SearchObjectIdentifiers. QueryParamsAsString writes these filters to XML
 * and reads them back, so saved criteria can be restored.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using System.Xml;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Allow parameters to be passed to a stored procedure with a fixed order of parameters
    /// </summary>   
    public class AuditQuerySPParams : ReportQuerySPParams, IHistoricalQueryParams
    {
        #region SPParameterNames

        /// <summary>
        /// Used in serialization
        /// </summary>
        public const string ObjectNameNode = "ObjectName";
        public const string ObjectTypeNode = "ObjectType";
        public const string ObjectGUIDNode = "ObjectGUID";

        #endregion

        /// <summary>
        /// Initializes an instance of the AuditQuerySPParams class with the default values
        /// </summary>
        public AuditQuerySPParams()
            : base(ObservableCollectionCriteria.SearchType.Audit)
        {
            // Runs after the base constructor has set the search type to Audit, so the collections
            // exist before any caller touches them.
            Initialize();
        }

        /// <summary>
        /// The audit search has no analytic query, so it has no procedure name here and
        /// GenerateAnalyticParams returns null.
        /// </summary>
        public override string AnalyticSP { get { return null; } }

        /// <summary>
        /// Execute SP name for the object to call
        /// </summary>
        public override string ExecuteSP { get { return "TORLEVO.Enterprise.Common.Audit.AuditQuerySP"; } }

        private void Initialize()
        {
            OperatorGuids = new List<Guid>();
            MessageTypes = new List<string>();
            // Each helper gets the XML node name that its GenerateSearchString output is built
            // around.
            SearchNames = new ObjectSearchHelper() { NodeName = ObjectNameNode };
            SearchObjects = new ObjectSearchHelper() { NodeName = ObjectGUIDNode };
            SearchTypes = new ObjectSearchHelper() { NodeName = ObjectTypeNode };
            SearchObjectIdentifiers = new List<ObjectIdentifier>();
        }

        public List<Guid> OperatorGuids { get; set; }

        public string OperatorName { get; set; }

        public override object[] GenerateReportParams()
        {
            // If no object GUIDs were set on the helper, it is rebuilt from the GUID of each entry
            // in SearchObjectIdentifiers, so callers can supply either one.
            if (!SearchObjects.HasValue)
            {
                SearchObjects = new ObjectSearchHelper(
                    SearchObjectIdentifiers.Select(
                        c => c.Guid.ToString()).ToList(), ObjectGUIDNode);
            }

            // The element order must match the stored procedure's parameter order. An unset
            // UTCStart (MinValue or MaxValue) is replaced by the smallest SQL datetime value and
            // also written back to the property. An unset UTCEnd becomes the current UTC time for
            // this call only. OperatorName is sent only when there are no operator GUIDs, so a
            // non-empty GUID list wins.
            return new object[] {
                MessageTypes == null?null:MessageTypes.ToArray(),
                UTCStart == DateTime.MinValue || UTCStart == DateTime.MaxValue ?(UTCStart = SqlDateTime.MinValue.Value):UTCStart,
                UTCEnd == DateTime.MinValue  || UTCEnd == DateTime.MaxValue ?DateTime.UtcNow:UTCEnd,
                OperatorGuids == null || OperatorGuids.Count == 0?OperatorName:null,
                OperatorGuids == null?null:OperatorGuids.Select(c=>(object)c).ToArray(),
                SearchNames.GenerateSearchString(),
                SearchObjects.GenerateSearchString(),
                SearchTypes.GenerateSearchString(),
            };
        }

        public override object[] GenerateAnalyticParams()
        {
            return null;
        }

        public override string QueryParamsAsString
        {
            get
            {
                // The root element carries the full name of CoreReport, and the setter reads every
                // field from under whatever root it finds.
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("<{0}>", typeof(CoreReport).FullName);
                sb.Append("<MessageTypes>");
                foreach (var item in MessageTypes)
                {
                    sb.AppendFormat("<MessageType>{0}</MessageType>", item);
                }
                sb.Append("</MessageTypes>");
                sb.AppendFormat("<SearchNames>{0}</SearchNames>", SearchNames.GenerateSearchString());
                // Search types are stored only when the helper's SaveValues flag is set; otherwise
                // the element is written empty.
                sb.AppendFormat("<SearchTypes>{0}</SearchTypes>", SearchTypes.SaveValues ? SearchTypes.GenerateSearchString() : null);
                sb.Append("<SearchObjects>");
                // Object filters are saved from SearchObjectIdentifiers in their encoded form, not
                // from the SearchObjects helper.
                if (SearchObjects != null && SearchObjectIdentifiers.Count > 0)
                {
                    foreach (var item in SearchObjectIdentifiers)
                    {
                        sb.AppendFormat("<SearchObject>{0}</SearchObject>", item.ToEncodedString());
                    }
                }
                sb.Append("</SearchObjects>");
                // Times are stored as tick counts so that the setter can rebuild them exactly with
                // new DateTime(long).
                sb.AppendFormat("<UTCStart>{0}</UTCStart>", UTCStart.Ticks);
                sb.AppendFormat("<UTCEnd>{0}</UTCEnd>", UTCEnd.Ticks);
                sb.AppendFormat("<ReportType>{0}</ReportType>", ReportType);
                sb.AppendFormat("<OperatorName>{0}</OperatorName>", OperatorName);
                sb.Append("<OperatorGUIDs>");
                if (OperatorGuids != null && OperatorGuids.Count > 0)
                {
                    foreach (var item in OperatorGuids)
                    {
                        sb.AppendFormat("<OperatorGUID>{0}</OperatorGUID>", item);
                    }
                }
                sb.Append("</OperatorGUIDs>");
                sb.AppendFormat("</{0}>", typeof(CoreReport).FullName);
                return sb.ToString();
            }
            set
            {
                // The setter adds to the existing lists and does not clear them first, so loading
                // into a used instance merges the old and new entries. Elements that are missing
                // leave their property unchanged.
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(value);
                XmlElement root = xDoc.DocumentElement;

                XmlNode messageTypes = root.SelectSingleNode("MessageTypes");

                if (messageTypes != null)
                {
                    foreach (XmlNode item in messageTypes.ChildNodes)
                    {
                        MessageTypes.Add(item.InnerText);
                    }
                }
                var node = root.SelectSingleNode("SearchNames");
                if (node != null) { SearchNames = new ObjectSearchHelper(node.InnerXml); }
                node = root.SelectSingleNode("SearchTypes");
                if (node != null) { SearchTypes = new ObjectSearchHelper(node.InnerXml); }
                node = root.SelectSingleNode("SearchObjects");
                if (node != null)
                {
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        SearchObjectIdentifiers.Add(new ObjectIdentifier(item.InnerText));
                    }
                }
                node = root.SelectSingleNode("UTCStart");
                // A DateTime built from ticks has an unspecified Kind, even though the value was
                // written from a UTC property.
                if (node != null) { UTCStart = new DateTime(Convert.ToInt64(node.InnerText)); }
                node = root.SelectSingleNode("UTCEnd");
                if (node != null) { UTCEnd = new DateTime(Convert.ToInt64(node.InnerText)); }
                node = root.SelectSingleNode("ReportType");
                // Enum.Parse throws if the stored text is not a member name or value of
                // SearchType.
                if (node != null) { ReportType = (ObservableCollectionCriteria.SearchType)Enum.Parse(typeof(ObservableCollectionCriteria.SearchType), node.InnerText); }
                node = root.SelectSingleNode("OperatorGUIDs");
                if (node != null)
                {
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        OperatorGuids.Add(new Guid(item.InnerText));
                    }
                }
                node = root.SelectSingleNode("OperatorName");
                if (node != null)
                {
                    OperatorName = node.InnerText;
                }

            }
        }

        #region IAuditQueryCriteria Members

        /// <summary>
        /// Gets or sets the message type. This determines filtering of the returned audit records. Filtering logic does not check
        /// if this is null.
        /// </summary>
        public List<string> MessageTypes { get; set; }

        /// <summary>
        /// Gets or sets the UTC time stamp for the start of the search.
        /// </summary>
        public DateTime UTCStart { get; set; }

        /// <summary>
        /// Gets or sets the UTC time stamp for the end of the search.
        /// </summary>
        public DateTime UTCEnd { get; set; }

        /// <summary>
        /// Returns the searchNames.
        /// </summary>        
        public ObjectSearchHelper SearchNames { get; set; }

        /// <summary>
        /// Returns the searchObjectIDs.
        /// </summary>        
        public ObjectSearchHelper SearchObjects { get; set; }

        /// <summary>
        /// Returns the searchTypes.
        /// </summary>        
        public ObjectSearchHelper SearchTypes { get; set; }

        /// <summary>
        /// Returns the searchObjectIDs.
        /// </summary>        
        public List<ObjectIdentifier> SearchObjectIdentifiers { get; set; }
        #endregion
    }
}
