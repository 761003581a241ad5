// Stand-in for Infragistics' UltraNumericEditorColumn (Infragistics.Win.UltraDataGridView), a numeric
// column of a WinForms DataGridView: written from its callers, its cells hold integers, typed text is
// parsed as an integer and a new row starts with DefaultNewRowValue.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// When an embeddable editor shows its borders and buttons.
    /// </summary>
    public enum EmbeddableElementDisplayStyle
    {
        Default,
        Standard,
        Office2000,
        OfficeXP,
        Office2003,
        VisualStudio2005,
        WindowsVista,
        Office2007
    }

    /// <summary>
    /// Where a numeric editor shows its spin buttons.
    /// </summary>
    public enum SpinButtonDisplayStyle
    {
        None,
        OnLeft,
        OnRight
    }
}

namespace Infragistics.Win.UltraDataGridView
{
    public class UltraNumericEditorColumn : DataGridViewColumn
    {
        public UltraNumericEditorColumn()
            : base(new UltraNumericEditorCell())
        {
            ValueType = typeof(int);
            PromptChar = '_';
        }

        public UltraNumericEditorColumn(IContainer container)
            : this()
        {
        }

        /// <summary>
        /// The value that a cell of the grid's new row starts with.
        /// </summary>
        public object DefaultNewRowValue { get; set; }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        /// <summary>
        /// The input mask ("nn": up to two digits); a typed value longer than the mask is refused.
        /// </summary>
        public string MaskInput { get; set; }

        public char PadChar { get; set; }

        public char PromptChar { get; set; }

        public SpinButtonDisplayStyle SpinButtonAlignment { get; set; }

        public override object Clone()
        {
            UltraNumericEditorColumn column = (UltraNumericEditorColumn)base.Clone();
            column.DefaultNewRowValue = DefaultNewRowValue;
            column.DisplayStyle = DisplayStyle;
            column.MaskInput = MaskInput;
            column.PadChar = PadChar;
            column.PromptChar = PromptChar;
            column.SpinButtonAlignment = SpinButtonAlignment;
            return column;
        }
    }

    /// <summary>
    /// A cell of an UltraNumericEditorColumn.
    /// </summary>
    public class UltraNumericEditorCell : DataGridViewTextBoxCell
    {
        public override object DefaultNewRowValue
        {
            get
            {
                UltraNumericEditorColumn column = OwningColumn as UltraNumericEditorColumn;
                return column != null && column.DefaultNewRowValue != null ? column.DefaultNewRowValue : base.DefaultNewRowValue;
            }
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            UltraNumericEditorColumn column = OwningColumn as UltraNumericEditorColumn;
            string text = formattedValue as string;
            if (column != null && !string.IsNullOrEmpty(column.MaskInput) && text != null && text.Trim().Length > column.MaskInput.Length)
            {
                throw new FormatException(string.Format("The value may have at most {0} digits.", column.MaskInput.Length));
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
