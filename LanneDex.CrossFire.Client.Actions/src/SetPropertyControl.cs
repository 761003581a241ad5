using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>
    /// This class represents the user control for SetProperty action
    /// </summary>
    public class SetPropertyControl : UserControl
    {
        /// <summary>
        /// Signature of the hook applied by DoGroupFilter. A null hook leaves the collection
        /// unchanged.
        /// </summary>
        public delegate IDataServiceCollection GroupFilterDelegate(IDataServiceCollection collection);

        /// <summary>
        /// Signature of the hook applied by DoObjectFilter. A null hook leaves the where clause
        /// unchanged.
        /// </summary>
        public delegate string ObjectFilterDelegate(string whereClause);

        private SetProperty _setPropertyAction;
        private string _whereClause;
        private object[] _whereClauseArgs;
        private string _groupWhereClause;
        private object[] _groupWhereClauseArgs;
        private ObjectFilterDelegate _objectFilter;
        private GroupFilterDelegate _groupFilter;
        private bool _localOnly = false;
        private bool _globalOnlyOverride = false;
        private IContainer components;
        private Label label1;
        private SelectionControl _selectionControl;
        
        /// <summary>Create object</summary>
        public SetPropertyControl()
        {
            InitializeComponent();
            // Every accepted selection is copied straight into the action's TargetId and
            // TargetType.
            _selectionControl.AcceptHandler += new EventHandler(selectionControl_AcceptHandler);
            ParentChanged += new EventHandler(SetPropertyControl_ParentChanged);
        }

        /// <summary>Create object</summary>
        /// <param name="setPropertyAction">SetProperty action</param>
        public SetPropertyControl(SetProperty setPropertyAction)
            : this()
        {
            if (setPropertyAction == null) { throw new ArgumentException("setPropertyAction"); }

            _setPropertyAction = setPropertyAction;


            // A TargetId of zero or less is normalised to 0. For example, -1 becomes 0, giving a
            // key with no real object behind it.
            int id = _setPropertyAction.TargetId > 0 ? _setPropertyAction.TargetId : 0;
            // TargetType holds a type full name, resolved through TypeManager. The accept handler
            // writes it back in the same form.
            ObjectKey key = new ObjectKey(TypeManager.Instance[_setPropertyAction.TargetType], id);
            _selectionControl.Value = key;

            if (key.ClassType == typeof(XFEvent))
            {
                // Event targets are limited to local objects.
                _selectionControl.LocalOnly = true;
            }

            if (key.ClassType == typeof(Group))
            {
                // The group is fetched from the server only to read its GroupType. That type
                // drives both the label and the selector's object type.
                Group group = DataUtilities.Downcast<Group>(ClientServerConnection.Instance.FindObject(key));
                
                if (group != null)
                {
                    //Set control label to the actual group type
                    label1.Text = CoreUtilities.GetTranslatedNameFromType(group.GroupType) + ":";

                    //this is needed whenever user selects a new group. what it does is control the UserSelectControl that pops up to select another group.
                    //without this it THINKS its in edit mode and wants you to type in a unique name.
                    _selectionControl.ObjectType = group.GroupType;
                }
                else
                {
                    label1.Text = CoreUtilities.GetTranslatedNameFromType(key.ClassType) + ":";
                }
            }
            else
            {
                label1.Text = CoreUtilities.GetTranslatedNameFromType(key.ClassType) + ":";
            }
        }

        /// <summary>
        /// Returns the clause unchanged when no ObjectFilter is assigned.
        /// </summary>
        public virtual string DoObjectFilter(string whereClause)
        {
            if (_objectFilter != null)
            {
                return _objectFilter(whereClause);
            }
            return whereClause;
        }

        /// <summary>
        /// Returns the collection unchanged when no GroupFilter is assigned.
        /// </summary>
        public virtual IDataServiceCollection DoGroupFilter(IDataServiceCollection collection)
        {
            if (_groupFilter != null)
            {
                return _groupFilter(collection);
            }
            return collection;
        }

        /// <summary> Determines whether group selection and object selection buttons available</summary> 
        public bool ShowGroupsInSelectionControl
        {
            get
            { 
                return _bShowGroupsInSelectionControl; 
            }
            set 
            { 
                _bShowGroupsInSelectionControl = value; 
                // The group button, objects button and toolbar are always switched together.
                // Setting false hides group selection entirely.
                if (_bShowGroupsInSelectionControl )
                {
                    if (null != _selectionControl)
                    {
                        _selectionControl.EnableGroupButton = true;
                        _selectionControl.EnableObjectsButton = true;
                        _selectionControl.EnableToolbar = true;
                    }
                }
                else // not visible. disable the controles
                {
                    if (null != _selectionControl)
                    {
                        _selectionControl.EnableGroupButton = false;
                        _selectionControl.EnableObjectsButton = false;
                        _selectionControl.EnableToolbar = false;
                    }
                }
            }
        }

        /// <summary>
        /// The default is only stored here. The selector's buttons change only when the setter
        /// runs.
        /// </summary>
        private bool _bShowGroupsInSelectionControl =true;
         

        /// <summary>Gets selected target object</summary>
        public ObjectKey Target
        {
            get { return _selectionControl.Value as ObjectKey; }
        }

        /// <summary>Defines where clause used for filtering in combobox</summary>
        public string WhereClause
        {
            get { return _whereClause; }
            set
            {
                _whereClause = value;
                // Forwarded at once, so setting it after construction takes effect on the
                // selector.
                _selectionControl.WhereClause = _whereClause;
            }
        }

        /// <summary>Sets arguments for where clause used for filtering in combobox</summary>
        public object[] WhereClauseArgs
        {
            set
            {
                _whereClauseArgs = value;
                // Passed to the selector through SetCollectionArgs.
                _selectionControl.SetCollectionArgs(_whereClauseArgs);
            }
            get
            {
                return _whereClauseArgs;
            }
        }

        /// <summary>Where clause to search for group</summary>
        public string GroupWhereClause
        {
            set
            {
                _groupWhereClause = value;
                _selectionControl.GroupWhereClause = _groupWhereClause;
            }
            get
            {
                return _groupWhereClause;
            }
        }

        /// <summary>Where clause args to search for group</summary>
        public object[] GroupWhereClauseArgs
        {
            set
            {
                _groupWhereClauseArgs = value;
                // Uses the same SetCollectionArgs call as WhereClauseArgs, so the selector holds
                // whichever of the two was assigned last.
                _selectionControl.SetCollectionArgs(_groupWhereClauseArgs);
            }
            get
            {
                return _groupWhereClauseArgs;
            }
        }

        /// <summary>
        /// Method delegate which is used to filter the collection being 
        /// populated.  This method must live in the model most derived type, and
        /// is expected to operate in terms of IDataServiceObjects and 
        /// IDataServiceCollections.
        /// </summary>
        public GroupFilterDelegate GroupFilter
        {
            get { return _groupFilter; }
            set { _groupFilter = value; }
        }

        /// <summary>
        /// Method delegate which is used to filter the collection being 
        /// populated.  This method must live in the model most derived type, and
        /// is expected to operate in terms of IDataServiceObjects and 
        /// IDataServiceCollections.
        /// </summary>
        public ObjectFilterDelegate ObjectFilter
        {
            get { return this._objectFilter; }
            set { this._objectFilter = value; }
        }

        /// <summary> 
        /// Indicates that only local objects should be shown in the available object 
        /// select control.
        /// </summary>
        public bool LocalOnly
        {
            get { return _localOnly; }
            // The null check covers a call before InitializeComponent has created the selector.
            set { _localOnly = value; if (null != _selectionControl) { _selectionControl.LocalOnly = _localOnly; } }
        }

        /// <summary>
        /// For use when an action requires global only objects.  Setting this value 
        /// to true will always favor that setting for SelectionControl.  If set, 
        /// LocalOnly will have no effect.
        /// </summary>
        public bool GlobalOnlyOverride
        {
            get { return _globalOnlyOverride; }
            // Forwarded to the selector, where it takes precedence over LocalOnly.
            set { _globalOnlyOverride = value; if (null != _selectionControl) { _selectionControl.GlobalOnlyOverride = _globalOnlyOverride; } }
        }
        

        /// <summary>Handle accepting of a new value</summary>
        private void selectionControl_AcceptHandler(object sender, EventArgs e)
        {
            // The bound type is set to ObjectKey before Value is read, so Value is read back as an
            // ObjectKey.
            _selectionControl.BoundSelectionType = typeof(ObjectKey);
            ObjectKey key = _selectionControl.Value as ObjectKey;
            if (key != null)
            {
                // A key with no values stores TargetId 0. Otherwise the first value is taken as
                // the integer id.
                if (key.Values.GetLength(0) > 0)
                {
                    _setPropertyAction.TargetId = (int)key.Values[0];
                }
                else
                {
                    _setPropertyAction.TargetId = 0;
                }
                

                // The full name stored here is what the constructor passes to TypeManager on the
                // next load.
                _setPropertyAction.TargetType = key.ClassType.FullName;
            }
        }

        private void SetPropertyControl_ParentChanged(object sender, EventArgs e)
        {
            // Setup runs only when an ActionControl is exactly three parents up.
            if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
            {
                ActionControl ac = this.Parent.Parent.Parent as ActionControl;

                if (ac != null && ac.DataObject != null && ac.DataObject is IXFEvent)
                {
                    if (ac.DataObject.ObjectKey != null)
                    {
                        int nEventId = (int)ac.DataObject.ObjectKey.Values[0];
                        if (nEventId > 0)
                        {
                            // Only event targets exclude the edited event and templates. Help is
                            // wired up for every target type.
                            if (this._selectionControl.ObjectType == typeof(XFEvent))
                            {
                                this._selectionControl.WhereClause = "ObjectID != ? and Template != 1";
                                this._selectionControl.SetCollectionArgs(new object[] { nEventId });
                            }

                            //Setup context sensitive help, so F1 works with controls focused
                            this._selectionControl.FormHelpProvider = ac.FormHelpProvider;
                            this._selectionControl.FormHelpProvider.SetHelpKeyword(this._selectionControl, this._selectionControl.FormHelpProvider.GetHelpKeyword(ac));
                            this._selectionControl.FormHelpProvider.SetHelpNavigator(this._selectionControl, HelpNavigator.Topic);
                            this._selectionControl.FormHelpProvider.SetShowHelp(this._selectionControl, true);
                        }
                    }

                }
            }
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetPropertyControl));
            this._selectionControl = new SelectionControl();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // _selectionControl
            // 
            resources.ApplyResources(this._selectionControl, "selectionControl1");
            this._selectionControl.Name = "selectionControl1";
            this._selectionControl.ReadOnly = false;
            this._selectionControl.SelectionColumns = new SelectionColumn[0];
            this._selectionControl.ValidPropertyList = new string[0];
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SetPropertyControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._selectionControl);
            this.Name = "SetPropertyControl";
            this.ResumeLayout(false);
        }
    }
}
