// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport: writes a grid's visible columns (their captions as the
// first row) and its rows' cell values into a new worksheet of a workbook, reporting each row exported.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Documents.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public enum FileLimitBehaviour { ThrowException, TruncateData }

    public class RowExportedEventArgs : EventArgs
    {
        public RowExportedEventArgs(UltraGridRow gridRow, int currentRowIndex)
        {
            GridRow = gridRow;
            CurrentRowIndex = currentRowIndex;
        }

        public UltraGridRow GridRow { get; private set; }

        /// <summary>The worksheet row the grid row went to.</summary>
        public int CurrentRowIndex { get; private set; }
    }

    public delegate void RowExportedEventHandler(object sender, RowExportedEventArgs e);

    public class UltraGridExcelExporter : Component
    {
        public FileLimitBehaviour FileLimitBehaviour { get; set; }

        public event RowExportedEventHandler RowExported;

        /// <summary>Exports the grid into a new worksheet of the workbook and returns the workbook. Rows past the
        /// format's limit are dropped (TruncateData) or make the export fail (ThrowException).</summary>
        public Workbook Export(UltraGrid grid, Workbook workbook)
        {
            Worksheet sheet = workbook.Worksheets.Add("Sheet" + (workbook.Worksheets.Count + 1));
            List<UltraGridColumn> columns = new List<UltraGridColumn>();
            if (grid.DisplayLayout.Bands.Count > 0)
            {
                foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
                {
                    if (!column.Hidden)
                    {
                        columns.Add(column);
                    }
                }
            }

            for (int c = 0; c < columns.Count; c++)
            {
                sheet.Rows[0].Cells[c].Value = columns[c].Header.Caption;
            }

            int rowIndex = 1;
            foreach (UltraGridRow row in grid.Rows)
            {
                if (rowIndex >= workbook.MaxRowCount)
                {
                    if (FileLimitBehaviour == FileLimitBehaviour.TruncateData)
                    {
                        break;
                    }
                    throw new InvalidOperationException("The grid has more rows than a worksheet holds.");
                }
                for (int c = 0; c < columns.Count; c++)
                {
                    sheet.Rows[rowIndex].Cells[c].Value = row.Cells[columns[c]].Value;
                }
                RowExportedEventHandler handler = RowExported;
                if (handler != null)
                {
                    handler(this, new RowExportedEventArgs(row, rowIndex));
                }
                rowIndex++;
            }
            return workbook;
        }
    }
}
