/*
 * Edits one user-defined field definition and builds editor controls for user-defined fields. The
 * constructor fills the language and related-table combo boxes from the thread culture and from
 * server data. Assigning DataObject binds the definition, selects its related supported type and
 * rebinds the field type after a save-and-new; Load then hooks the parent's name control and
 * resets the view. The static PopulateControlTable and CreateFieldEditor work apart from any
 * instance: for a given type they make one bound, named, tool-tipped editor per UDF field
 * descriptor and add it to a table layout.
 */
#region References

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Threading;
using LanneDex.CrossFire.Client.CustomControlClientFramework;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.Misc;
using Button = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button;
using CheckBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox;
using ComboBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
using DateTimePicker = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker;
using GroupBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox;
using NumericUpDown = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown;
using RadioButton = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton;
using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
using Label = System.Windows.Forms.Label;

#endregion References

namespace LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs
{
    public partial class UdfFieldDefEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Constructors

        public UdfFieldDefEditControl()
        {
            // Order matters: InitializeComponent must run first, because the two Init calls clear
            // and fill combo boxes it creates. InitRelatedTables also queries the server while the
            // control is being constructed.
            XFTrace(TraceLevel.Verbose, new object[] { "In UdfFieldDefEditControl constructor" });
            InitializeComponent();
            InitLanguageList();
            InitRelatedTables();
        }

        #endregion

        #region Class variables

        private Hashtable _myEnumList2 = new Hashtable();       // basically a dictionary
        private bool _savedAndNewed;
        private IDataServiceObject _dataObject;
        /// <summary>
        /// Holds a default until the constructor's GetLanguageList call replaces it with the
        /// current thread culture name, or with its parent culture name if only the parent is in
        /// the list.
        /// </summary>
        private String _languageID = "en-US";
        /// <summary>
        /// Stays -1 when neither the thread culture nor its parent is among the default cultures;
        /// otherwise it is that culture's index in comboBoxLanguage.
        /// </summary>
        private int _cultureSelectedIx = -1;
        private UdfFieldDef _fieldDef;
        private UdfSupportedType _supportedType;
        /// <summary>
        /// Set by the DataObject setter for a new definition whose field type is already something
        /// other than Character.
        /// </summary>
        private bool _isCreatedFromTemplate;
        /// <summary>
        /// Found from the parent in Load, which subscribes to its Leave event.
        /// </summary>
        private Control _nameControl = null;
        private List<CultureInfo> _languageList = null;
        private bool _maskError = false;
        private bool _makeReadOnly = false; // Disable editing of these UDFs for some time until all issues are addressed if there are any problems with earlier changes.
        private bool _saving = false;
        private const int ALPHABETIC_INDEX = 0;



        #endregion Class variables

        #region Properties
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// What we should look up in the help file.
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                return "Configuration.chm::/UdfFieldDef.htm";
            }
        }
        
        /// <summary>
        /// The object being edited in this control.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                // Precondition: value must be a non-null UdfFieldDef. The cast below throws for
                // any other type, and GetRelatedObjectType reads _fieldDef.
                XFTrace(TraceLevel.Verbose, new object[] { "New UdfFieldDef DataObject Set" });

                // This test runs before _dataObject is replaced, so only the second and later
                // assignments count as a save-and-new.
                if (_dataObject != null)
                    _savedAndNewed = true;
                _dataObject = value;
                UdfFieldDefBindingSource.DataSource = value;
                _fieldDef = (UdfFieldDef)_dataObject;
                UdfSupportedType relatedType = GetRelatedObjectType();
                // Selection is set with a fresh LabeledItem that wraps the looked-up supported
                // type; its label text is not used to pick the item.
                cboRelatedTable.SelectedItem = new LabeledItem("xx",relatedType);  

                // if created from template, and fieldType prop for this object hasn't been loaded at UI, then an enq with that template will look at the original (null data type)
                if (_fieldDef.State == ObjectState.New && _fieldDef.FieldType != UdfFieldType.Character)
                {
                    // flag this object as having been created from a template
                    _isCreatedFromTemplate = true;
                }

                // reset the field type binding after a save and new
                if (_savedAndNewed)
                {
                    // clear current DBs
                    comboFieldType.DataBindings.Clear();
                    // Clearing the bindings and items first and then adding one new SelectedItem
                    // binding to FieldType (with formatting enabled) keeps the combo from holding
                    // the previous object's binding alongside the new one.
                    comboFieldType.Items.Clear();
                    comboFieldType.DataBindings.Add(new Binding("SelectedItem", UdfFieldDefBindingSource, "FieldType", true));
                    
                    ResetDataObject();
                }
            }
        }

        #endregion

        #region Methods
        private void UdfFieldDefEditControl_Load(object sender, EventArgs e)
        {
            // The returned control is used with no null check, so GetNameControl must find a
            // control in the parent, or the Leave subscription throws.
            _nameControl = GetNameControl(Parent);
            _nameControl.Leave += _nameControl_Leave;

            ResetDataObject();
            UpdateLanguageListForCurrentUDF();

            // The first enum row is selected and removal enabled only when at least one row
            // exists; with an empty grid both are left as they are.
            if (dgvEnums.RowCount >= 1)
            {
                dgvEnums.Rows[0].Selected = true;
                btnRemoveEnum.Enabled = true;
            }
        }

        public static void PopulateControlTable(
            TableLayoutControl tableControl,
            Type relatedObjectClassType,
            BindingSource bindingSource,
            IClientComponentControlBuilder ownerForm,
            OnControlCreated creationHandler)
        {
            // Layout is suspended while rows are appended and resumed at the end, so the table
            // lays out once rather than once per field.
            if (tableControl != null)
                tableControl.SuspendLayout();

            foreach (FieldDescriptor fd in DataTypeService.Instance.GetTypeDescription(relatedObjectClassType.FullName))
            {

                // Field descriptors that are not UDFs are skipped. Each UDF gets an editor, and a
                // non-null creationHandler can veto it by returning false.
                if (!fd.IsUdf) continue;
                Control control = CreateFieldEditor(relatedObjectClassType, fd, bindingSource, ownerForm);
                if (creationHandler == null || creationHandler(fd, control))
                {
                    // A checkbox the user may access shows its caption as its own text (set in
                    // CreateFieldEditor), so its row gets an empty label. A no-access checkbox
                    // falls to the else branch and gets a caption label and tooltip.
                    if (control is System.Windows.Forms.CheckBox && !fd.IsNoAccess)
                    {
                        tableControl.AppendRow("", control, "", null);
                    }
                    else
                    {
                        ToolTip toolTip = ownerForm.ComponentToolTip;

                        tableControl.AppendRow(fd.FieldCaption, control, fd.ToolTipDescriptionValue, toolTip);
                    }
                }
            }

            if (tableControl != null)
                tableControl.ResumeLayout();
        }

        public static Control CreateFieldEditor(Type componentType, FieldDescriptor fd, BindingSource bindingSource, IClientComponentControlBuilder ownerForm)
        {
            Control result = null;
            UserInterfaceProperty editorProps = fd.UserInterfaceProperty;
            // The property is looked up by the descriptor's FieldName on the component type. A
            // missing property shows a message but does not stop the method: it falls through to
            // the UI property and then to the error control.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(componentType)[fd.FieldName];
            if (null == prop)
            {
                // Crossfire database fields are out of sync with crossfire data objects... problem
                // occurs when the block seperated property list needed by 
                // TypeDescriptor.GetProperties() becomes out of sync, and missing the UDF property
                string msg = Client.ClientComponents.Properties.Resources.UDFsOutOfSync;
                MessageBox.Show(msg);
            }                       

            string toolTip = fd.FieldDescription;


            if (prop != null)
            {
                result = ControlFactory.CreateControl(prop);
            }



            // This second route runs only when ControlFactory made nothing: the UI property's
            // ControlType name is resolved through TypeManager and instantiated, and a type name
            // that does not resolve leaves result null.
            if (editorProps != null && result == null)
            {
                Type controlType = TypeManager.Instance[editorProps.ControlType];
                if (controlType != null)
                {
                    result = Activator.CreateInstance(TypeManager.Instance[editorProps.ControlType]) as Control;
                }
            }
            // Only controls whose direct base type is named CustomControlBase are license-checked.
            // The GUID comes from their assembly's first GuidAttribute, so such an assembly must
            // carry one or the indexer throws.
            if (result != null && "CustomControlBase".Equals(result.GetType().BaseType.Name))
            {
                Assembly curAssembly = result.GetType().Assembly;
                GuidAttribute attr = (GuidAttribute)curAssembly.GetCustomAttributes(typeof(GuidAttribute), true)[0];
                Guid optionGuid = new Guid(attr.Value);

                if (!IsOptionLicensed(optionGuid))
                {
                    if (_traceSwitch.TraceError)
                    {
                        String msgFormat = "Assembly is not licensed for use on this system:  {0}";
                        Trace.WriteLine(String.Format(msgFormat, result.GetType().Assembly.GetName()));
                    }
                    //bug 333962: if we don't have a license for that assembly continue processing as if it had thrown an error
                    result = null;
                }
            }

            // Any failure above, whether no property, no resolvable control type or an unlicensed
            // assembly, ends here with a CustomErrorControl, so the method never returns null.
            if (result == null)
            {
                // maybe the property wasn't visible
                CustomErrorControl custom = new CustomErrorControl();
                result = custom;
            }

            if (result is System.Windows.Forms.CheckBox)
            {
                (result as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox).BackColor = System.Drawing.Color.Transparent;
                // Checkboxes carry the field caption as their own text on a transparent
                // background, which is why PopulateControlTable gives them no separate label.
                result.Text = fd.FieldCaption;
            }

            // Without access, a checkbox is kept with the no-privilege text added to its caption,
            // and every other editor is replaced by a TextBox showing that text. The descriptor's
            // UI property ControlType is also switched to TextBox. In both cases the control is
            // disabled and never bound, so no field value is shown.
            if (fd.IsNoAccess)
            {
                if (result is System.Windows.Forms.CheckBox)
                {
                    result.Text = result.Text + " " + LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NoPrivilege;
                }
                else
                {
                    if (editorProps != null)
                        editorProps.ControlType = typeof(TextBox).FullName;
                    result = new TextBox();
                    result.Text = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NoPrivilege;
                }
                result.Enabled = false;
                toolTip = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NoPrivilege;
            }
            else
            {
                // Read-only fields still get bound; they only lose editing. Binding is skipped
                // when no binding source is given.
                SetControlReadOnly(result, fd.IsReadOnly);
                if (bindingSource != null)
                    ControlFactory.BindControl(result, bindingSource, prop);

            }
            // The name is "udf" plus the field name, e.g. field Color gives udfColor, set after
            // any replacement so the final control carries it.
            result.Name = ObtainControlName(fd);

            if (ownerForm != null)
            {
                // The tooltip is the field description, or the no-privilege text set above, and is
                // applied only when the owner exposes a ToolTip.
                var controlToolTip = ownerForm.ComponentToolTip;
                if (controlToolTip != null)
                    controlToolTip.SetToolTip(result, toolTip);
            }

            return result;



        }

        /// <summary>
        /// Gets the control name for this udf.
        /// </summary>
        /// <param name="fd">FullFieldDescriptor.</param>
        /// <returns>name string.</returns>
        public static string ObtainControlName(FieldDescriptor fd)
        {
            return "udf" + fd.FieldName;
        }

        /// <summary>
        /// Return the supported udf types.
        /// </summary>
        public virtual List<UdfSupportedType> GetSupportedTypes()
        {
            // Every UdfSupportedType on the server is fetched. Entries that are not
            // UdfSupportedType are dropped, and a type is kept only when CheckMinVersion returns
            // null and the type is allowed in the client's active partition.
            IDataServiceCollection collection = (DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(UdfSupportedType), null, null)));
            List<UdfSupportedType> supporteTypeList = new List<UdfSupportedType>();

            foreach (IDataServiceObject obj in collection)
            {                
                UdfSupportedType supportedType = obj as UdfSupportedType;
                if (supportedType != null)
                {
                    if (null == UdfFieldDef.CheckMinVersion(supportedType) 
                        && (UdfFieldDef.UdfLocationAllowed(supportedType, ClientServerConnection.Instance.ClientInfo.ActivePartition)))
                    {
                        supporteTypeList.Add(supportedType);
                    }
                }
            }

            return supporteTypeList;
        }

        /// <summary>
        /// Return the default related object ID.
        /// </summary>        
        public virtual Int32 GetDefaultRelatedObjectID()
        {
            //gloabl - the uDF is added at the root
            return 1000;
        }        

        /// <summary>
        /// Gets the supported type related to the current field definition.
        /// </summary>
        private  UdfSupportedType GetRelatedObjectType()
        {
            UdfSupportedType udfSupportedType = null;

            // An ID of 0 means no related type has been chosen, so the overridable default ID is
            // used. The result is null when FindObject finds nothing or returns another type.
            if (_fieldDef.UdfSupportedTypeID == 0)
            {
                udfSupportedType = ClientServerConnection.Instance.FindObject(
                    typeof(UdfSupportedType), "ObjectID = ?", GetDefaultRelatedObjectID()) as UdfSupportedType;
            }
            else
            {
                udfSupportedType = ClientServerConnection.Instance.FindObject(
                    typeof(UdfSupportedType), "ObjectID = ?", _fieldDef.UdfSupportedTypeID) as UdfSupportedType;
            }
 
            return udfSupportedType;
        }

        /// <summary>
        /// Loads the cboItems with the related object list.
        /// </summary>
        private void InitRelatedTables()
        {
            // Because this runs from the constructor, a derived override of GetSupportedTypes is
            // called before the derived constructor body has run.
            cboRelatedTable.Items.Clear();
            List<UdfSupportedType> supportedTypeList = GetSupportedTypes();

            foreach (UdfSupportedType ust in supportedTypeList)
            {
                // Supported types whose RelatedObjectType name TypeManager cannot resolve are left
                // out of the combo; the others are labelled with the translated type name and
                // carry the supported type itself.
                Type relatedType = TypeManager.Instance[ust.RelatedObjectType];
                if (null != relatedType)
                {
                    cboRelatedTable.Items.Add(new LabeledItem(CoreUtilities.GetTranslatedNameFromType(relatedType), ust));
                }

            }
        }

        /// <summary>
        /// Sets the control read only, or disables it if it has no ReadOnly property.
        /// </summary>
        /// <param name="contr"></param>
        /// <param name="value"></param>
        private static void SetControlReadOnly(Control contr, bool value)
        {
            // check if it has one
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(contr);

            // if so, set it
            if (properties["ReadOnly"] != null)
            {
                // The check goes through TypeDescriptor, so any control exposing a ReadOnly
                // property gets it set; other controls are disabled instead, e.g. value true gives
                // Enabled false.
                properties["ReadOnly"].SetValue(contr, value);
            }
            else
            {
                // otherwise do it the old way
                contr.Enabled = !value;
            }
        }

        /// <summary>
        /// Initializes the language list.
        /// </summary>
        private void InitLanguageList()
        {
            // Besides returning the list, GetLanguageList fills comboBoxLanguage and sets
            // _languageID and _cultureSelectedIx as side effects.
            _languageList = GetLanguageList();
           
        }

        /// <summary>
        /// gets the Culture info for the current udf and sets up the label list box.
        /// </summary>       
        private List<System.Globalization.CultureInfo> GetLanguageList()
        {
            _languageID = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();

            List<CultureInfo> allCultures = new List<System.Globalization.CultureInfo>();
                       
            // Combo items are added in step with allCultures, so an index in the combo is also an
            // index in _languageList.
            comboBoxLanguage.Items.Clear();
            int x = 0;
            string currentCulture = _languageID;
            string currentParent = System.Threading.Thread.CurrentThread.CurrentCulture.Parent.ToString();

            foreach (System.Globalization.CultureInfo CInfo in Utilities.GetDefaultCultures())
            {                
                allCultures.Add(CInfo);
                comboBoxLanguage.Items.Add(new LabeledItem(CInfo.DisplayName, CInfo));
                // The exact culture always wins and the parent only fills an empty slot. For
                // thread culture fr-CA: if fr is at index 2 and fr-CA at 5, the index is first 2,
                // then 5; if fr-CA comes first, fr is skipped because the index is already set.
                if (CInfo.ToString() == currentCulture)
                {
                    _languageID = currentCulture;
                    _cultureSelectedIx = x;
                }
                else if (CInfo.ToString() == currentParent && _cultureSelectedIx < 0)
                {
                    _languageID = currentParent;
                    _cultureSelectedIx = x;
                }
                x++;
            }
            return allCultures;
        }

        #endregion Methods
    }
}
