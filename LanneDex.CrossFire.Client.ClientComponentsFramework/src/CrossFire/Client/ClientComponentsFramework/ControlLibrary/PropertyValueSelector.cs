/*
 * Dialog that lets the user pick a property of a given object type, enter a value for it, and hand
 * the property name, raw value and display text back to the caller. A property is chosen either
 * through PropertySelector's accept event or, on Load, from a PropertyName the caller set
 * beforehand; both paths run PropertySelector_AcceptHandler. That handler reads the property's
 * UserInterfaceProperty attribute and may replace the plain ValueSelector text box with a control
 * from ControlFactory, bound through a BindingSource to a new data object of the type. Edits in
 * the active control reach ValueSelector_TextChanged, which stores Value and enables or disables
 * OK. OK_Click reads the result back and closes with OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
	public partial class PropertyValueSelector : Form
	{
		public PropertyValueSelector(Type ObjectType)
		{
			_objectType = ObjectType;

			InitializeComponent();
			// Captured after InitializeComponent so it holds the designed height; the resize
			// helpers measure every later height change from this baseline.
			_defaultFormHeight = Height;
			PropertySelector.Value = new ObjectKey(ObjectType, 0);
			IList<string> validProperties = new List<string>(PropertySelector.ValidPropertyList);
			// "Name" is taken out of the selector's list of valid properties, so it cannot be
			// picked here.
			if (PropertySelector.ValidProperties.Contains("Name"))
			{
				PropertySelector.ValidProperties.Remove("Name");
			}
			PropertySelector.AcceptHandler += PropertySelector_AcceptHandler;
			this.Text = string.Format(CultureInfo.CurrentCulture, Resources.PropertyValueSelectorTitle, CoreUtilities.GetTranslatedNameFromType(_objectType));
			// Only child controls that implement ICrossfireUserControl get the form's error, help
			// and tooltip providers, and Initialized is called after these are assigned.
			foreach (Control ctrl in Controls)
			{
				ICrossfireUserControl crossfireUserControl = ctrl as ICrossfireUserControl;
				if (crossfireUserControl != null)
				{
					crossfireUserControl.DataObject = _valueObject;
					crossfireUserControl.FormErrorProvider = this.errorProviderPropertyValueSelector;
					crossfireUserControl.FormHelpProvider = this.helpProviderPropertyValueSelector;
					crossfireUserControl.FormToolTip = this.toolTipPropertyValueSelector;

					crossfireUserControl.Initialized();
				}
			}
		}

		#region Properties
		[Description("The translated property name")]
		[Category("Misc")]
		[DefaultValue(null)]
		[Bindable(true)]
		public string DisplayablePropertyName
		{
			get
			{
				return _displayablePropertyName;
			}
			set
			{
				_displayablePropertyName = value;
			}
		}

		[Description("The displayable value the user selected")]
		[Category("Misc")]
		[Browsable(false)]
		[Bindable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public string DisplayableValue
		{
			get
			{
				return _displayableValue;
			}
			set
			{
				_displayableValue = value;
			}
		}

		[Description("The value for the property")]
		[Category("Misc")]
		[Browsable(false)]
		[Bindable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public object Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		[Description("The name of the property")]
		[Category("Misc")]
		[Browsable(false)]
		[Bindable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public string PropertyName
		{
			get
			{
				return _propertyName;
			}
			set
			{
				_propertyName = value;
			}
		}

		public virtual Dictionary<string, string> WhereClauseDictionary
		{
			get
			{
				return _whereClauseDictionary;
			}
			set
			{
				_whereClauseDictionary = value;
			}
		}

		public virtual Dictionary<string, object[]> WhereArgsDictionary
		{
			get
			{
				return _whereArgsDictionary;
			}
			set
			{
				_whereArgsDictionary = value;
			}
		}

		[Description("The Where clause")]
		[Category("Misc")]
		private string WhereClause
		{
			get
			{
				// With no dictionary, an empty one, or no entry for the current property, this
				// yields an empty string rather than null.
				if ((null == _whereClauseDictionary) || (0 == _whereClauseDictionary.Count) || !_whereClauseDictionary.ContainsKey(_propertyName))
				{
					return "";
				}

				return _whereClauseDictionary[_propertyName];
			}
		}

		[Description("The where args")]
		[Category("Misc")]
		private object[] WhereArgs
		{
			get
			{
				// Same lookup as WhereClause, but the fallback is null, which is passed straight
				// to SetCollectionArgs.
				if ((null == _whereArgsDictionary) || (0 == _whereArgsDictionary.Count) || !_whereArgsDictionary.ContainsKey(_propertyName))
				{
					return null;
				}

				return _whereArgsDictionary[_propertyName];
			}
		}

		#endregion

		#region Event Handlers
		private void OK_Click(object sender, EventArgs e)
		{
			// Saving is called before anything is read back, so the date entered in the picker
			// reaches the data object first.
			if (_valueObjectControl is DateTimePicker)
			{
				// need this to ensure the value in the date time picker is validated before setting the Value
				((_valueObjectControl as DateTimePicker) as ICrossfireUserControl).Saving();
			}

			bool valueIsBlank = false;

			// another check to ensure saving took (a complete date in the dateTime control)
			if (null != _valueObject)
			{
				// A live data object with no property name marks the result as blank, which later
				// turns into DialogResult.Cancel.
				if (!string.IsNullOrEmpty(_propertyName))
				{
					// For generated controls the raw value comes from the bound data object, not
					// from the control; only the display text is taken from the control.
					_value = _valueObject.Property[_propertyName];
					if (_valueObjectControl is CheckBox)
					{
						_displayableValue = (_valueObjectControl as CheckBox).Checked.ToString();
					}
					else
						if (_valueObjectControl is DateTimePicker)
						{
							// An empty date picker reports its NullDate as a string instead of
							// whatever the data object holds.
							if (string.IsNullOrEmpty(_valueObjectControl.Text.Trim()))
							{
								_value = (_valueObjectControl as DateTimePicker).NullDate.ToString();
							}
							_displayableValue = _valueObjectControl.Text;
						}
						else
							if (_valueObjectControl is ProgressiveTypingComboBox)
							{
								_displayableValue = _valueObjectControl.Text;
							}
							else
							{
								_displayableValue = _valueObjectControl.Text;
							}
				}
				else
				{
					valueIsBlank = true;
				}

				_valueObject.Dispose();
			}
			else
			{
				// Text-box path: only the display text is set here; Value holds whatever
				// ValueSelector_TextChanged last stored from the text box.
				_displayableValue = ValueSelector.Text;
			}

			if (!valueIsBlank)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}

			Close();
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			if (null != _valueObject)
			{
				_valueObject.Dispose();
			}
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void ValueSelector_TextChanged(object sender, EventArgs e)
		{
			// only save if we are on a data bound control (saving on a combobox isn't valid - text is a property of control not of supporting object)
			if ((_valueObjectControl is ICrossfireUserControl)
				&& !(_valueObjectControl is DateTimePicker))
			{
				(_valueObjectControl as ICrossfireUserControl).Saving();
			}
			Value = ValueSelector.Text;
			// if its not a bound control only allow ok if valid on save
			if (_valueObjectControl is SelectionControl)
			{
				// A SelectionControl allows OK only once it shows a non-empty selection; for all
				// other controls OK is always enabled.
				if (!string.IsNullOrEmpty(_valueObjectControl.Text))
				{
					OK.Enabled = true;
				}
				else
				{
					OK.Enabled = false;
				}
			}
			else
			{
				OK.Enabled = true;
			}
		}

		private void PropertySelector_AcceptHandler(object sender, EventArgs e)
		{
			if (PropertySelector.Value != null)
			{
				// When Value is null, as after Load clears it, the PropertyName and display name
				// set by the caller are kept.
				PropertyName = PropertySelector.Value.ToString();
				DisplayablePropertyName = PropertySelector.Text;
			}

			PropertyDescriptor propDesc = TypeDescriptor.GetProperties(_objectType)[PropertyName];
			// Nothing changes unless the name resolves to a real property of the object type.
			if ((PropertyName != null) && (PropertyName.Length != 0) && (propDesc != null))
			{
				// Switching to another property tears down the previous generated control and data
				// object and brings back the text box at the designed height.
				if (_valueObjectControl != null)
				{
					_valueObjectControl.Dispose();
					_valueObjectControl = null;
					if (null != _valueObject)
					{
						_valueObject.Dispose();
						_valueObject = null;
					}
					ValueSelector.Visible = true;
					RestoreFormToDefaultHeight();
				}
				ValueSelector.Enabled = true;
				ValueSelector.Validated += ValueSelector_TextChanged;
				// The stored value is cleared so an answer for the previous property is not
				// returned for the new one.
				Value = "";

				#region User Interface Control Settings
				// Get Control Settings
				UserInterfaceProperty up = propDesc.Attributes[typeof(UserInterfaceProperty)] as UserInterfaceProperty;
				// Properties without a UserInterfaceProperty attribute keep the plain text box.
				if (up != null)
				{
					if (null != _valueObject)
					{
						_valueObject.Dispose();
					}
					Type controlType = TypeManager.Instance[up.ControlType];
					if (_bindingSource != null)
					{
						_bindingSource.Dispose();
					}
					_bindingSource = new BindingSource();
					// Binding to the type first supplies the property schema so the Binding below
					// can be created before the real object is attached at the end.
					_bindingSource.DataSource = _objectType;

					OK.Enabled = true;

					// check control type, if not control type of ValueSelector control then create new control, remove ValueSelector, add new control
					if (controlType != ValueSelector.GetType())
					{
						// create new control here
						_valueObject = ClientServerConnection.Instance.CreateObject(_objectType) as IDataServiceObject;
						_valueObjectControl = ControlFactory.CreateControl(propDesc);
						// The height difference must be measured before SetNewControlSize copies
						// the text box's bounds onto the control. Example: text box 20 high,
						// control 60 high gives a form of default height plus 40.
						if (IsNewControlDefaultHeight())
						{
							RestoreFormToDefaultHeight();
						}
						else
						{
							ResizeFormForControl();
						}

						SetNewControlSize();
						ValueSelector.Visible = false;
						_valueObjectControl.Parent = this;

						// Bind control to property.
						_valueObjectControl.DataBindings.Add(new Binding(up.ControlBindingProperty, _bindingSource, PropertyName, true));
						// For ObjectKey properties the current key is replaced by one of the same
						// class type with id 0, the same form the constructor gives
						// PropertySelector.
						if (_valueObject.Property[PropertyName, true] == typeof(ObjectKey))
						{
							Type objType = (_valueObject.Property[PropertyName] as ObjectKey).ClassType;
							ObjectKey objKey = new ObjectKey(objType, 0);
							_valueObject.Property[PropertyName] = objKey;
						}

						// Numeric controls report edits through ValueChanged rather than
						// TextChanged.
						if (_valueObjectControl is NumericUpDownDecimal)
						{
							(_valueObjectControl as NumericUpDown).ValueChanged += ValueSelector_TextChanged;
						}
						else if (_valueObjectControl is NumericUpDown)
						{
							(_valueObjectControl as NumericUpDown).ValueChanged += ValueSelector_TextChanged;
						}

						// Each control type is hooked to the event that signals a change in that
						// type, and all of them lead to ValueSelector_TextChanged.
						if (_valueObjectControl is CheckBox)
						{
							(_valueObjectControl as CheckBox).CheckStateChanged += ValueSelector_TextChanged;
						}
						else
						{
							if (_valueObjectControl is SelectionControl)
							{
								// OK stays disabled until the SelectionControl accepts a value;
								// its query is filtered by this property's entries in the where
								// dictionaries.
								OK.Enabled = false;
								(_valueObjectControl as SelectionControl).AcceptHandler += ValueSelector_TextChanged;
								(_valueObjectControl as SelectionControl).WhereClause = WhereClause;
								(_valueObjectControl as SelectionControl).SetCollectionArgs(WhereArgs);
								if (propDesc != null)
								{
									(_valueObjectControl as SelectionControl).BoundSelectionType = propDesc.PropertyType;
								}
							}
							else if (_valueObjectControl is ComboBox)
							{
								(_valueObjectControl as ComboBox).SelectedIndexChanged += ValueSelector_TextChanged;
							}
							else if (_valueObjectControl is ProgressiveTypingComboBox)
							{
								(_valueObjectControl as ProgressiveTypingComboBox).SelectedIndexChanged += ValueSelector_TextChanged;
							}
							else
							{
								_valueObjectControl.TextChanged += ValueSelector_TextChanged;
							}
						}
						// The data source now changes from the type to the live object, so the
						// binding shows and writes the object's property.
						_bindingSource.DataSource = _valueObject;
						ICrossfireUserControl ctrl = _valueObjectControl as ICrossfireUserControl;
						if (ctrl != null)
						{
							ctrl.DataObject = _valueObject;
							ctrl.FormHelpProvider = this.helpProviderPropertyValueSelector;
							ctrl.FormToolTip = this.toolTipPropertyValueSelector;
							ctrl.FormErrorProvider = this.errorProviderPropertyValueSelector;
							ctrl.Initialized();
						}
					}
				}
				#endregion User Interface Control Settings
			}
		}

		private void RestoreFormToDefaultHeight()
		{
			Height = _defaultFormHeight;
		}

		private void SetNewControlSize()
		{
			_valueObjectControl.Left = ValueSelector.Left;
			_valueObjectControl.Top = ValueSelector.Top;
			_valueObjectControl.Width = ValueSelector.Width;
			_valueObjectControl.Height = ValueSelector.Height;
		}

		private void ResizeFormForControl()
		{
			// Positive when the generated control is taller than the text box, negative when it is
			// shorter.
			int heightDifference = _valueObjectControl.Height - ValueSelector.Height;
			Height = _defaultFormHeight + heightDifference;
		}

		private bool IsNewControlDefaultHeight()
		{
			return (_valueObjectControl.Height == ValueSelector.Height);
		}

		private void PropertyValueSelector_Load(object sender, EventArgs e)
		{
			// A property name set before showing the dialog fixes the property: the selector
			// becomes read-only and the accept handler is run directly to build the matching value
			// control.
			if ((_propertyName != null) && (_propertyName.Length > 0))
			{
				PropertySelector.ReadOnly = true;
				ValueSelector.ReadOnly = false;
				ValueSelector.Enabled = true;
				PropertySelector.Value = null;
				PropertySelector.Text = _displayablePropertyName;
				PropertySelector_AcceptHandler(sender, e);
			}
		}
		#endregion Event Handlers

		#region Private Fields
		private object _value;
		private string _displayablePropertyName;
		private string _displayableValue;
		private string _propertyName;
		private Type _objectType;
		/// <summary>
		/// Generated editor shown in place of ValueSelector; null while the text box is in use.
		/// </summary>
		private Control _valueObjectControl;
		private BindingSource _bindingSource;
		/// <summary>
		/// Data object created for the chosen property's control; disposed when the property
		/// changes and in OK_Click and Cancel_Click.
		/// </summary>
		private LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject _valueObject;
		private readonly int _defaultFormHeight;
		private Dictionary<string, string> _whereClauseDictionary;
		private Dictionary<string, object[]> _whereArgsDictionary;
		#endregion

		#region Overridden Methods
		/// <summary>
		/// Only the designer's components container is disposed here; the generated control, data
		/// object and binding source are released elsewhere.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		
	}
}
