///////////////////////////////////////////////////////////////////////////
//
// DataSelector.cs
//
///////////////////////////////////////////////////////////////////////////
//
// Description:
//      Subset of DataDescriptor used for serialization.
//
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// A serializable DataFetcherReference with a GUID and a list of TableSelector objects.
    /// </summary>
    [DataContract]
    public sealed class DataSelector : DataFetcherReference
    {
        [DataMember]
        private Guid _guid = Guid.Empty;
        [DataMember]
        private List<TableSelector> _selector = new List<TableSelector>();

        public DataSelector() : base() { }

        public DataSelector(DataDescriptor descriptor)
            : base(descriptor)
        {
            CopyFrom(descriptor);
        }

        public Guid GUID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public List<TableSelector> Selector { get { return _selector; } }

        /// <summary>
        /// Copies primary object type, data fetcher type, data fetcher tag, and
        /// a selector list from a specified data descriptor.
        /// </summary>
        /// <param name="descriptor">The source for copying a selector.</param>
        public void CopyFrom(DataDescriptor descriptor)
        {
            PrimaryObjectType = descriptor.PrimaryObjectType;
            DataFetcherType = descriptor.DataFetcherType;
            DataFetcherTag = descriptor.DataFetcherTag;
            GUID = descriptor.DescriptorGuid;
            Selector.Clear();
            // One pair of wrappers is reused, with its Table and Column swapped in for each item,
            // rather than allocating a wrapper per column.
            ExtendedDataTable ctbl = new ExtendedDataTable(null);
            ExtendedDataColumn ccol = new ExtendedDataColumn(null);
            foreach (DataTable tbl in descriptor.DataSchema.Tables)
            {
                ctbl.Table = tbl;
                // Order of tables and columns follows the schema, and every column is recorded
                // whether selected or not.
                var tblSel = new TableSelector(tbl.TableName, ctbl.IsSelected);
                foreach (DataColumn col in tbl.Columns)
                {
                    ccol.Column = col;
                    var fldSel = new FieldSelector(col.ColumnName,
                                                    ccol.TabOrder, 
                                                    ccol.IsSelected,
                                                    ccol.SortOrder);
                    tblSel.Fields.Add(fldSel);
                }
                Selector.Add(tblSel);
            }
        }
        
        /// <summary>
        /// Copies data descriptor extended properties from a specified
        /// selector.
        /// </summary>
        /// <param name="descriptor">The destination of the selector copy.</param>
        /// <remarks>
        /// This method performs no error checking.  Therefore, properties are copied from table and column
        /// extended properties with matching "Naming" names.
        /// </remarks>
        public void CopyTo(DataDescriptor descriptor)
        {
            descriptor.DescriptorGuid = GUID;
            foreach (TableSelector tblSel in Selector)
            {
                ExtendedDataTable ctbl = descriptor.GetTable(tblSel.TableName);
                ExtendedDataColumn ccol = new ExtendedDataColumn(null);
                if (ctbl != null)
                {
                    // Marks every column as unplaced with -1, so the final pass can tell which
                    // ones the selector did not name.
                    foreach (DataColumn col in ctbl.Table.Columns)
                    {
                        ccol.Column = col;
                        ccol.TabOrder = -1;
                    }
                    List<int> busyTabCounts = new List<int>();
                    int maxTabCount = 0;
                    ctbl.IsSelected = tblSel.IsSelected;

                    // Set existing column properties first.
                    foreach (FieldSelector fldSel in tblSel.Fields)
                    {
                        // Fields no longer present in the schema are skipped, so an older selector
                        // can still be applied.
                        ExtendedDataColumn col = descriptor.GetColumn(tblSel.TableName, fldSel.FieldName);
                        if (col != null)
                        {
                            int tabCount = fldSel.TabOrder;
                            // Moves a tab order that is already taken to the next free number, so
                            // duplicates in stored data still give unique positions; for example
                            // 2, 2, 3 becomes 2, 3, 4.
                            for (; busyTabCounts.Contains(tabCount); ++tabCount) ;
                            busyTabCounts.Add(tabCount);
                            maxTabCount = Math.Max(maxTabCount, tabCount);
                            col.IsSelected = fldSel.IsSeleted;
                            col.TabOrder = tabCount;
                            col.SortOrder = fldSel.GetSortOrder();
                        }
                    }

                    // Set properties for columns not explictly named in the selector schema.
                    foreach (DataColumn col in ctbl.Table.Columns)
                    {
                        ccol.Column = col;
                        // Columns missing from the selector are placed after the highest used tab
                        // order, unselected and unsorted.
                        if (ccol.TabOrder < 0)
                        {
                            ccol.TabOrder = ++maxTabCount;
                            ccol.IsSelected = false;
                            ccol.SortOrder = null;
                        }
                    }
                }
            }
        }

        // The index of a column to select, and the search direction for sorting data.
        [Serializable]
        public class FieldSelector
        {
            [DataMember]
            private string _fieldName;
            [DataMember]
            private int _tabOrder;
            [DataMember]
            private bool _selected;
            [DataMember]
            private int _sortOrder = -1;
            [DataMember]
            private int _sortIndex = -1;

            public FieldSelector() { }

            /// <summary>
            /// A non-empty sortOrder must have the form "index direction", for example "1 0"; other
            /// forms throw from Split indexing or Int32.Parse.
            /// </summary>
            public FieldSelector(string fieldName, int tabOrder, bool selected, string sortOrder)
            {
                _fieldName = fieldName;
                _tabOrder = tabOrder;
                _selected = selected;
                if (string.IsNullOrEmpty(sortOrder))
                    SortOrder = SortIndex = -1;
                else
                {
                    var tokens = sortOrder.Split(' ');
                    SortOrder = Int32.Parse(tokens[1]);
                    SortIndex = Int32.Parse(tokens[0]);
                }
            }

            /// <summary>
            /// The string identifier of a data column.
            /// </summary>
            public string FieldName
            {
                get { return _fieldName; }
                set { _fieldName = value; }
            }
            /// <summary>
            /// The position of this column in a tabular display.
            /// </summary>
            public int TabOrder
            {
                get { return _tabOrder; }
                set { _tabOrder = value; }
            }
            /// <summary>
            /// Flags if this item is selected.
            /// </summary>
            public bool IsSeleted
            {
                get { return _selected; }
                set { _selected = value; }
            }
            /// <summary>
            /// The direction in which data will be sorted by this data item.
            /// </summary>
            public int SortOrder
            {
                get { return _sortOrder; }
                set { _sortOrder = value; }
            }
            /// <summary>
            /// The data sort key sequence.
            /// </summary>
            public int SortIndex
            {
                get { return _sortIndex; }
                set { _sortIndex = value; }
            }
            internal string GetSortOrder()
            {
                // A negative sort index means the field is not sorted, and "" is returned,
                // matching what the constructor treats as no sort.
                return _sortIndex >= 0 ? _sortIndex.ToString() + " " + _sortOrder.ToString() : "";
            }
        }

        [Serializable]
        public class TableSelector
        {
            [DataMember]
            private string _tableName;
            [DataMember]
            private bool _selected;
            [DataMember]
            private List<FieldSelector> _fields = new List<FieldSelector>();

            public TableSelector() { }
            public TableSelector(string tableName, bool selected)
            {
                _tableName = tableName;
                _selected = selected;
            }

            public string TableName
            {
                get { return _tableName; }
                set { _tableName = value; }
            }

            public bool IsSelected
            {
                get { return _selected; }
                set { _selected = value; }
            }

            public List<FieldSelector> Fields { get { return _fields; } }
        }

        /// <summary>
        /// Converts a DataSelector into a byte array.
        /// </summary>
        /// <param name="selector">Must be of type DataSelector</param>
        /// <returns></returns>
        public static byte[] Encode(DataSelector selector)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataSelector));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, selector);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Converts a byte array into an object.
        /// </summary>
        /// <param name="encodedSelector">Array of bytes</param>
        /// <returns></returns>
        public static DataSelector Decode(byte[] encodedSelector)
        {
            DataSelector selector = null;
            // Input of 7 bytes or fewer is treated as empty and gives null instead of an attempt
            // to parse it.
            if (encodedSelector != null && encodedSelector.Length > 7)
            {
                using (MemoryStream stream = new MemoryStream(encodedSelector))
                {
                    XmlSerializer srializer = new XmlSerializer(typeof(DataSelector));
                    selector = srializer.Deserialize(stream) as DataSelector;
                }
            }
            return selector;
        }

        /// <summary>
        /// Converts a collection of DataSelector's into a byte array.
        /// </summary>
        public static byte[] EncodeCollection(ICollection<DataSelector> selectors)
        {
            // XmlSerializer is built for the concrete List type, so other collections are copied
            // into a List first; this matches the List type that DecodeCollection reads.
            List<DataSelector> selList = selectors as List<DataSelector>;
            if (selList == null)
            {
                selList = new List<DataSelector>();
                selList.AddRange(selectors);
            }
            XmlSerializer serializer = new XmlSerializer(selList.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, selList);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Converts a byte array into a collection of DataSelectors.
        /// </summary>
        /// <param name="encodedSelectors">Array of bytes</param>
        /// <returns></returns>
        public static ICollection<DataSelector> DecodeCollection(byte[] encodedSelectors)
        {
            ICollection<DataSelector> selectors = null;
            // Short or null input gives null, not an empty collection.
            if (encodedSelectors != null && encodedSelectors.Length > 7)
            {
                using (MemoryStream stream = new MemoryStream(encodedSelectors))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<DataSelector>));
                    selectors = serializer.Deserialize(stream) as ICollection<DataSelector>;
                }
            }
            return selectors;
        }

        /// <summary>
        /// Converts a DataSelector into a string.
        /// </summary>
        /// <param name="selector">Must be of type DataSelector</param>
        /// <returns></returns>
        public static string XmlEncode(DataSelector selector)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataSelector));
            using (TextWriter stream = new StringWriter())
            {
                serializer.Serialize(stream, selector);
                // The output is UTF-16 text from StringWriter, while Encode writes bytes; the two
                // forms are not interchangeable.
                return stream.ToString();
            }
        }

        /// <summary>
        /// Converts a string into an object.
        /// </summary>
        /// <param name="encodedSelector">Array of bytes</param>
        /// <returns></returns>
        public static DataSelector XmlDecode(string encodedSelector)
        {
            DataSelector selector = null;
            if (encodedSelector != null && encodedSelector.Length > 7)
            {
                using (TextReader stream = new StringReader(encodedSelector))
                {
                    XmlSerializer srializer = new XmlSerializer(typeof(DataSelector));
                    selector = srializer.Deserialize(stream) as DataSelector;
                }
            }
            return selector;
        }

        /// <summary>
        /// Converts a collection of DataSelector's into a string.
        /// </summary>
        public static string XmlEncodeCollection(ICollection<DataSelector> selectors)
        {
            List<DataSelector> selList = selectors as List<DataSelector>;
            if (selList == null)
            {
                selList = new List<DataSelector>();
                selList.AddRange(selectors);
            }
            XmlSerializer serializer = new XmlSerializer(selList.GetType());
            using (TextWriter stream = new StringWriter())
            {
                serializer.Serialize(stream, selList);
                return stream.ToString();
            }
        }

        /// <summary>
        /// Converts a string into a collection of DataSelectors.
        /// </summary>
        /// <param name="encodedSelectors">Array of bytes</param>
        /// <returns></returns>
        public static ICollection<DataSelector> XmlDecodeCollection(string encodedSelectors)
        {
            ICollection<DataSelector> selectors = null;
            if (encodedSelectors != null && encodedSelectors.Length > 7)
            {
                using (TextReader stream = new StringReader(encodedSelectors))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<DataSelector>));
                    selectors = serializer.Deserialize(stream) as ICollection<DataSelector>;
                }
            }
            return selectors;
        }
    }

    public static class ImageUtilities
    {
        /// <summary>
        /// Returns null for null data. The stream is left open once the image is built, since GDI+ may
        /// need its source stream for the image's lifetime.
        /// </summary>
        public static System.Drawing.Image ConvertImageData(byte[] imageData)
        {
            System.Drawing.Image image = null;
            if (imageData != null)
            {
                var stream = new MemoryStream(imageData);
                image = System.Drawing.Image.FromStream(stream);
            }
            return image;
        }
    }
}
