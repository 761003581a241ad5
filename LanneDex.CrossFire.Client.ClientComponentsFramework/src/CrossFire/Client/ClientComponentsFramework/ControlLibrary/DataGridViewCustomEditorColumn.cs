/*
 * Hosts a real WinForms control inside each cell of a grid column, laid over the cell's rectangle,
 * instead of using the grid's single shared editing control. Each DataGridViewCustomEditCell owns
 * its control. It creates the control by reflection in SetEditorType, adds it to the grid's
 * Controls, and moves it again whenever scrolling, sizing, row or column changes, or border
 * painting could shift the cell. SetValue and GetValue route the cell value into and out of the
 * control according to the control's type, and fall back to the base cell storage when the control
 * does not take the value. The column keeps a per-row array of its cells so it can place the
 * controls of added rows and dispose the controls of removed rows. Typing into the new-row cell
 * adds a real row and moves the typed control onto it.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;



namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{

	#region DataGridViewCustomEditorColumn

	/// <summary>
	/// The cells array must match the grid's rows by position, so it is rebuilt on every row add
	/// and remove.
	/// </summary>
	public class DataGridViewCustomEditorColumn : DataGridViewColumn
	{
		public DataGridViewCustomEditorColumn()
		{
			CellTemplate = new DataGridViewCustomEditCell();
		}

		/// <summary>
		/// Unhooks only from the grid still attached; the handlers live on that grid, so skipping
		/// this would keep the column reachable from it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && DataGridView != null)
			{
				DataGridView.RowsAdded -= new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded);
				DataGridView.RowsRemoved -= new DataGridViewRowsRemovedEventHandler(DataGridView_RowsRemoved);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// By the time this runs, DataGridView already points at the new grid or is null, so the
		/// old grid is unhooked through subscribedView, which still holds the grid the handlers
		/// were added to.
		/// </summary>
		protected override void OnDataGridViewChanged()
		{
			base.OnDataGridViewChanged();
			if (subscribedView != null)
			{
				subscribedView.RowsAdded -= new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded);
				subscribedView.RowsRemoved -= new DataGridViewRowsRemovedEventHandler(DataGridView_RowsRemoved);
			}
			subscribedView = DataGridView;
			if (DataGridView != null)
			{
				DataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded);
				DataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(DataGridView_RowsRemoved);
			}
		}

		/// <summary>
		/// The array is rebuilt first so it covers the new rows. Then each added row's cell places
		/// its control, for example RowIndex 3 and RowCount 2 place rows 3 and 4. The cast requires
		/// every cell in this column to be a DataGridViewCustomEditCell.
		/// </summary>
		private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			UpdateCellCollection();
			System.Windows.Forms.DataGridView view = sender as System.Windows.Forms.DataGridView;
			for (int i = 0; i < e.RowCount; i++)
			{
				((DataGridViewCustomEditCell)view[Index, e.RowIndex + i]).AdjustControlPosition(sender as System.Windows.Forms.DataGridView);
			}
		}

		/// <summary>
		/// This reads the array built before the removal, so cells[r] is still the removed row's
		/// cell at its old index. Rebuilding has to come after this loop, or the removed cells and
		/// their controls could no longer be found.
		/// </summary>
		private void DataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			for (int r = e.RowIndex; r < e.RowIndex + e.RowCount; r++)
			{
				if (cells[r].EditControl != null && DataGridView != null)
				{
					DataGridView.Controls.Remove(cells[r].EditControl);
					cells[r].EditControl.Dispose();
				}
			}
			UpdateCellCollection();
		}

		/// <summary>
		/// Takes a snapshot of this column's cells in row order, one entry per row in Rows. It is
		/// left untouched while no grid is attached.
		/// </summary>
		private void UpdateCellCollection()
		{
			if (DataGridView != null)
			{
				int rowIndex = 0;
				cells = new DataGridViewCustomEditCell[DataGridView.Rows.Count];
				foreach (DataGridViewRow row in DataGridView.Rows)
				{
					cells[rowIndex++] = (DataGridViewCustomEditCell)row.Cells[Index];
				}
			}
		}
		private DataGridViewCustomEditCell[] cells;
		private System.Windows.Forms.DataGridView subscribedView;
	}

	#endregion

	#region DataGridViewCustomEditCell

	/// <summary>
	/// Each instance owns one hosted control. The control stays hidden while the cell has no value,
	/// and it is shown when a value is set or the cell is entered.
	/// </summary>
	public class DataGridViewCustomEditCell : DataGridViewTextBoxCell
	{
		/// <summary>
		/// Owned by this cell: it is disposed when replaced or when the cell is disposed.
		/// </summary>
		private Control _editControl;
		/// <summary>
		/// Optional public property of the control that carries the value for control types with no
		/// dedicated branch in SetValue or GetValue.
		/// </summary>
		private PropertyInfo _valueProperty;
		private System.Windows.Forms.DataGridView _subscribedView;

		#region PublicProperties

		/// <summary>
		/// Exposed so the column can remove and dispose the control of a removed row.
		/// </summary>
		public Control EditControl
		{
			get
			{
				return _editControl;
			}
		}

		#endregion

		#region Public Members

		/// <summary>
		/// The base copy does not get a control of its own. A new control of the same type is
		/// created for the clone, so two cells never share one control instance. The value property
		/// is looked up again by its name.
		/// </summary>
		public override object Clone()
		{
			object result = base.Clone();
			DataGridViewCustomEditCell cell = result as DataGridViewCustomEditCell;
			if (cell != null && EditControl != null)
			{
				cell.SetEditorType(EditControl.GetType(), (_valueProperty != null) ? _valueProperty.Name : null);
			}

			return result;
		}


		/// <summary>
		/// The one-argument overload resets _valueProperty to null, so the lookup must come after
		/// it. A null or empty name leaves no value property, and a name with no matching public
		/// property also leaves it null.
		/// </summary>
		public void SetEditorType(Type editType, string valueProperty)
		{
			SetEditorType(editType);
			if (!string.IsNullOrEmpty(valueProperty))
			{
				_valueProperty = editType.GetProperty(valueProperty);
			}
			return;
		}

		/// <summary>
		/// The type needs a public parameterless constructor. A null type removes and disposes the
		/// current control without creating a new one.
		/// </summary>
		public void SetEditorType(Type editType)
		{
			Control editControl = (editType != null)
				? (Control)Activator.CreateInstance(editType)
				: null;
			SetEditControl(editControl);
			_valueProperty = null;
		}


		/// <summary>
		/// The old control is detached from the grid and disposed before the new one is stored. The
		/// new control starts hidden, and _isNullValue is set, so GetValue returns null until a
		/// value arrives or the cell is entered.
		/// </summary>
		public void SetEditControl(Control editControl)
		{
			if (DataGridView != null)
			{
				DataGridView.ColumnWidthChanged -= new DataGridViewColumnEventHandler(DataGridView_ColumnWidthChanged);
				DataGridView.RowHeightChanged -= new DataGridViewRowEventHandler(DataGridView_RowHeightChanged);
				DataGridView.Scroll -= new ScrollEventHandler(DataGridView_Scroll);
				DataGridView.RowsAdded -= new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded);
				DataGridView.RowsRemoved -= new DataGridViewRowsRemovedEventHandler(DataGridView_RowsRemoved);
				DataGridView.RowStateChanged -= new DataGridViewRowStateChangedEventHandler(DataGridView_RowStateChanged);
				DataGridView.ColumnStateChanged -= new DataGridViewColumnStateChangedEventHandler(DataGridView_ColumnStateChanged);
				if (DataGridView is LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)
				{
					((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)DataGridView).OnProcessDataGridViewKey -= new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView.OnProcessDataGridViewKeyHandler(DataGridViewCustomEditorColumn_OnProcessDataGridViewKey);
				}
			}
			if (_editControl != null)
			{
				DetachEditControl(true);
				_editControl.Dispose();
				_editControl = null;
			}
			_editControl = editControl;
			if (_editControl != null)
			{
				_editControl.Visible = false;
				_isNullValue = true;
				AttachEditControl(_editControl);
			}
		}

		/// <summary>
		/// GetCellDisplayRectangle is given cutOverflow false, so the full cell rectangle is used,
		/// in grid client coordinates, which is also where the child control sits. A 100x22 cell
		/// gives the control 99x21.
		/// </summary>
		public void AdjustControlPosition(System.Windows.Forms.DataGridView view)
		{
			if (_editControl != null && view != null)
			{
				Rectangle cellRect = view.GetCellDisplayRectangle(ColumnIndex, RowIndex, false);

				// Shrink by 1 in height and width, so the focus rectangle is visible and not hidden by the control.
				--cellRect.Height; --cellRect.Width;
				_editControl.Bounds = cellRect;
			}
		}

		/// <summary>
		/// Going through SetEditControl(null) unhooks the grid events and disposes the owned
		/// control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				SetEditControl(null);
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// done means the control accepted the value. When done is false, the base cell stores the
		/// value instead and the control is hidden. If an exception is thrown, done keeps the value
		/// it had and nothing else is stored.
		/// </summary>
		protected override bool SetValue(int rowIndex, object value)
		{
			bool done = false;
			try
			{
				if (_editControl != null)
				{
					done = true;
					_isNullValue = (value == null);
					// A null or non-bool value puts the box into three-state Indeterminate, which
					// GetValue reads back as null.
					if (_editControl is CheckBox)
					{
						CheckBox edit = (CheckBox)_editControl;
						if (value == null || !(value is bool))
						{
							edit.ThreeState = true;
							edit.CheckState = CheckState.Indeterminate;
						}
						else
						{
							edit.Checked = (bool)value;
							edit.CheckState = (bool)value ? CheckState.Checked : CheckState.Unchecked;
						}
					}
					else if (_editControl is ComboBox && value != null)
					{
						ComboBox combo = (ComboBox)_editControl;
						// When the list holds LabeledItems whose ItemData is an enum, a raw value
						// is turned into that enum: "Red" goes through Enum.Parse, and 2 goes
						// through Enum.ToObject. For a RuntimeEnum item type, an instance is
						// built, allowing a non-public constructor, and its Name is set from
						// value.ToString().
						if (value != null &&
							!value.GetType().IsEnum &&
							!RuntimeEnum.IsRuntimeEnum(value.GetType()) &&
							combo.Items.Count > 0 &&
							combo.Items[0].GetType().Equals(typeof(LabeledItem)))
						{
							object EnumValue = ((LabeledItem)combo.Items[0]).ItemData;
							if (EnumValue.GetType().IsEnum)
							{
								if (value is string)
								{
									value = Enum.Parse(EnumValue.GetType(), (string)value);
								}
								else
								{
									value = Enum.ToObject(EnumValue.GetType(), value);
								}
							}
							else if (RuntimeEnum.IsRuntimeEnum(EnumValue.GetType()))
							{
								RuntimeEnum runtimeValue = (RuntimeEnum)Activator.CreateInstance(EnumValue.GetType(), true);
								runtimeValue.Name = value.ToString();
								value = runtimeValue;
							}
						}

						// A DropDownList can only show an item from its list, so the value is
						// selected. Editable styles just show the value's text.
						if (combo.DropDownStyle == ComboBoxStyle.DropDownList)
						{
							combo.SelectedItem = value;
						}
						else if (value != null)
						{
							combo.Text = value.ToString();
						}
					}
					else if (_editControl is SelectionControl && value != null)
					{
						((SelectionControl)_editControl).Value = value;
					}
					else if (_editControl is DynamicSelectionControl && value != null)
					{
						((DynamicSelectionControl)_editControl).Value = value;
					}
					else if (_editControl is DateTimePicker)
					{
						// A null date is not pushed into the picker: done turns false, so the
						// control is hidden and the base stores null.
						if (value != null)
						{
							((DateTimePicker)_editControl).Value = (DateTime)value;
						}
						else
						{
							done = false;
						}
					}
					else if (_editControl is TextBox && value != null)
					{
						((TextBox)_editControl).Text = value.ToString();
					}
					else if (_valueProperty != null && value != null)
					{
						// Goes through the reflected property. Any conversion or set failure is
						// swallowed inside, and done still stays true.
						SetValue(value);
					}
					else
					{
						done = false;
					}

					// A hidden control with a null value lets Paint draw the ValueIgnored text in
					// its place.
					_editControl.Visible = done;
				}

				if (!done)
				{
					done = base.SetValue(rowIndex, value);
				}
			}
			catch
			{
			}
			return done;
		}

		private void SetValue(object value)
		{
			if (_editControl != null && _valueProperty != null)
			{
				try
				{
					// ConvertValueType shapes the value to the property's declared type before the
					// reflection call.
					object ConvertedValue = LanneDex.CrossFire.Common.Shared.Utilities.ConvertValueType(_valueProperty.PropertyType, value);
					_valueProperty.SetValue(_editControl, ConvertedValue, null);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// When a control exists and _isNullValue is set, the method returns null without asking
		/// the base. The base value is used only when there is no control, or when the control type
		/// has no branch and no value property.
		/// </summary>
		protected override object GetValue(int rowIndex)
		{
			object result = null;
			bool done = _editControl != null;
			if (_editControl != null && !_isNullValue)
			{
				if (_editControl is CheckBox)
				{
					CheckBox edit = (CheckBox)_editControl;
					// Indeterminate leaves result null, which mirrors how SetValue stores null or
					// non-bool values.
					if (edit.CheckState != CheckState.Indeterminate)
					{
						result = edit.Checked;
					}
				}
				else if (_editControl is ComboBox)
				{
					ComboBox combo = _editControl as ComboBox;
					result = combo.SelectedItem;
					// LabeledItems are unwrapped to their ItemData. Editable combos with no
					// selection return the typed text instead.
					if (result is LabeledItem)
					{
						result = ((LabeledItem)result).ItemData;
					}
					else if (result == null && combo.DropDownStyle != ComboBoxStyle.DropDownList)
					{
						result = combo.Text;
					}
				}
				else if (_editControl is SelectionControl)
				{
					// A selected ListViewItem yields its Tag. Otherwise the value is returned only
					// if it is an ObjectKey, and is null for anything else.
					result = ((SelectionControl)_editControl).Value as ListViewItem;
					if (result != null)
					{
						result = ((ListViewItem)result).Tag;
					}
					else
					{
						result = ((SelectionControl)_editControl).Value as ObjectKey;
					}
				}
				else if (_editControl is DynamicSelectionControl)
				{
					result = ((DynamicSelectionControl)_editControl).Value;
				}
				else if (_editControl is DateTimePicker)
				{
					result = ((DateTimePicker)_editControl).Value;
				}
				else if (_editControl is TextBox)
				{
					result = ((TextBox)_editControl).Text;
				}
				else if (_valueProperty != null)
				{
					result = GetValue();
				}
				else
				{
					done = false;
				}
			}
			if (!done)
			{
				result = base.GetValue(rowIndex);
			}
			return result;
		}

		private object GetValue()
		{
			object value = null;
			if (_editControl != null && _valueProperty != null)
			{
				value = _valueProperty.GetValue(_editControl, null);
			}
			return value;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// The control becomes a child of the grid, so it draws over the cells. The Contains check
		/// stops a second Add when the cell is moved to another grid or attached again.
		/// </summary>
		private void AttachEditControl(Control editControl)
		{
			_editControl = editControl;
			if (DataGridView != null && _editControl != null)
			{
				if (!DataGridView.Controls.Contains(_editControl))
				{
					DataGridView.Controls.Add(_editControl);
				}
				AdjustControlPosition(DataGridView);
				_editControl.BringToFront();
				_editControl.KeyUp += new KeyEventHandler(EditControl_KeyUp);
				_editControl.Enter += new EventHandler(EditControl_Enter);
				_editControl.TextChanged += new EventHandler(EditControl_TextChanged);
			}
		}

		/// <summary>
		/// With detachFromGrid false, the control stays in the grid but its key, focus and text
		/// events are unhooked. The method does nothing while no grid is attached.
		/// </summary>
		private void DetachEditControl(bool detachFromGrid)
		{
			if (DataGridView != null && _editControl != null)
			{
				if (detachFromGrid)
				{
					DataGridView.Controls.Remove(_editControl);
				}
				_editControl.KeyUp -= new KeyEventHandler(EditControl_KeyUp);
				_editControl.Enter -= new EventHandler(EditControl_Enter);
				_editControl.TextChanged -= new EventHandler(EditControl_TextChanged);
			}
		}

		#endregion

		#region Private Events

		/// <summary>
		/// Repositioning on every border paint keeps the control over the cell after layout changes
		/// that none of the subscribed events report.
		/// </summary>
		protected override void PaintBorder(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle bounds, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle)
		{
			AdjustControlPosition(DataGridView);
			base.PaintBorder(graphics, clipBounds, bounds, cellStyle, advancedBorderStyle);
		}

		/// <summary>
		/// Follows the same old-grid and new-grid swap as the column. The existing control is then
		/// attached to the new grid, because the cell may have received its control before it
		/// joined a grid.
		/// </summary>
		protected override void OnDataGridViewChanged()
		{
			base.OnDataGridViewChanged();
			if (_subscribedView != null)
			{
				_subscribedView.ColumnWidthChanged -= new DataGridViewColumnEventHandler(DataGridView_ColumnWidthChanged);
				_subscribedView.RowHeightChanged -= new DataGridViewRowEventHandler(DataGridView_RowHeightChanged);
				_subscribedView.Scroll -= new ScrollEventHandler(DataGridView_Scroll);
				_subscribedView.RowsAdded -= new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded);
				_subscribedView.RowsRemoved -= new DataGridViewRowsRemovedEventHandler(DataGridView_RowsRemoved);
				_subscribedView.RowStateChanged -= new DataGridViewRowStateChangedEventHandler(DataGridView_RowStateChanged);
				_subscribedView.ColumnStateChanged -= new DataGridViewColumnStateChangedEventHandler(DataGridView_ColumnStateChanged);
				if (_subscribedView is LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)
				{
					((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)_subscribedView).OnProcessDataGridViewKey -= new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView.OnProcessDataGridViewKeyHandler(DataGridViewCustomEditorColumn_OnProcessDataGridViewKey);
				}
			}
			_subscribedView = DataGridView;
			if (DataGridView != null)
			{
				DataGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(DataGridView_ColumnWidthChanged);
				DataGridView.RowHeightChanged += new DataGridViewRowEventHandler(DataGridView_RowHeightChanged);
				DataGridView.Scroll += new ScrollEventHandler(DataGridView_Scroll);
				DataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded);
				DataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(DataGridView_RowsRemoved);
				DataGridView.RowStateChanged += new DataGridViewRowStateChangedEventHandler(DataGridView_RowStateChanged);
				DataGridView.ColumnStateChanged += new DataGridViewColumnStateChangedEventHandler(DataGridView_ColumnStateChanged);
				if (DataGridView is LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)
				{
					((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)DataGridView).OnProcessDataGridViewKey += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView.OnProcessDataGridViewKeyHandler(DataGridViewCustomEditorColumn_OnProcessDataGridViewKey);
				}
				if (_editControl != null)
				{
					AttachEditControl(_editControl);
				}
			}
		}

		/// <summary>
		/// Marks any key as handled whenever this cell is the grid's current cell.
		/// </summary>
		void DataGridViewCustomEditorColumn_OnProcessDataGridViewKey(object sender, KeyEventArgs e)
		{
			if (this.DataGridView != null && this.Equals(this.DataGridView.CurrentCell))
				e.Handled = true;
		}

		protected override void OnClick(DataGridViewCellEventArgs e)
		{
			base.OnClick(e);
			// A click shows and focuses the hosted control through OnEnter.
			OnEnter(e.RowIndex, true);
		}

		/// <summary>
		/// The grid calls this before entering the cell, so OnEnter also runs when the cell is
		/// entered by keyboard. The base result is returned unchanged.
		/// </summary>
		protected override bool EnterUnsharesRow(int rowIndex, bool throughMouseClick)
		{
			OnEnter(rowIndex, throughMouseClick);
			return base.EnterUnsharesRow(rowIndex, throughMouseClick);
		}

		/// <summary>
		/// Clearing _isNullValue here means that entering a cell that held null makes GetValue
		/// report whatever the control now shows.
		/// </summary>
		protected override void OnEnter(int rowIndex, bool throughMouseClick)
		{
			base.OnEnter(rowIndex, throughMouseClick);
			if (_editControl != null)
			{
				_editControl.Visible = true;
				_isNullValue = false;
				_editControl.BringToFront();
				_editControl.Focus();
			}
		}

		/// <summary>
		/// After a keyboard move, focus goes back to the grid so it does not stay in the hosted
		/// control. After a mouse move, the clicked target keeps focus.
		/// </summary>
		protected override void OnLeave(int rowIndex, bool throughMouseClick)
		{
			base.OnLeave(rowIndex, throughMouseClick);
			if (!throughMouseClick)
			{
				if (DataGridView != null)
				{
					DataGridView.Focus();
				}
			}
		}

		private static Brush _textBrushGray = new SolidBrush(SystemColors.GrayText);
		private static Brush _textBrushSelected = new SolidBrush(SystemColors.HighlightText);
		/// <summary>
		/// The placeholder text is drawn only when the control is hidden and the value is null. It
		/// uses the highlight text color on selected cells and gray otherwise.
		/// </summary>
		protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			if (_editControl != null && !_editControl.Visible && value == null)
			{
				Brush brush = ((cellState & DataGridViewElementStates.Selected) != 0)
					? _textBrushSelected
					: _textBrushGray;
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				graphics.DrawString(
					ClientComponentsFramework.Properties.Resources.ValueIgnored,
					cellStyle.Font,
					brush,
					cellBounds,
					format);
			}
		}

		private void DataGridView_Scroll(object sender, ScrollEventArgs e)
		{
			AdjustControlPosition(sender as System.Windows.Forms.DataGridView);
		}

		/// <summary>
		/// Only changes at or above this row move it: with this cell on row 5, rows inserted at 2
		/// trigger repositioning, and rows inserted at 7 do not.
		/// </summary>
		private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			if (e.RowIndex <= RowIndex)
			{
				AdjustControlPosition(sender as System.Windows.Forms.DataGridView);
			}
		}

		private void DataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			if (e.RowIndex <= RowIndex)
			{
				AdjustControlPosition(sender as System.Windows.Forms.DataGridView);
			}
		}

		private void DataGridView_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
		{
			AdjustControlPosition(sender as System.Windows.Forms.DataGridView);
		}

		/// <summary>
		/// Only visibility changes of columns at or left of this one can shift it horizontally.
		/// </summary>
		private void DataGridView_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
		{
			if (e.Column.Index <= ColumnIndex && _editControl != null && (e.StateChanged & DataGridViewElementStates.Visible) == DataGridViewElementStates.Visible)
			{
				AdjustControlPosition(sender as System.Windows.Forms.DataGridView);
			}
		}

		/// <summary>
		/// Rows at or above this one that change visibility or display state can move it
		/// vertically.
		/// </summary>
		private void DataGridView_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
		{
			if (e.Row.Index <= RowIndex && _editControl != null && (e.StateChanged & (DataGridViewElementStates.Displayed | DataGridViewElementStates.Visible)) != 0)
			{
				AdjustControlPosition(sender as System.Windows.Forms.DataGridView);
			}
		}

		private void DataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			AdjustControlPosition(sender as System.Windows.Forms.DataGridView);
		}

		/// <summary>
		/// When the hosted control gets focus, the grid's current cell is made to follow it. If
		/// this row is not displayed, the first pass looks for a displayed row after it, and the
		/// second pass wraps from row 0 up to RowIndex. For example, with RowIndex 3 hidden and row
		/// 5 the first displayed row after it, row 5 is chosen.
		/// </summary>
		private void EditControl_Enter(object sender, EventArgs e)
		{
			if (DataGridView != null)
			{
				int allocatedRowIndex = RowIndex;
				int maxRows = DataGridView.RowCount;
				for (int i = 0; i < 2; ++i)
				{
					if (DataGridView.Rows[allocatedRowIndex].Displayed)
						break;
					++allocatedRowIndex;
					while (allocatedRowIndex < maxRows)
					{
						if (DataGridView.Rows[allocatedRowIndex].Displayed)
							break;
						++allocatedRowIndex;
					}
					if (allocatedRowIndex < maxRows)
						break;
					allocatedRowIndex = 0;
					maxRows = RowIndex;
				}
				int allocatedColIndex = ColumnIndex;
				// A substitute row gets its first displayed column, since this cell's column may
				// be scrolled away.
				if (allocatedRowIndex != RowIndex)
				{
					for (int i = 0; i < DataGridView.ColumnCount; ++i)
					{
						if (DataGridView.Columns[i].Displayed)
						{
							allocatedColIndex = i;
							break;
						}
					}
				}
				if (DataGridView.Rows[allocatedRowIndex].Displayed)
				{
					DataGridView.CurrentCell = DataGridView[allocatedColIndex, allocatedRowIndex];
					// BeginEdit can move focus, so focus is given back to the control, but only
					// when the current cell is this cell.
					DataGridView.BeginEdit(false);
					if (allocatedRowIndex == RowIndex)
					{
						_editControl.BringToFront();
						_editControl.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Typing into the new-row placeholder commits a real row. The typed control moves onto the
		/// added cell, and this cell gets a fresh control of the same type.
		/// </summary>
		private void EditControl_TextChanged(object sender, EventArgs e)
		{
			if (DataGridView != null && DataGridView.AllowUserToAddRows && DataGridView.NewRowIndex == RowIndex)
			{
				DataGridView.SuspendLayout();
				int newRowIndex = DataGridView.Rows.AddCopy(DataGridView.Rows.Count - 1);
				DataGridViewCustomEditCell newCell = (DataGridViewCustomEditCell)DataGridView[ColumnIndex, newRowIndex];
				Control editControl = _editControl;
				DetachEditControl(true);
				// Clearing the field before SetEditorType keeps SetEditControl from disposing the
				// control that is being moved.
				_editControl = null;
				SetEditorType(newCell._editControl.GetType(), (newCell._valueProperty != null) ? newCell._valueProperty.Name : null);
				DataGridView.CurrentCell = newCell;
				// The added cell's own control is removed before the typed one is attached in its
				// place.
				newCell.DetachEditControl(true);
				newCell.AttachEditControl(editControl);
				editControl.Focus();
				DataGridView.ResumeLayout(false);
				// END puts the caret after the text already typed.
				SendKeys.SendWait("{END}");
			}
		}

		#endregion

		/// <summary>
		/// True while the cell is treated as holding no value. GetValue then returns null instead
		/// of reading the control.
		/// </summary>
		private bool _isNullValue = true;

		/// <summary>
		/// Ctrl+0 clears this cell. It picks the next visible column to the right, or else the
		/// nearest one to the left. Assigning null hides the control for every type except
		/// CheckBox, which turns Indeterminate. The current cell then moves away. Other keys pass
		/// to the base handler.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
		{
			if (e.Control)
			{
				if (e.KeyCode == Keys.D0 || e.KeyCode == Keys.NumPad0)
				{
					if (DataGridView != null && rowIndex == RowIndex)
					{
						int nextColumn = -1;
						for (int i = ColumnIndex + 1; i < DataGridView.ColumnCount && nextColumn < 0; i++)
						{
							if (DataGridView[i, RowIndex].Visible)
								nextColumn = i;
						}
						for (int i = ColumnIndex - 1; i >= 0 && nextColumn < 0; i--)
						{
							if (DataGridView[i, RowIndex].Visible)
								nextColumn = i;
						}
						DataGridView.EndEdit();
						DataGridView.Focus();
						Value = null;
						e.Handled = true;
						e.SuppressKeyPress = true;
						if (nextColumn >= 0)
						{
							DataGridView.CurrentCell = DataGridView[nextColumn, RowIndex];
						}

						return;
					}
				}
			}
			base.OnKeyDown(e, rowIndex);
		}

		/// <summary>
		/// Key releases inside the hosted control are not seen by the grid, so they are routed
		/// through the cell's own handler.
		/// </summary>
		private void EditControl_KeyUp(object sender, KeyEventArgs e)
		{
			OnKeyUp(e, RowIndex);
		}
	}

	#endregion
}
