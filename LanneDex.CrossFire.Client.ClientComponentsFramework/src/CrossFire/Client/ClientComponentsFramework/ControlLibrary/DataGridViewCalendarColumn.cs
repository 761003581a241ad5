using System;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{

	#region DataGridViewCalendarColumn

	/// <summary>
	/// Column of date/time cells whose picker format and time-only mode are read from this column
	/// each time editing starts.
	/// </summary>
	public class DataGridViewCalendarColumn : DataGridViewColumn
	{
		private string _cellFormat;
		private bool _timeOnly;

		public DataGridViewCalendarColumn()
			: base(new DataGridViewCalendarCell())
		{
		}

		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			set
			{
				// Ensure that the cell used for the template is a DataGridViewCalendarCell.
				if ((value != null) &&
					!value.GetType().IsAssignableFrom(typeof(DataGridViewCalendarCell)))
				{
					System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(DataGridView));
					throw new InvalidCastException(rm.GetString("NotDataGridViewCalendarCell"));
				}
				base.CellTemplate = value;
			}
		}

		public string CellFormat
		{
			get
			{
				return _cellFormat;
			}
			set
			{
				_cellFormat = value;
				// The format is also written to the template's style, so cells created after this
				// point display values in the same format the picker edits with.
				base.CellTemplate.Style.Format = _cellFormat;
			}
		}

		public bool TimeOnly
		{
			set { _timeOnly = value; }
			get { return _timeOnly; }
		}
	}







	/// <summary>
	/// Text cell that edits through a DateTimePicker and keeps a reference to that picker for a
	/// later forced commit.
	/// </summary>
	public class DataGridViewCalendarCell : DataGridViewTextBoxCell
	{
		private Control _editingControl;
		public override void InitializeEditingControl(int rowIndex, object
			initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			// Set the value of the editing control to the current cell value.
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			// The grid creates the editor from EditType, so this cast is expected to give a
			// DateTimePicker rather than null.
			DateTimePicker ctl = DataGridView.EditingControl as DateTimePicker;
			_editingControl = ctl;

			// Set the format
			ctl.ReturnFormat = ((DataGridViewCalendarColumn)DataGridView.Columns[ColumnIndex]).CellFormat;
			ctl.Format = DateTimePickerFormat.Custom;
			ctl.CustomFormat = ((DataGridViewCalendarColumn)DataGridView.Columns[ColumnIndex]).CellFormat;

			// Set whether this is time only or date time
			if (((DataGridViewCalendarColumn)DataGridView.Columns[ColumnIndex]).TimeOnly)
				ctl.ShowUpDown = true;

			// Set the value of the edit control
			if (Value is System.DateTime)
				ctl.Value = (System.DateTime)Value;
			else
				ctl.Value = (System.DateTime)DefaultNewRowValue;
		}

		public override System.Type EditType
		{
			get { return typeof(DateTimePicker); }
		}

		public override System.Type ValueType
		{
			get { return typeof(System.DateTime); }
		}

		public override object DefaultNewRowValue
		{
			get { return System.Windows.Forms.DateTimePicker.MinDateTime; }
		}


		/// <summary>
		/// Copies the picker's text into the cell when it differs from the stored value, and
		/// returns true only if SetValue succeeded. The Parse call throws on text that does not
		/// parse as a date.
		/// </summary>
		public virtual bool ForceCommitofEditControlsTextValue(int rowIndex)
		{
			bool valueset = false;
			if (_editingControl != null)
			{
				object vc = this.GetValue(rowIndex);
				System.DateTime cc = System.DateTime.Parse(_editingControl.Text, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.NoCurrentDateDefault);
				if (cc.Date == System.DateTime.MinValue)
					cc = (vc is System.DateTime ? ((System.DateTime)vc).Date : System.DateTime.Today).Add(cc.TimeOfDay);
				if (!(vc is System.DateTime) || ((System.DateTime)vc).CompareTo(cc) != 0)
				{
					valueset = this.SetValue(rowIndex, cc);
				}
			}
			return valueset;
		}


	}

	#endregion


}
