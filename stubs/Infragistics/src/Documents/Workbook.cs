// Stand-in for Infragistics.Documents.Excel: a workbook of worksheets whose cells hold values, saved as an
// .xlsx file through the DocumentFormat.OpenXml package (each value written as a number, a date or text).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// Rows and cells are created the first time an indexer reaches them and are kept sorted by
    /// index. Save therefore writes each worksheet's rows and cells in ascending order, with
    /// one-based row numbers and column letters from ColumnName (zero-based column 27 gives AB).
    /// ToCell writes dates as OLE Automation numbers; booleans, text, characters, enums and values
    /// that are not convertible as inline strings; and any other convertible value as a double.
    /// </summary>
    public enum WorkbookFormat { Excel97To2003, Excel2007 }

    /// <summary>Opens the package a workbook is saved into; null opens the file itself.</summary>
    public interface IPackageFactory
    {
        Stream Open(string fileName);
    }

    public class WorksheetCell
    {
        public object Value { get; set; }
    }

    public class WorksheetRow
    {
        private readonly SortedDictionary<int, WorksheetCell> _cells = new SortedDictionary<int, WorksheetCell>();

        internal WorksheetRow(int index)
        {
            Index = index;
            Cells = new WorksheetCellCollection(this);
        }

        public int Index { get; private set; }
        public WorksheetCellCollection Cells { get; private set; }

        internal SortedDictionary<int, WorksheetCell> Items
        {
            get { return _cells; }
        }
    }

    public class WorksheetCellCollection : IEnumerable<WorksheetCell>
    {
        private readonly WorksheetRow _row;

        internal WorksheetCellCollection(WorksheetRow row)
        {
            _row = row;
        }

        public WorksheetCell this[int index]
        {
            get
            {
                WorksheetCell cell;
                if (!_row.Items.TryGetValue(index, out cell))
                {
                    cell = new WorksheetCell();
                    _row.Items[index] = cell;
                }
                return cell;
            }
        }

        public IEnumerator<WorksheetCell> GetEnumerator()
        {
            return _row.Items.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class WorksheetRowCollection : IEnumerable<WorksheetRow>
    {
        private readonly SortedDictionary<int, WorksheetRow> _rows = new SortedDictionary<int, WorksheetRow>();

        public WorksheetRow this[int index]
        {
            get
            {
                WorksheetRow row;
                if (!_rows.TryGetValue(index, out row))
                {
                    row = new WorksheetRow(index);
                    _rows[index] = row;
                }
                return row;
            }
        }

        public IEnumerator<WorksheetRow> GetEnumerator()
        {
            return _rows.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
            Rows = new WorksheetRowCollection();
        }

        public string Name { get; set; }
        public WorksheetRowCollection Rows { get; private set; }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        public int Count
        {
            get { return _sheets.Count; }
        }

        public Worksheet this[int index]
        {
            get { return _sheets[index]; }
        }

        public Worksheet Add(string name)
        {
            Worksheet sheet = new Worksheet(name);
            _sheets.Add(sheet);
            return sheet;
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            return _sheets.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Workbook
    {
        public Workbook()
            : this(WorkbookFormat.Excel2007)
        {
        }

        public Workbook(WorkbookFormat format)
        {
            CurrentFormat = format;
            Worksheets = new WorksheetCollection();
        }

        public WorkbookFormat CurrentFormat { get; private set; }
        public WorksheetCollection Worksheets { get; private set; }

        /// <summary>The most rows a worksheet of the format holds.</summary>
        public int MaxRowCount
        {
            get { return CurrentFormat == WorkbookFormat.Excel2007 ? 1048576 : 65536; }
        }

        public void Save(string fileName)
        {
            Save(fileName, null);
        }

        /// <summary>Writes the workbook as an .xlsx package into the file, or into the stream the factory opens for it.</summary>
        public void Save(string fileName, IPackageFactory packageFactory)
        {
            // CurrentFormat is never read here, so an Excel97To2003 workbook is still written as
            // an .xlsx package, unlike Infragistics, which writes the binary .xls format for it.
            using (Stream stream = packageFactory != null ? packageFactory.Open(fileName) : new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(stream, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookPart = document.AddWorkbookPart();
                workbookPart.Workbook = new X.Workbook();
                X.Sheets sheets = workbookPart.Workbook.AppendChild(new X.Sheets());
                uint sheetId = 1;
                foreach (Worksheet sheet in Worksheets)
                {
                    WorksheetPart sheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    X.SheetData data = new X.SheetData();
                    foreach (WorksheetRow row in sheet.Rows)
                    {
                        X.Row xrow = new X.Row { RowIndex = (uint)row.Index + 1 };
                        foreach (KeyValuePair<int, WorksheetCell> cell in row.Items)
                        {
                            xrow.Append(ToCell(row.Index, cell.Key, cell.Value.Value));
                        }
                        data.Append(xrow);
                    }
                    sheetPart.Worksheet = new X.Worksheet(data);
                    sheets.Append(new X.Sheet { Id = workbookPart.GetIdOfPart(sheetPart), SheetId = sheetId++, Name = sheet.Name });
                }
                workbookPart.Workbook.Save();
            }
        }

        private static X.Cell ToCell(int row, int column, object value)
        {
            X.Cell cell = new X.Cell { CellReference = ColumnName(column) + (row + 1).ToString(CultureInfo.InvariantCulture) };
            if (value == null || value is DBNull)
            {
                return cell;
            }
            if (value is DateTime)
            {
                // No cell style is attached, so Excel shows these dates as plain serial numbers,
                // unlike a workbook saved by Infragistics, where they keep a date format.
                cell.CellValue = new X.CellValue(((DateTime)value).ToOADate().ToString(CultureInfo.InvariantCulture));
                cell.DataType = X.CellValues.Number;
            }
            else if (value is bool || value is string || value is char || value is Enum || !(value is IConvertible))
            {
                cell.InlineString = new X.InlineString(new X.Text(Convert.ToString(value, CultureInfo.CurrentCulture)));
                cell.DataType = X.CellValues.InlineString;
            }
            else
            {
                cell.CellValue = new X.CellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture));
                cell.DataType = X.CellValues.Number;
            }
            return cell;
        }

        private static string ColumnName(int column)
        {
            string name = string.Empty;
            for (int n = column + 1; n > 0; n = (n - 1) / 26)
            {
                name = (char)('A' + (n - 1) % 26) + name;
            }
            return name;
        }
    }
}
