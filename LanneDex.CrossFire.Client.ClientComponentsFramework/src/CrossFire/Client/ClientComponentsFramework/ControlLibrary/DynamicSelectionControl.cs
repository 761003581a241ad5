/*
 * Lets the user pick a data object through a DynamicSelectionForm dialog and shows the chosen
 * object's name in a read-only text box. The selection is kept as a QueryObjectKey whose Name is
 * kept in step with the text box. In the form's save cycle, Initialized takes the property name
 * from the first data binding and removes the bindings, and Saving writes the key into the data
 * object under that name. The control also serves as a DataGridView editing control, with its text
 * as the formatted value. Delete or Backspace clears the selection.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    [System.ComponentModel.DefaultEvent("AcceptHandler")]
    [System.ComponentModel.DefaultProperty("Value")]
    public class DynamicSelectionControl : UserControl, ICrossfireUserControl, IDataGridViewEditingControl
    {
        public DynamicSelectionControl()
        {
            InitializeComponent();
        }

        #region Events
        [System.ComponentModel.Description("This event handler will be called when the OK button is pressed by the user of this selection control.")]
        public event EventHandler AcceptHandler;
        [System.ComponentModel.Description("This event handler will be called when the selection is canceled by the user of this selection control.")]
        public event EventHandler CancelHandler;
        #endregion

        #region Properties
        /// <summary>
        /// When the selection came in as an ObjectKey with no template, it is handed back as an
        /// ObjectKey. Otherwise the QueryObjectKey itself is returned, or null.
        /// </summary>
        public object Value
        {
            get
            {
                object result = _value;
                if ( _isObjectKey && _value != null )
                {
                    result = _value.ToObjectKey();
                }
                return result;
            }
            set
            {
                // Each set starts from the template. An incoming ObjectKey then updates that
                // template object in place through Assign, so _value and _valueTemplate end up as
                // the same instance.
                _value = _valueTemplate;
                // If the value is an object key then create or update our QueryObjectKey
                if ( value is ObjectKey )
                {
                    if ( _value == null )
                    {

                        _value = new QueryObjectKey( Utility.RefreshObjectKey( ( ObjectKey )value, true ) );
                        // Once this is set, the getter converts the key to an ObjectKey.
                        _isObjectKey = true;
                    }
                    else
                    {
                        _value.Assign( Utility.RefreshObjectKey( ( ObjectKey )value, true ) );
                    }
                }
                else
                {
                    // A QueryObjectKey is kept as it is. Null, or any other type, leaves _value
                    // null.
                    _value = value as QueryObjectKey;
                }

                // If we don't have a template then use the value as the template value
                if ( _valueTemplate == null )
                {
                    // The first non-null value becomes the template that later sets start from.
                    _valueTemplate = _value;
                }

                // Index 0 with a class type means any object of that type. It is shown as a type
                // name through the resource pattern, taken from the dialog while its selection is
                // applied, else translated from TypeManager.
                if ( _value != null && _value.Index == 0 && !string.IsNullOrEmpty( _value.ClassType ) )
                {
                    string name = "";
                    if ( _form != null )
                    {
                        name = _form.SelectedObjectTypeName;
                    }
                    else
                    {
                        name =  CoreUtilities.GetTranslatedNameFromType( TypeManager.Instance[ _value.ClassType ] );
                    }
                    // The key is marked as a template query, so it means any object of its class
                    // rather than one object.
                    _value.QueryType = QueryObjectType.Template;
                    // The Text setter also writes this formatted label into _value.Name.
                    Text = string.Format(Resources.DynamicSelectionAnyType, name);
                }
                else if ( _value != null )
                {
                    Text = _value.Name;
                }
                else if ( value == null )
                {
                    // The text is cleared only when the incoming value is itself null. A non-null
                    // value of another type leaves _value null but keeps the old text.
                    Text = "";
                }
            }
        }

        public override string Text
        {
            get
            {
                return this.textValue.Text;
            }
            set
            {
                // Because of the way this control works we need to align the 
                // text in the QueryObjectKey to what we are setting here
                if ( _value != null )
                {
                    // Keeping the key's Name equal to the shown text means Saving stores the name
                    // the user sees.
                    _value.Name = value;
                }

                this.textValue.Text = value;
            }
        }

        public Type[] ValidSelectionTypes
        {
            get
            {
                return _validTypes;
            }
            set
            {
                _validTypes = value;
            }
        }

        /// <summary>
        /// This is passed unchanged to the dialog on each Select click.
        /// </summary>
        public bool? ShowTempaltes
        {
            get
            {
                return _showTempaltes;
            }
            set
            {
                _showTempaltes = value;
            }
        }
        #endregion

        #region Implementation of ICrossfireUserControl
        /// <summary>
        /// The QueryObjectKey itself is written, not the ObjectKey form that Value returns. It is
        /// written whether or not anything changed, null included, and nothing is written until
        /// Initialized has found a bound field. IsChanged is left as it was, and the result is true
        /// in every case.
        /// </summary>
        public bool Saving()
        {
            if ( _dataObject != null && _tag != null )
            {
                _dataObject.Property[ _tag ] = _value;
            }
            return true;
        }

        public void Initialized()
        {
            if ( this.DataBindings != null && this.DataBindings.Count > 0 )
            {
                // The first binding's field names the data object property. Clearing the bindings
                // stops WinForms from pushing values, so Saving becomes the only writer. A later
                // Reset finds no bindings and keeps this name.
                _tag = this.DataBindings[ 0 ].BindingMemberInfo.BindingField;
                this.DataBindings.Clear();
            }
            // Remove error indicator
            if ( _formErrorProvider != null )
            {
                _formErrorProvider.SetError( this, "" );
            }

            _controlChanged = false;
        }

        /// <summary>
        /// Interface method to cancel changes made to the contained control
        /// </summary>
        public void Cancel()
        {
            // Going to reload so remove error indicator
            if ( _formErrorProvider != null )
            {
                _formErrorProvider.SetError( this, "" );
            }
            // Only the key is dropped; the text box and the template stay. The next Value set
            // starts again from the template.
            _value = null;
        }

        /// <summary>
        /// Implementation of the FormErrorProvider interface member
        /// </summary>
        public ErrorProvider FormErrorProvider
        {
            get
            {
                return _formErrorProvider;
            }
            set
            {
                _formErrorProvider = value;
            }
        }

        /// <summary>
        /// Implementation of the FormHelpProvider interface member
        /// </summary>
        public HelpProvider FormHelpProvider
        {
            get
            {
                return _formHelpProvider;
            }
            set
            {
                _formHelpProvider = value;
            }
        }

        /// <summary>
        /// Implementation of the FormToolTip interface member
        /// </summary>
        public ToolTip FormToolTip
        {
            get
            {
                return _formToolTip;
            }
            set
            {
                _formToolTip = value;
            }
        }

        /// <summary>
        /// Implementation of DataObject interface member
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                _dataObject = value;
            }
        }

        /// <summary>
        /// Implementation of the ControlChanged interface member
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsChanged
        {
            get
            {
                return _controlChanged;
            }
        }

        public void Reset()
        {
            // This re-runs Initialized, which clears the error and the changed flag but leaves the
            // selection and the text.
            Initialized();
        }
        #endregion

        #region IDataGridViewEditingControl
        
        public void ApplyCellStyleToEditingControl( DataGridViewCellStyle dataGridViewCellStyle )
        {
        }

        public System.Windows.Forms.DataGridView EditingControlDataGridView
        {
            get
            {
                return _dataGridView;
            }
            set
            {
                _dataGridView = ( DataGridView )value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                return Text;
            }
            set
            {
                // A value that is not a string sets the text to null.
                Text = value as string;
            }
        }

        public int EditingControlRowIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                _rowIndex = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                // The value is always reported as unchanged, and assignments are ignored.
                return false;
            }
            set
            {
            }
        }

        public bool EditingControlWantsInputKey( Keys keyData, bool dataGridViewWantsInputKey )
        {
            // Masking off the modifier bits lets Shift+Left match Left. The navigation keys listed
            // are kept by the control whatever the grid wants, and all other keys go to the grid.
            Keys code = ( keyData & Keys.KeyCode );
            switch ( code )
            {
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return this.Cursor;
            }
        }

        public object GetEditingControlFormattedValue( DataGridViewDataErrorContexts context )
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit( bool selectAll )
        {

        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Overrides & Methods

        protected override void OnKeyUp( KeyEventArgs e )
        {
            // The text box is read-only, so these keys are the way to clear a selection. They
            // arrive here through textValue_KeyUp. Setting Value to null makes _value null and the
            // text empty.
            if ( ( e.KeyCode == Keys.Delete ) || ( e.KeyCode == Keys.Back ) )
            {
                Value = null;
                _controlChanged = true;
            }
            base.OnKeyUp( e );
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Event Handlers

        /// <summary>
        /// Kept while the dialog result is handled because the Value setter reads its type name
        /// for the any-type label.
        /// </summary>
        private DynamicSelectionForm _form = null;

        private void buttonSelect_Click( object sender, EventArgs e )
        {
            // Each click builds a new dialog for the current data object.
            _form = new DynamicSelectionForm( _dataObject );

            // Assign the current value
            // This is tricky as the display name could be set but not actually exist in the database
            _form.SelectedObject = _value != null ? _value.ToObjectKey() : null;
            _form.ShowTempaltes = ShowTempaltes;
            // Only a specific object (Index above zero) passes its name. An any-type key shows a
            // formatted label rather than an object name.
            if ( _value != null && _value.Index > 0 )
            {
                _form.SelectedObjectName = this.Text;
            }
            _form.SetSelectableTypes( _validTypes );

            if ( DialogResult.OK == _form.ShowDialog( this ) )
            {
                if ( !string.IsNullOrEmpty( _form.SelectedObjectName ) )
                {
                    Text = _form.SelectedObjectName;
                }
                // _form is still assigned here, so an index-0 key takes its label from the
                // dialog's SelectedObjectTypeName.
                Value = _form.SelectedObject;
                // The changed flag and AcceptHandler follow only from OK. Any other dialog result
                // raises CancelHandler and changes nothing.
                _controlChanged = true;
                if ( AcceptHandler != null )
                {
                    AcceptHandler( this, EventArgs.Empty );
                }
            }
            else
            {
                if ( CancelHandler != null )
                {
                    CancelHandler( this, EventArgs.Empty );
                }
            }
            // Clearing the dialog makes later Value sets translate the type name through
            // TypeManager.
            _form = null;
        }

        /// <summary>
        /// Event handlers to force events from parent up.
        /// </summary>
        private void textValue_KeyDown( object sender, KeyEventArgs e )
        {
            this.OnKeyDown( e );
        }

        private void textValue_KeyUp( object sender, KeyEventArgs e )
        {
            // This forwarding is what lets the Delete/Backspace handling in OnKeyUp see keys typed
            // in the text box.
            this.OnKeyUp( e );
        }

        private bool _controlChanged = false;

        private void textValue_KeyPress( object sender, KeyPressEventArgs e )
        {
            this.OnKeyPress( e );
        }

        #endregion
        #endregion

        #region Windows codes

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicSelectionControl));
            this.buttonSelect = new System.Windows.Forms.Button();
            this.textValue = new TextBox();
            this.SuspendLayout();
            // 
            // buttonSelect
            // 
            resources.ApplyResources(this.buttonSelect, "buttonSelect");
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // textValue
            // 
            resources.ApplyResources(this.textValue, "textValue");
            this.textValue.BackColor = System.Drawing.SystemColors.Window;
            this.textValue.Name = "textValue";
            this.textValue.ReadOnly = true;
            this.textValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textValue_KeyDown);
            this.textValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textValue_KeyUp);
            this.textValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textValue_KeyPress);
            // 
            // DynamicSelectionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.textValue);
            this.Name = "DynamicSelectionControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Members
        
        /// <summary>
        /// The current selection, or null when nothing is chosen. Its Name follows the text box.
        /// </summary>
        private QueryObjectKey _value = null;

        /// <summary>
        /// The first non-null value set. Each Value set starts from it, and an incoming ObjectKey
        /// updates it in place.
        /// </summary>
        private QueryObjectKey _valueTemplate = null;

        private bool _isObjectKey = false;

        private Type[] _validTypes = null;

        private bool? _showTempaltes = null;

        /// <summary>
        /// Property name on the data object, taken from the first data binding in Initialized.
        /// Saving writes nothing while it is null.
        /// </summary>
        private string _tag = null;

        private ErrorProvider _formErrorProvider = null;
        
        private HelpProvider _formHelpProvider = null;

        private ToolTip _formToolTip = null;

        private IDataServiceObject _dataObject = null;

        private DataGridView _dataGridView = null;

        private int _rowIndex = 0;

        private System.ComponentModel.IContainer components = null;

        private TextBox textValue;

        private System.Windows.Forms.Button buttonSelect;

        #endregion
    }
}
