/*
 * Builds SQL scripts that regenerate procedure and type templates for a UDF table, plus an UPDATE
 * that rewrites that table's column list in the stored sync scope configuration.
 * GenerateUDFUpdateSqlScripts sorts the columns, finds ObjectID's @P_n parameter, and passes each
 * template name in UpdateUDFProcReplaceList to CreateProcAndReplaceTags, which loads the resource
 * text and replaces placeholder tokens with lists from the string helpers. It then reads the scope
 * XML from [Sync].[scope_config], replaces the adapter's Col elements with ones from
 * GenScopeAdapterColumns, and appends the UPDATE. Parameter numbers in the templates and the
 * adapter XML must agree, so they come from positions in the sorted column list.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace LanneDex.SqlTools.SqlSyncProvisionHelper {
    public class SqlProcModifier {
        private static string[] ObjectIDProcReplaceList = { "SelChngProcUdf", "SelRowProc", "DelProc", "DelMetaProc", "InsMetaProc", "UpdMetaProc" };

        private static string[] ColsIDProcReplaceList = { "InsProc", "UpdProc" };

        private static string[] ReplaceBaseNamesList = { "SelChngProc", "SelRowProc"};

        /// <summary>
        /// Resource names of the templates GenerateUDFUpdateSqlScripts rebuilds; its result holds
        /// one script per entry, in this order, followed by the scope update, so 13 strings in all.
        /// </summary>
        private static string[] UpdateUDFProcReplaceList = { "BulkType", "SelChngProcUdfTrackingPartitionID", "SelRowProc", "DelProc",
            "DelMetaProc", "InsProc", "InsMetaProc", "UpdProc", "UpdMetaProc", "BulkDelProc", "BulkInsProc", "BulkUpdProc" };

        public static string[] StoredProcAndTriggerList = { "InsProc", "UpdProc", "DelProc", "DelMetaProc", "InsMetaProc", "UpdMetaProc",
            "BulkDelProc", "BulkInsProc", "BulkUpdProc", "SelChngProc", "SelRowProc", "InsTrig", "UpdTrig", "DelTrig" };

        public static System.Collections.Generic.Dictionary<string, string> selChangeSelect = new System.Collections.Generic.Dictionary<string, string>() {
            { "UDF", "SelChngProcUdfTrackingPartitionID" }
        };

        public static string[] OutputGroupProcs = { "InsProc", "UpdProc", "DelProc", "DelMetaProc", "InsMetaProc", "UpdMetaProc",
            "BulkDelProc", "BulkInsProc", "BulkUpdProc", "SelRowProc" };

        /// <summary>
        /// Fixed column names swapped in by CreateProcAndReplaceTags when newUDF is set and
        /// blankUDF is not; they must stay in step with NewUdfColDataWithType. Being a shared
        /// static list, it is reordered if that call also has showEquiv, since AllFieldsEquivalence
        /// sorts allColumns in place.
        /// </summary>
        private static System.Collections.Generic.List<string> NewUdfCols = new System.Collections.Generic.List<string>() { "__UDF__", "ObjectID" };

        /// <summary>
        /// Typed partner of NewUdfCols: __UDF__ as a non-null bit and ObjectID as a non-null int,
        /// which give "[Bit]" and "[Int]" through sqlTypeFormat.
        /// </summary>
        private static System.Collections.Generic.List<UDFColumn> NewUdfColDataWithType = new System.Collections.Generic.List<UDFColumn>() {
            new UDFColumn("__UDF__", "Bit", 0, false),
            new UDFColumn("ObjectID", "Int", 0, false)
        };

        /// <summary>
        /// Placeholder tokens looked for in template text; CreateProcAndReplaceTags replaces each
        /// with a generated list, e.g. this one with "[base].[A]," and "[base].[B]" on separate
        /// lines.
        /// </summary>
        private const string AllFieldsBracketedWithBaseTag = "ALL_FIELDS_BRACKETED";
        private const string AllFieldsBracketedWithBaseTagNoObjectID = "BASE_EXISTING_SYNC_COLUMN_LIST";
        /// <summary>
        /// Becomes "changes.[A]" entries, with no brackets around the changes prefix.
        /// </summary>
        private const string AllFieldsChangesNoBracketsTag = "ALL_FIELDS_CHANGES_NOBRACKETS";
        private const string AllFieldsParamWithTypeTag = "ALL_FIELDS_PARAM_WITH_TYPE";
        private const string AllFieldsParamNoTypeTag = "ALL_FIELDS_PARAM_NO_TYPE";
        private const string AllFieldsBracketedTag = "ALL_FIELDS_ONLY_BRACKETED";
        private const string AllFieldsEquivalenceNoObjectIDTag = "ALL_FIELDS_EQUIVALENCE_NOOBJECTID";
        /// <summary>
        /// Becomes column definitions such as "[A] [int] NOT NULL" taken from the full typed column
        /// list.
        /// </summary>
        private const string AllFieldsTypeNullableTag = "ALL_FIELDS_WITH_TYPE_WITH_NULLABLE";

        /// <summary>
        /// Returns a new document copied from xDoc.
        /// </summary>
        private static System.Xml.Linq.XDocument ModifyScopeTable(System.Xml.Linq.XDocument xDoc, System.Xml.Linq.XElement replaceTableAdapterElement) {
            return new System.Xml.Linq.XDocument(xDoc);
        }

        private static string ReplaceParams(System.Collections.Generic.List<string> columns) {
            var retList = new System.Text.StringBuilder();
            for (var i = 0; i < columns.Count; i++)
            {
                retList.Append("@P_");
                retList.Append((i + 1).ToString());
                if (i < (columns.Count - 1))
                {
                    retList.Append(",");
                    retList.Append(Environment.NewLine);
                }
            }

            return retList.ToString();
        }

        private static string ReplaceParams(System.Collections.Generic.List<UDFColumn> columns, bool includeType) {
            var retList = new System.Text.StringBuilder();
            var counter = 1;
            foreach (var column in columns) {
                retList.Append("@P_");
                retList.Append(counter.ToString());
                if (includeType)
                {
                    retList.Append(" ");
                    retList.Append(column.sqlTypeFormat);
                }
                // The 1-based counter equals Count only on the last entry, so nothing follows it.
                if (counter < columns.Count)
                {
                    retList.Append(",");
                    retList.Append(Environment.NewLine);
                }

                counter++;
            }

            return retList.ToString();
        }
        /// <summary>
        /// Builds one bracketed column definition per column with its type and nullability, e.g. a
        /// nullable nvarchar Name of Size 4001 gives "[Name] [nvarchar](max) NULL"; order follows
        /// the list as passed.
        /// </summary>
        private static string ReplaceFieldsTypeAndNull(System.Collections.Generic.List<UDFColumn> columns)
        {
            var retList = new System.Text.StringBuilder();
            var counter = 1;
            foreach (var column in columns)
            {
                retList.Append("[" + column.Name + "] ");
                retList.Append(column.sqlTypeFormat);
                retList.Append(column.Nullable ? " NULL" : " NOT NULL");
                if (counter < columns.Count)
                {
                    retList.Append(",");
                    retList.Append(Environment.NewLine);
                }

                counter++;
            }

            return retList.ToString();
        }
        /// <summary>
        /// Gives "[base].[Col]" entries for every column but ObjectID, which is matched ignoring
        /// case.
        /// </summary>
        private static string StringOfColumnsPrependBaseSkipObjectID(System.Collections.Generic.List<string> columns)
        {
            var retList = new System.Text.StringBuilder();
            retList.Append(ReplaceColumnList(columns, "base", true, new System.Collections.Generic.List<string>() { "ObjectID" }, true));

            return retList.ToString();
        }
        /// <summary>
        /// Passes prependBrackets false, so entries read "changes.[Col]" rather than
        /// "[changes].[Col]".
        /// </summary>
        protected static string AllFieldsChange(System.Collections.Generic.List<string> columns) {
            return ReplaceColumnList(columns, "changes", false, null, true);
        }
        /// <summary>
        /// An empty prepend turns the prefix off, giving just "[Col]" entries.
        /// </summary>
        protected static string AllFieldsBracketed(System.Collections.Generic.List<string> columns)
        {
            return ReplaceColumnList(columns, string.Empty, false, null, true);
        }

        private static string ReplaceColumnListNameEqNumber(System.Collections.Generic.List<string> columns, bool prependBrackets, System.Collections.Generic.List<string> skips) {
            var startPre = prependBrackets ? "[" : "";
            var endPre = prependBrackets ? "]" : "";
            var retList = new System.Text.StringBuilder();
            var firstColumn = true;
            string number;
            for (var i = 0; i < columns.Count; i++)
            {
                if (skips == null || !skips.Contains(columns[i], StringComparer.OrdinalIgnoreCase))
                {
                    // The separator goes before each kept column but the first, so a skipped first
                    // column leaves no leading comma.
                    if (!firstColumn)
                    {
                        retList.Append(",");
                        retList.Append(Environment.NewLine);
                    }
                    firstColumn = false;
                    number = (i + 1).ToString();
                    if (prependBrackets)
                    {
                        retList.Append(startPre);
                    }
                    retList.Append(columns[i]);
                    if (prependBrackets)
                    {
                        retList.Append(endPre);
                    }
                    retList.Append(" = @P_");
                    retList.Append(number);
                }
            }

            return retList.ToString();
        }
        /// <summary>
        /// A prepend of "base" with brackets gives "[base].[Col]"; an empty prepend gives just
        /// "[Col]"; skipped names are matched ignoring case.
        /// </summary>
        private static string ReplaceColumnList(System.Collections.Generic.List<string> columns, string prepend, bool prependBrackets, System.Collections.Generic.List<string> skips, bool postBrackets) {
            var retList = new System.Text.StringBuilder();
            var startPre = prependBrackets ? "[" : "";
            var endPre = prependBrackets ? "]" : "";
            // Only the empty string turns the prefix off; any other prepend is written, with a
            // dot, before every column.
            var prependIncluded = prepend != string.Empty;
            var startPost = postBrackets ? "[" : "";
            var endPost = postBrackets ? "]" : "";

            var firstColumn = true;
            for (int i = 0; i < columns.Count; i++)
            {
                if (skips == null || !skips.Contains(columns[i], StringComparer.OrdinalIgnoreCase))
                {
                    if (!firstColumn)
                    {
                        retList.Append(",");
                        retList.Append(Environment.NewLine);
                    }
                    firstColumn = false;
                    if (prependIncluded) {
                        retList.Append(startPre + prepend + endPre + ".");
                    }
                    retList.Append(startPost);
                    retList.Append(columns[i]);
                    retList.Append(endPost);
                }
            }

            return retList.ToString();
        }
        private static string AllFieldsEquivalence(System.Collections.Generic.List<string> columns, bool skipObjectID)
        {
            var retList = new System.Text.StringBuilder();
            var firstColumn = true;
            // Sorting in place reorders the caller's list and fixes the numbers: [B, ObjectID, A]
            // sorts to [A, B, ObjectID] and, with skipObjectID, gives "[A] = @P_1," and "[B] =
            // @P_2", number 3 being left out.
            columns.Sort();
            for (int i = 0; i < columns.Count; i++)
            {
                // The ObjectID test lowercases with the current culture and is not applied at all
                // when skipObjectID is false.
                if (!skipObjectID || columns[i].ToLower() != "objectid")
                {
                    if (!firstColumn)
                    {
                        retList.Append(",");
                        retList.Append(Environment.NewLine);
                    }
                    firstColumn = false;
                    retList.Append("[" + columns[i] + "] = @P_" + (i + 1));
                }
            }

            return retList.ToString();
        }
        /// <summary>
        /// Writes "[Col] = changes.[Col]" per column in list order, with no parameters and no
        /// sorting.
        /// </summary>
        private static string AllFieldsEquivalencePrependChanges(System.Collections.Generic.List<string> columns, bool skipObjectID)
        {
            var retList = new System.Text.StringBuilder();
            var firstColumn = true;
            for (int i = 0; i < columns.Count; i++)
            {
                if (!skipObjectID || columns[i].ToLower() != "objectid")
                {
                    if (!firstColumn)
                    {
                        retList.Append(",");
                        retList.Append(Environment.NewLine);
                    }
                    firstColumn = false;
                    retList.Append("[" + columns[i] + "] = changes.[" + columns[i] + "]");
                }
            }

            return retList.ToString();
        }

        /// <summary>
        /// Reads the scope configuration from the database but runs none of the scripts it returns;
        /// the caller executes them, and its columnList comes back sorted.
        /// </summary>
        public static string[] GenerateUDFUpdateSqlScripts(string curUdfName, string curSchemaName, string curScopeName, System.Collections.Generic.List<UDFColumn> columnList, string sqlConnectionString)
        {
            var retList = new System.Collections.Generic.List<string>();

            // Sorting by Name through the culture-aware IComparable fixes the @P_n numbering: parameter
            // n is the nth column in this order, so every generated procedure and the adapter's
            // param attributes must use the same sorted list.
            columnList.Sort();
            // idIndex is the position of ObjectID, matched ignoring case, in sorted order:
            // [Amount, Name, ObjectID] gives 2 and so "@P_3", the number the templates and the
            // adapter XML give that column.
            var idIndex = 0;
            for (; idIndex < columnList.Count; idIndex++)
            {
                if (string.Compare(columnList[idIndex].Name, "objectid", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    break;
                }
            }
            // If no column is named ObjectID, idIndex ends at Count and this names a parameter one
            // past the last, e.g. 3 columns gives "@P_4".
            var objectIDParamIndex = "@P_" + (idIndex + 1);
            // Names only, in the same sorted order; this one list serves as both
            // synchronizedColumns and allColumns, so CreateProcAndReplaceTags trims nothing from
            // columnList.
            var allColumns = new System.Collections.Generic.List<string>(columnList.Select(
                        c =>
                        {
                            return c.Name;
                        }));

            // Each template is built with blankUDF set, so "UDF" is cut from its text and the
            // passed lists are used; showEquiv is false, so the base-list tag keeps list order,
            // and PARTITION_TABLE takes the trimmed name since tableHasPartionID is false.
            foreach (var procToUpdate in UpdateUDFProcReplaceList)
            {
                // The UDF suffix is cut from the table name to get the partition table, e.g.
                // "ORDERSUDF" becomes "ORDERS"; names shorter than three characters throw here.
                retList.Add(CreateProcAndReplaceTags(curSchemaName.ToUpperInvariant(), curUdfName.ToUpperInvariant(), allColumns, allColumns, procToUpdate, columnList, false, curUdfName.Substring(0, curUdfName.Length - 3).ToUpperInvariant(), true, objectIDParamIndex, false, false));
            }

            // ObjectID is the only column flagged pk in the rebuilt adapter; the others get
            // null="true" only when nullable.
            var adapterInfo = GenScopeAdapterColumns(columnList, new string[] { "ObjectID" });
            // The Col fragments have no single root, so they are wrapped in a Cols element for
            // Parse; an empty column list still parses as an empty element.
            adapterInfo = "<Cols> " + adapterInfo + " </Cols>";
            var newAdapterDescription = System.Xml.Linq.XElement.Parse(adapterInfo);
            // Returns null when the scope has no config row, and the Descendants call then throws.
            var scopeXml = scopeDocFromScopeName(curScopeName, sqlConnectionString);
            var fullUdfName = "[" + curSchemaName + "].[" + curUdfName + "]";
            // First throws when the scope has no adapter whose Name matches "[schema].[table]"
            // ignoring case.
            var adapter = scopeXml.Descendants("Adapter").Where(x => x.Attribute("Name").Value.Equals(fullUdfName, StringComparison.OrdinalIgnoreCase)).First();
            // All old Col elements go, so the adapter's column list is exactly the new columns,
            // and they are inserted ahead of FilterClause to keep that element last.
            adapter.Descendants().Where(e => e.Name == "Col").Remove();
            adapter.Descendants("FilterClause").First().AddBeforeSelf(newAdapterDescription.DescendantNodes());
            // The XML and the scope name are put into the SQL text, so single quotes are doubled
            // to keep the literals closed.
            var scopeUpdate = string.Format("update [Sync].[scope_config] set [config_data] = '{0}' where config_id = (select [scope_config_id] from [Sync].[scope_info] with (nolock) where sync_scope_name = '{1}')", scopeXml.ToString().Replace("'", "''"), (curScopeName ?? string.Empty).Replace("'", "''"));
            // The scope update is always the last script, after one script per template in
            // UpdateUDFProcReplaceList.
            retList.Add(scopeUpdate);

            return retList.ToArray();
        }

        /// <summary>
        /// Returns null when the query finds no row or config_data is not a string.
        /// </summary>
        private static System.Xml.Linq.XDocument scopeDocFromScopeName(string name, string connectionString) {
            // The finally block closes and disposes the connection whether the query returns a
            // row, finds nothing or throws; exceptions still reach the caller.
            System.Data.SqlClient.SqlConnection conn = null;
            try
            {
                conn = new System.Data.SqlClient.SqlConnection(connectionString);
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.Text;
                // The config row is found through scope_info by scope name, with a subquery
                // returning its scope_config_id.
                cmd.CommandText = "select [config_data] from [Sync].[scope_config] with (nolock) where config_id = (select [scope_config_id] from [Sync].[scope_info] with (nolock) where sync_scope_name = @scopeName)";
                // An empty string stands in for a null scope name because a parameter with a null
                // value is not sent.
                cmd.Parameters.AddWithValue("@scopeName", name ?? string.Empty);
                // ExecuteScalar reads the first column of the first row; a database NULL comes
                // back as DBNull, which the as cast turns into null.
                var scopeData = cmd.ExecuteScalar() as string;
                if (scopeData != null)
                {
                    // Parse throws if config_data is not well-formed XML.
                    return System.Xml.Linq.XDocument.Parse(scopeData);
                }
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }

            return null;
        }
        /// <summary>
        /// Runs the template named s through plain text replacement, so the order matters: a tag
        /// that contains another tag must be replaced first, e.g. ALL_FIELDS_BRACKETED before the
        /// shorter tags.
        /// </summary>
        private static string CreateProcAndReplaceTags(string curSchemaName, string curTableName, System.Collections.Generic.List<string> synchronizedColumns, System.Collections.Generic.List<string> allColumns,
            string s, System.Collections.Generic.List<UDFColumn> columnData, bool tableHasPartionID, string tableForPartitionID, bool blankUDF = false, string ObjectIDParamIndex = "@P_2", bool showEquiv = true, bool newUDF = false)
        {
            var fullContent = "";

            // The template text is the resource string whose name is s.
            fullContent += LanneDex.SqlTools.SqlSyncProvisionHelper.Properties.Resources.ResourceManager.GetString(s);
            // newUDF only matters when blankUDF is false; it replaces all three passed lists with
            // the fixed __UDF__ and ObjectID set.
            if (!blankUDF) {
                if (newUDF) {
                    allColumns = NewUdfCols;
                    synchronizedColumns = NewUdfCols;
                    columnData = NewUdfColDataWithType;
                }
            } else {
                // Every "UDF" in the template text is removed, including inside longer words and
                // names.
                fullContent = fullContent.Replace("UDF", "");
            }
            // The UDF strip above runs before any name is inserted, so a table name like ORDERSUDF
            // keeps its suffix in the output.
            fullContent = fullContent.Replace("EXISTING_TABLE", curTableName);
            // With tableHasPartionID the partition table is the table itself; otherwise
            // tableForPartitionID is used.
            fullContent = fullContent.Replace("PARTITION_TABLE", tableHasPartionID ? curTableName : tableForPartitionID);
            fullContent = fullContent.Replace("EXISTING_SCHEMA", curSchemaName);
            // This copy keeps the full column list; columnData itself is trimmed in place below to
            // the synchronized columns, which also changes the caller's list.
            var sOrig = new System.Collections.Generic.List<UDFColumn>(columnData);
            // Names are compared with synchronizedColumns ignoring case.
            columnData.RemoveAll(
                c => {
                    return !synchronizedColumns.Contains(c.Name, StringComparer.OrdinalIgnoreCase);
                }
            );

            fullContent = fullContent.Replace(AllFieldsBracketedWithBaseTag, ReplaceColumnList(allColumns, "base", true, null, true));
            fullContent = fullContent.Replace(AllFieldsChangesNoBracketsTag, AllFieldsChange(allColumns));
            // Typed parameters follow sOrig order, so they line up with the @P_n numbers only when
            // the caller sorted columnData as allColumns is sorted.
            fullContent = fullContent.Replace(AllFieldsParamWithTypeTag, ReplaceParams(sOrig, true));
            // Untyped parameters depend on allColumns only through its count, @P_1 to @P_n.
            fullContent = fullContent.Replace(AllFieldsParamNoTypeTag, ReplaceParams(allColumns));
            fullContent = fullContent.Replace(AllFieldsBracketedTag, AllFieldsBracketed(allColumns));
            if (showEquiv) {
                // AllFieldsEquivalence sorts allColumns in place, and the later replacements see
                // that order.
                fullContent = fullContent.Replace(AllFieldsBracketedWithBaseTagNoObjectID, AllFieldsEquivalence(allColumns, true));
            } else {
                // Without showEquiv this tag gets "[base].[Col]" entries in list order, minus
                // ObjectID.
                fullContent = fullContent.Replace(AllFieldsBracketedWithBaseTagNoObjectID, ReplaceColumnList(allColumns, "base", true, new System.Collections.Generic.List<string>() { "ObjectID" }, true));
            }
            // Numbers follow allColumns positions, already sorted if showEquiv ran, and ObjectID's
            // number is left as a gap.
            fullContent = fullContent.Replace(AllFieldsEquivalenceNoObjectIDTag, ReplaceColumnListNameEqNumber(allColumns, true, new System.Collections.Generic.List<string>() { "ObjectID" }));
            // Column definitions use sOrig, so they include columns trimmed from columnData above.
            fullContent = fullContent.Replace(AllFieldsTypeNullableTag, ReplaceFieldsTypeAndNull(sOrig));
            fullContent = fullContent.Replace("ALLFIELDS_EQUIVALENCE_PREPEND_CHANGES_SKIP_OBJECTID", AllFieldsEquivalencePrependChanges(allColumns, true));
            // The caller's ObjectID parameter goes in last; the default "@P_2" matches ObjectID's
            // second place in NewUdfCols.
            fullContent = fullContent.Replace("OBJECT_ID_STRINGINDEXVALUE", ObjectIDParamIndex);

            return fullContent;
        }

        private static string GenScopeAdapterColumns(System.Collections.Generic.List<UDFColumn> columns, string[] pkeys)
        {
            var retList = new System.Text.StringBuilder();

            // OrderBy makes a sorted copy, so the caller's list keeps its order.
            var sortedColumns = columns.OrderBy(n => { return n.Name; }).ToList();
            var counter = 1;
            foreach (var column in sortedColumns)
            {
                retList.Append("<Col name=\"" + column.Name + "\" type=\"" + column.PTypeString + "\"");
                // Size, prec and scale attributes are added only for nvarchar, decimal and
                // varbinary, matched ignoring case.
                if (string.Compare(column.PTypeString, "nvarchar", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    retList.Append(" size=\"");
                    // Any nvarchar over 4000 becomes max, the same rule that sqlTypeFormat uses.
                    retList.Append(column.Size > 4000 ? "max" : column.Size.ToString());
                    retList.Append("\"");
                }
                else if (string.Compare(column.PTypeString, "decimal", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    retList.Append(" prec=\"18\" scale=\"");
                    retList.Append(column.Size);
                    retList.Append("\"");
                }
                else if (string.Compare(column.PTypeString, "varbinary", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    retList.Append(" size=\"max\"");
                }
                // pk and null are exclusive: a key column never gets null="true" even if Nullable.
                if (pkeys.Contains(column.Name, StringComparer.OrdinalIgnoreCase))
                {
                    retList.Append(" pk=\"true\"");
                }
                else if (column.Nullable)
                {
                    retList.Append(" null=\"true\"");
                }
                retList.Append(" param=\"@P_" + counter + "\"");
                retList.Append("/>");
                counter++; 
                // Every Col element except the last is followed by a newline.
                if (counter <= columns.Count)
                {
                    retList.Append(Environment.NewLine);
                }
            }

            return retList.ToString();
        }

        /// <summary>
        /// Collects the Name attribute of every Adapter element in document order.
        /// </summary>
        private static System.Collections.Generic.List<string> TableNamesFromXml(System.Xml.Linq.XDocument xDoc) {
            var tColTableNameParms = new System.Collections.Generic.Dictionary<string, System.Xml.Linq.XElement>();
            var tableNameList = new System.Collections.Generic.List<string>();

            tColTableNameParms.Clear();
            foreach (var adapter in xDoc.Descendants("Adapter"))
            {
                tableNameList.Add(adapter.Attribute("Name").Value);
                // The dictionary is keyed by name, so two adapters with the same Name make Add
                // throw, and an adapter without a Name attribute throws before that.
                tColTableNameParms.Add(adapter.Attribute("Name").Value, adapter);
            }

            return tableNameList;
        }
    }
}
