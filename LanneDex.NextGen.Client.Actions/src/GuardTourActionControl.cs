/*
 * Lets the user edit one of four guard tour commands (start, suspend, resume or cancel). Each
 * command constructor stores its command in the matching field, preselects the command's tour and
 * binds the command to bindingSource. Text-change handlers on the two selection controls then
 * write the chosen key's first value into the command's TargetId or PersonID and refresh the
 * binding. For a start command, SetGuardSelection asks the server for the guards assigned to the
 * tour and limits the guard picker to them. The ICrossfireUserControl members only store values or
 * do nothing, so the command itself carries every edit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Client.Actions
{
    public partial class GuardTourActionControl : UserControl, ICrossfireUserControl
    {
        #region private members

        //our action
        StartGuardTourCommand _startAction;
        /// <summary>
        /// A control built with a command constructor sets exactly one of these four fields, and
        /// the handlers pick which one to write by the type of bindingSource.DataSource.
        /// </summary>
        SuspendGuardTourCommand _suspendAction;
        ResumeGuardTourCommand _resumeAction;
        CancelGuardTourCommand _cancelAction;

        //control-support
        ToolTip _formToolTip;
        /// <summary>
        /// Set and read only through the properties below; nothing else in this class uses them.
        /// </summary>
        HelpProvider _formHelpProvider;
        IDataServiceObject _dataObject;
        ErrorProvider _formErrorProvider;

        #endregion


        #region contstructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public GuardTourActionControl()
        {
            // Must run first, because the selection controls it creates are configured and hooked
            // up on the next lines.
            InitializeComponent();

            //setup the controls
            selectionGuardTour.ObjectType = typeof(GuardTour);
            selectionGuardTour.EnableGroupButton = false;
            selectionGuardTour.EnableObjectsButton = false;
            // Handlers attached here also fire while the constructors assign Value, but they
            // return early until bindingSource.DataSource has been set.
            selectionGuardTour.SelectedText.TextChanged += new EventHandler(TourSelectedText_TextChanged);

            // This handler writes only _startAction.PersonID.
            selectionAssignedGuard.SelectedText.TextChanged += new EventHandler(GuardSelectedText_TextChanged);
        }

        /// <summary>
        /// Constructor using Start Guard Tour Command
        /// </summary>
        /// <param name="action"></param>
        public GuardTourActionControl(StartGuardTourCommand action)
            : this()
        {
            //validate parameter
            if (action == null)
                throw new ArgumentException("action");

            _startAction = action;

            //select the current
            this.selectionGuardTour.Value = new ObjectKey(typeof(GuardTour), _startAction.TargetId);
            // Start lists tours whose Template is 0, while the other commands exclude only
            // Template 1.
            selectionGuardTour.WhereClause = "Template = 0";

            //disable the new and select buttons
            selectionGuardTour.EnableGroupButton = false;
            selectionGuardTour.EnableObjectsButton = false;

            // SetGuardSelection returns false when the command's guard is not assigned to the
            // tour. For example, with tour guards 7 and 9 and PersonID 5, PersonID becomes 0, so
            // the command never keeps an unassigned guard.
            if (SetGuardSelection(_startAction.TargetId, _startAction.PersonID) == false)
                _startAction.PersonID = 0;
            // Only the start constructor makes the guard picker and its label visible; the other
            // commands leave them as the resources set them.
            selectionAssignedGuard.Visible = true;
            labelAssignedGuard.Visible = true;

            // Binding last arms the handlers: until now they returned early, so setting Value
            // above did not overwrite TargetId or PersonID.
            bindingSource.DataSource = _startAction;
        }

        /// <summary>
        /// Constructor using Suspend Guard Tour Command
        /// </summary>
        /// <param name="action"></param>
        public GuardTourActionControl(SuspendGuardTourCommand action)
            : this()
        {
            //validate parameter
            if (action == null)
                throw new ArgumentException("action");

            _suspendAction = action;

            //select the current
            this.selectionGuardTour.Value = new ObjectKey(typeof(GuardTour), _suspendAction.TargetId);

            //do not show templates
            selectionGuardTour.WhereClause = "Template != 1";

            //disable the new and select buttons
            selectionGuardTour.EnableGroupButton = false;
            selectionGuardTour.EnableObjectsButton = false;

            // Assigned after the tour preselection so that preselection does not reach the
            // handler.
            bindingSource.DataSource = _suspendAction;
        }

        /// <summary>
        /// Constructor using Resume Guard Tour Command
        /// </summary>
        /// <param name="action"></param>
        public GuardTourActionControl(ResumeGuardTourCommand action)
            : this()
        {
            //validate parameter
            if (action == null)
                throw new ArgumentException("action");

            _resumeAction = action;

            //select the current
            this.selectionGuardTour.Value = new ObjectKey(typeof(GuardTour), _resumeAction.TargetId);

            //do not show templates
            selectionGuardTour.WhereClause = "Template != 1";

            //disable the new and select buttons
            selectionGuardTour.EnableGroupButton = false;
            selectionGuardTour.EnableObjectsButton = false;

            // Assigned last for the same reason as in the suspend constructor.
            bindingSource.DataSource = _resumeAction;
        }

        /// <summary>
        /// Constructor using Cancel GuardTour command
        /// </summary>
        /// <param name="action"></param>
        public GuardTourActionControl(CancelGuardTourCommand action)
            : this()
        {
            //validate parameter
            if (action == null)
                throw new ArgumentException("action");

            _cancelAction = action;

            //select the current
            this.selectionGuardTour.Value = new ObjectKey(typeof(GuardTour), _cancelAction.TargetId);

            //do not show templates
            selectionGuardTour.WhereClause = "Template != 1";

            //disable the new and select buttons
            selectionGuardTour.EnableGroupButton = false;
            selectionGuardTour.EnableObjectsButton = false;

            // Assigned last for the same reason as in the suspend constructor.
            bindingSource.DataSource = _cancelAction;
        }
        #endregion

        #region ICrossfireUserControl implementation

        /// <summary>
        /// Reports success without writing anything, since the handlers have already copied every
        /// selection into the command.
        /// </summary>
        bool ICrossfireUserControl.Saving()
        {
            return true; // successfully saved
        }

        [Category("Misc"), Description("This is the tool tip object for the parent form")]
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

        [Category("Misc"), Description("This is the help provider used to display help")]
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
        /// Only stored; the controls bind to the command through bindingSource, not to this object.
        /// </summary>
        [Category("Misc"), Description("This is the object which is bound to the control and will be used to save")]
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

        void ICrossfireUserControl.Initialized()
        {

        } //ICrossfireUserControl.Initialized

        void ICrossfireUserControl.Cancel()
        {

        } //ICrossfireUserControl.Cancel

        /// <summary>
        /// Left empty on purpose.
        /// </summary>
        public void Reset()
        {
            //all controls are dynamically synchronized
            //with the properties of a single action
            //so there is no need for Reset()
        } // Reset

        #region Public Properties

        /// <summary>
        /// Always false, so the host never sees pending changes from this control.
        /// </summary>
        public bool IsChanged
        {
            //This property is required byICrossfireUserControl
            get
            {
                return false;
            }
        }

        #endregion


        #endregion

        #region private methods
        /// <summary>
        /// Resolves the picked tour to an ObjectKey and writes its id into whichever command is
        /// bound; empty text yields id 0.
        /// </summary>
        private void TourSelectedText_TextChanged(object sender, EventArgs e)
        {
            //we are loading so don't process these events (they would throw a null reference exception)
            if (this.bindingSource.DataSource == null)
                return;

            //get the new selection
            ObjectKey potentialSelectedKey = null;
            // When the text is empty, potentialSelectedKey stays null and the target id becomes 0.
            if (string.Empty.Equals(selectionGuardTour.SelectedText.Text) == false)
            {
                //check if the user typed in and then selected
                if (this.selectionGuardTour.SelectedList.Count > 0)
                    potentialSelectedKey = (ObjectKey)this.selectionGuardTour.SelectedList[0].Tag;
                // Falls back to the control's Value when the list is empty or its first entry has
                // no Tag.
                if (potentialSelectedKey == null)
                    potentialSelectedKey = (ObjectKey)this.selectionGuardTour.Value;
            }

            // The final else branch handles the cancel command, the only other type a constructor
            // binds.
            if (this.bindingSource.DataSource is StartGuardTourCommand)
            {
                // Values[0] is the tour id, as in the keys the constructors build from TargetId.
                _startAction.TargetId = potentialSelectedKey == null ? 0 : (int)potentialSelectedKey.Values[0];
                // A new tour may not include the previous guard, so the guard is cleared and the
                // picker is reloaded with that tour's guards and nothing selected.
                _startAction.PersonID = 0; //clear the guard selection
                SetGuardSelection(_startAction.TargetId, _startAction.PersonID);
            }
            else if (this.bindingSource.DataSource is SuspendGuardTourCommand)
                _suspendAction.TargetId = potentialSelectedKey == null ? 0 : (int)potentialSelectedKey.Values[0];
            else if (this.bindingSource.DataSource is ResumeGuardTourCommand)
                _resumeAction.TargetId = potentialSelectedKey == null ? 0 : (int)potentialSelectedKey.Values[0];
            else
                _cancelAction.TargetId = potentialSelectedKey == null ? 0 : (int)potentialSelectedKey.Values[0];

            // Makes the bound controls read the command's properties again after they were changed
            // directly.
            this.bindingSource.ResetCurrentItem();
        }

        /// <summary>
        /// Works like the tour handler but writes the guard's id, or 0 when the text is empty, into
        /// the start command.
        /// </summary>
        private void GuardSelectedText_TextChanged(object sender, EventArgs e)
        {
            //we are loading so don't process these events (they would throw a null reference exception)
            if (this.bindingSource.DataSource == null)
                return;

            //get the new selection
            ObjectKey potentialSelectedKey = null;
            if (string.Empty.Equals(selectionAssignedGuard.SelectedText.Text) == false)
            {
                //check if the user typed in and then selected
                if (this.selectionAssignedGuard.SelectedList.Count > 0)
                    potentialSelectedKey = (ObjectKey)this.selectionAssignedGuard.SelectedList[0].Tag;
                if (potentialSelectedKey == null)
                    potentialSelectedKey = (ObjectKey)this.selectionAssignedGuard.Value;

            }

            _startAction.PersonID = potentialSelectedKey == null ? 0 : (int)potentialSelectedKey.Values[0];
            this.bindingSource.ResetCurrentItem();
        }

        /// <summary>
        /// Queries the GuardTourGuards rows for tourID, limits the guard picker to their
        /// PersonnelID values and selects personID only if it is among them. Returns true when it
        /// is found.
        /// </summary>
        private bool SetGuardSelection(int tourID, int personID)
        {
            bool result = false;
            int personIDtoSelect = 0; // none
            // This clause stays in place when the tour has no assigned guards or the query gives
            // no collection.
            this.selectionAssignedGuard.WhereClause = "objectID < 0"; //start off with this where clause to prevent flicker
            this.selectionAssignedGuard.EnableGroupButton = false;
            this.selectionAssignedGuard.EnableObjectsButton = false;

            CollectionCriteria cc = new CollectionCriteria();
            cc.TypeFullName = typeof(GuardTourGuards).FullName;
            cc.WhereClause = "GuardTourID = ? ";
            // Fills the single ? placeholder in the where clause.
            cc.Arguments = new object[] { tourID };
            cc.Properties = new string[] { "ObjectID", "PersonnelID" };

            // The as cast means a result that is not an IDataServiceCollection is treated like no
            // guards.
            IDataServiceCollection dsCollection = ClientServerConnection.Instance.FindCollection(cc) as IDataServiceCollection;

            if (dsCollection != null && dsCollection.Count > 0)
            {
                int pid;
                int count = 0;
                foreach (DataRow row in dsCollection.DataTable.Rows)
                {
                    // The cast expects PersonnelID to be a non-null int in every row.
                    pid = (int)(row["PersonnelID"]);
                    // The first row starts the clause and later rows extend it. For example,
                    // guards 7 and 9 give "ObjectID = 7 OR ObjectID = 9".
                    if (count++ == 0)
                        this.selectionAssignedGuard.WhereClause = "ObjectID = " + pid;
                    else
                        this.selectionAssignedGuard.WhereClause += " OR ObjectID = " + pid;

                    // Duplicate rows only repeat a term in the clause and set the same result.
                    if (pid == personID)
                    {
                        result = true;
                        personIDtoSelect = personID;
                    }
                }
            }

            // Set even when no match was found; the key then holds 0, the "none" value used above.
            this.selectionAssignedGuard.Value = new ObjectKey(typeof(Personnel), personIDtoSelect);

            return result;
        }
        #endregion



       

    }
}
