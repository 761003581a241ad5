// Stand-in for the Infragistics data source: a band of typed columns and the rows of values a grid binds to.
// It tells the grids bound to it when its columns or rows change.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, ISupportInitialize
    {
        private readonly UltraDataBand band;
        private readonly UltraDataRowsCollection rows;

        public UltraDataSource()
        {
            band = new UltraDataBand(this);
            rows = new UltraDataRowsCollection(this);
        }

        public UltraDataSource(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>Raised after columns or rows were added, removed or changed.</summary>
        public event System.EventHandler Changed;

        public UltraDataBand Band { get { return band; } }
        public UltraDataRowsCollection Rows { get { return rows; } }
        public bool AllowAdd { get; set; }
        public bool AllowDelete { get; set; }
        public bool ReadOnly { get; set; }

        internal void OnChanged()
        {
            if (Changed != null)
                Changed(this, System.EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraDataBand
    {
        private readonly UltraDataColumnsCollection columns;

        internal UltraDataBand(UltraDataSource source)
        {
            columns = new UltraDataColumnsCollection(source);
        }

        public UltraDataColumnsCollection Columns { get { return columns; } }
    }

    public class UltraDataColumn
    {
        internal UltraDataColumn(string key, System.Type dataType)
        {
            Key = key;
            DataType = dataType ?? typeof(string);
        }

        /// <summary>A text column, as a designer creates it before adding it to a band.</summary>
        public UltraDataColumn(string key)
            : this(key, null)
        {
        }

        /// <summary>The designer's read-only setting of the column, kept with it (the stand-in grid decides editing by
        /// its own column activation).</summary>
        public DefaultableBoolean ReadOnly { get; set; }

        public string Key { get; private set; }
        public System.Type DataType { get; private set; }
        public int Index { get; internal set; }
        public object Tag { get; set; }
    }

    public class UltraDataColumnsCollection : IEnumerable
    {
        private readonly List<UltraDataColumn> list = new List<UltraDataColumn>();
        private readonly UltraDataSource source;

        internal UltraDataColumnsCollection(UltraDataSource source)
        {
            this.source = source;
        }

        public int Count { get { return list.Count; } }
        public UltraDataColumn this[int index] { get { return list[index]; } }
        /// <summary>
        /// A key that no column has gives null in this stub, where the keyed collections of
        /// Infragistics throw for an unknown key; Exists depends on that null.
        /// </summary>
        public UltraDataColumn this[string key] { get { return list.Find(c => c.Key == key); } }

        public UltraDataColumn Add(string key, System.Type dataType)
        {
            UltraDataColumn column = new UltraDataColumn(key, dataType) { Index = list.Count };
            list.Add(column);
            source.OnChanged();
            return column;
        }

        public bool Exists(string key)
        {
            return this[key] != null;
        }

        /// <summary>Adds the columns a designer created, in order.</summary>
        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn column in columns)
            {
                column.Index = list.Count;
                list.Add(column);
            }
            source.OnChanged();
        }

        public void Clear()
        {
            list.Clear();
            source.OnChanged();
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class UltraDataRow
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly UltraDataSource source;

        internal UltraDataRow(UltraDataSource source)
        {
            this.source = source;
        }

        public object Tag { get; set; }
        public int Index { get { return source.Rows.IndexOf(this); } }

        public object GetCellValue(string key)
        {
            object value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        public void SetCellValue(string key, object value)
        {
            values[key] = value;
            source.OnChanged();
        }

        /// <summary>Sets the value of the band's column at the index.</summary>
        public void SetCellValue(int columnIndex, object value)
        {
            SetCellValue(source.Band.Columns[columnIndex].Key, value);
        }

        public object this[string key]
        {
            get { return GetCellValue(key); }
            set { SetCellValue(key, value); }
        }
    }

    public class UltraDataRowsCollection : IEnumerable
    {
        private readonly List<UltraDataRow> list = new List<UltraDataRow>();
        private readonly UltraDataSource source;

        internal UltraDataRowsCollection(UltraDataSource source)
        {
            this.source = source;
        }

        public int Count { get { return list.Count; } }
        public UltraDataRow this[int index] { get { return list[index]; } }
        public UltraDataBand Band { get { return source.Band; } }

        public int IndexOf(UltraDataRow row)
        {
            return list.IndexOf(row);
        }

        public UltraDataRow Add()
        {
            return Add(new object[0]);
        }

        /// <summary>Adds a row holding the values in column order.</summary>
        public UltraDataRow Add(object[] cellValues)
        {
            UltraDataRow row = new UltraDataRow(source);
            for (int i = 0; cellValues != null && i < cellValues.Length && i < source.Band.Columns.Count; i++)
                row.SetCellValue(source.Band.Columns[i].Key, cellValues[i]);
            list.Add(row);
            source.OnChanged();
            return row;
        }

        public void Clear()
        {
            list.Clear();
            source.OnChanged();
        }

        public void Remove(UltraDataRow row)
        {
            if (list.Remove(row))
                source.OnChanged();
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}
