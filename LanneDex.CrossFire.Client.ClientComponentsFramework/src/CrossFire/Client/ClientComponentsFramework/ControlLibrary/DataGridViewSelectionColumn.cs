/*
 * Defines a grid column for DataGridViewSelectionCell. Each setting is kept in a column field and
 * also pushed onto the cell template, so cells created from the template start with the same
 * dialog type, filters, buttons and object type. Clone builds a fresh column and reassigns every
 * setting through the property setters, so the clone's template receives the settings as well.
 * Arrays and lists are passed by reference, so the original and the clone share them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using LanneDex.CrossFire.Common.Shared;
using System.Collections.Generic; 
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.ObjectDefinitions;


namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
	#region selection column

	/// <summary>
	/// Hosts a <see cref="DataGridViewSelectionCell">DataGridViewSelectionCell</see>.
	/// </summary>
	[TypeConverter(typeof(DataGridViewSelectionColumnConverter))]
	public class DataGridViewSelectionColumn : DataGridViewColumn
	{
		/// <summary>
		/// These fields mirror settings already pushed onto the cell template. The getters read the
		/// fields, not the template.
		/// </summary>
		SelectionControlType _dialogType;
		bool _enableNewButton;
		/// <summary>
		/// The Group button defaults to enabled and the New button to disabled.
		/// </summary>
		bool _enableGroupButton = true;
		bool _globalOnlyOverride;
		bool _localOnly;
		bool _noFilter;
		/// <summary>
		/// Both clauses start empty rather than null.
		/// </summary>
		string _whereClause = "";
		string _groupWhereClause = "";
		object[] _whereArgs;
		LanneDex.CrossFire.Common.Shared.SelectionColumn[] _selectionColumns;
		List<string> _validProperties;
		Type _objectType;
		bool _isTemplate;

		/// <summary>
		/// Initializes a new instance of the <see cref="DataGridViewSelectionColumn">DataGridViewSelectionColumn</see> class.
		/// </summary>
		public DataGridViewSelectionColumn()
			: base(new DataGridViewSelectionCell())
		{
			(this.CellTemplate as DataGridViewSelectionCell).Column = this;
		}

		/// <summary>
		/// The given template is used as is, and its Column back-reference is not set here, unlike
		/// in the parameterless constructor.
		/// </summary>
		public DataGridViewSelectionColumn(DataGridViewSelectionCell cellTemplate)
			: base(cellTemplate)
		{
		}

		/// <summary>
		/// Gets or sets the column's cell template
		/// </summary>
		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			// Null passes this check. Any other cell must have a type that a
			// DataGridViewSelectionCell can be assigned to, otherwise InvalidCastException is
			// thrown.
			set
			{
				// Ensure that the cell used for the template is a DataGridViewSelectionCell.
				if (value != null && !value.GetType().IsAssignableFrom(typeof(DataGridViewSelectionCell)))
				{
					throw new System.InvalidCastException();
				}
				base.CellTemplate = value;
			}
		}

		/// <summary>
		/// Gets / sets the type of selection control to display
		/// </summary>
		[
		Description("The type of selection control to display"),
		Category("Misc"),
		]
		public SelectionControlType DialogType
		{
			get
			{
				return _dialogType;
			}
			set
			{
				// This setter and the ones below need CellTemplate to be a non-null
				// DataGridViewSelectionCell, since the cast result is used directly.
				_dialogType = value;
				(this.CellTemplate as DataGridViewSelectionCell).DialogType = value;
			}
		}

		/// <summary>
		/// Gets / sets a value indicating whether to enable the NewButton
		/// </summary>
		[
		Description("true to enable the NewButton"),
		Category("Misc"),
		Browsable(true),
		Bindable(true)
		]
		public bool EnableNewButton
		{
			get
			{
				return _enableNewButton;
			}
			set
			{
				_enableNewButton = value;
				(this.CellTemplate as DataGridViewSelectionCell).EnableNewButton = value;
			}
		}

		/// <summary>
		/// Gets / sets a value indicating whether to enable the Group Button
		/// </summary>
		[
		Description("true to enable the GroupButton"),
		Category("Misc"),
		Browsable(true),
		Bindable(true)
		]
		public bool EnableGroupButton
		{
			get
			{
				return _enableGroupButton;
			}
			set
			{
				_enableGroupButton = value;
				(this.CellTemplate as DataGridViewSelectionCell).EnableGroupButton = value;
			}
		}


		public bool GlobalOnlyOverride
		{
			get
			{
				return _globalOnlyOverride;
			}
			set
			{
				_globalOnlyOverride = value;
				(this.CellTemplate as DataGridViewSelectionCell).GlobalOnlyOverride = value;
			}
		}


		public bool LocalOnly
		{
			get
			{
				return _localOnly;
			}
			set
			{
				_localOnly = value;
				(this.CellTemplate as DataGridViewSelectionCell).LocalOnly = value;
			}
		}


		public bool NoFilter
		{
			get
			{
				return _noFilter;
			}
			set
			{
				_noFilter = value;
				(this.CellTemplate as DataGridViewSelectionCell).NoFilter = value;
			}
		}


		public string WhereClause
		{
			get
			{
				return _whereClause;
			}
			set
			{
				_whereClause = value;
				(this.CellTemplate as DataGridViewSelectionCell).WhereClause = value;
			}
		}

		/// <summary>
		/// Gets / sets the value of Group SQL filter.
		/// </summary>
		public string GroupWhereClause
		{
			get
			{
				return _groupWhereClause;
			}
			set
			{
				_groupWhereClause = value;
				(this.CellTemplate as DataGridViewSelectionCell).GroupWhereClause = value;
			}
		}


		public object[] WhereArgs
		{
			get
			{
				return _whereArgs;
			}
			set
			{
				_whereArgs = value;
				(this.CellTemplate as DataGridViewSelectionCell).WhereArgs = value;
			}
		}


		public LanneDex.CrossFire.Common.Shared.SelectionColumn[] SelectionColumns
		{
			get
			{
				return _selectionColumns;
			}
			set
			{
				_selectionColumns = value;
				(this.CellTemplate as DataGridViewSelectionCell).SelectionColumns = value;
			}
		}

		public List<string> ValidProperties
		{
			get
			{
				return _validProperties;
			}
			set
			{
				_validProperties = value;
				(this.CellTemplate as DataGridViewSelectionCell).ValidProperties = value;
			}
		}

		public Type ObjectType
		{
			get
			{
				return _objectType;
			}
			set
			{
				_objectType = value;
				(this.CellTemplate as DataGridViewSelectionCell).ObjectType = value;
			}
		}


		/// <summary>
		/// Creates an exact copy of this column.
		/// </summary>
		/// <returns>An <see cref="Object">object</see> that represents the cloned
		/// <see cref="DataGridViewSelectionColumn">DataGridViewSelectionColumn</see>.  This copy contains
		/// references to all the properties of the original.</returns>
		public override object Clone()
		{
			// The parameterless constructor gives the clone its own template, with the
			// back-reference pointing at the clone.
			DataGridViewSelectionColumn col = new DataGridViewSelectionColumn();
			col.AutoSizeMode = this.AutoSizeMode;
			col.DividerWidth = this.DividerWidth;
			col.FillWeight = this.FillWeight;
			col.Frozen = this.Frozen;
			col.HeaderText = this.HeaderText;
			// The clone's MinimumWidth is always 12, whatever this column's value is.
			col.MinimumWidth = 12; // The minimum possible value of MinimumWidth.
			col.Name = this.Name;
			col.ReadOnly = this.ReadOnly;
			col.SortMode = this.SortMode;
			col.Width = this.Width;
			col.DataPropertyName = this.DataPropertyName;
			col.Visible = this.Visible;
			// The style is copied, so style edits on one column do not reach the other.
			col.DefaultCellStyle = this.DefaultCellStyle.Clone();
			col.ToolTipText = this.ToolTipText;
			col.Tag = this.Tag;
			// Assigning through the setters, not the fields, also pushes each value onto the
			// clone's cell template. SelectionColumns, ValidProperties and WhereArgs stay the same
			// instances as in this column.
			col.DialogType = this._dialogType;
			col.ObjectType = this._objectType;
			col.SelectionColumns = this._selectionColumns;
			col.ValidProperties = this._validProperties;
			col.WhereArgs = this._whereArgs;
			col.WhereClause = this._whereClause;
			col.GroupWhereClause = this._groupWhereClause; 
			col.GlobalOnlyOverride = this.GlobalOnlyOverride;
			col.LocalOnly = this.LocalOnly;
			col.NoFilter = this.NoFilter;
			col.EnableNewButton = this.EnableNewButton;
			col.EnableGroupButton = this.EnableGroupButton;  
			return col;
		}



		/// <summary>
		/// Only stored here. Clone does not copy it, so a cloned column starts with false.
		/// </summary>
		public bool IsTemplate
		{
			get
			{
				return _isTemplate;
			}
			set
			{
				_isTemplate = value;
			}
		}
	}
	#endregion


}
