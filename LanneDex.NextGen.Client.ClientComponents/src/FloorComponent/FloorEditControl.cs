using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using CheckBox = System.Windows.Forms.CheckBox;

namespace LanneDex.NextGen.Client.ClientComponents.FloorComponent
{
    public partial class FloorEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        private static readonly TraceSwitch _traceSwitch = new TraceSwitch(nameof(FloorComponent), "FloorEdit Trace Switch");

        public FloorEditControl()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In FloorEditControl constructor");

            InitializeComponent();
            Load += FloorEditControl_Load;
        }

        #region Implementation of IClientComponentControlBuilder

        /// <summary>
        /// This is the help provider object associated with this site (with help info like URL to the page)
        /// </summary>
        public string HelpNameSpace => Utility.GetHelpNameSpace("help\\MainHelp.chm");

        /// <summary>
        /// Thi is the specified html file to be shown for the control
        /// </summary>
        public string HelpKeyWord => @"Hardware.chm::/Floor.htm";

        /// <summary>
        /// The dataobject that this Control is displaying. If you set a "wrong" type of data, i.e. any other,
        /// the floor is set to null.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _floor; }
            set
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New Floor DataObject Set");

                // A value that is not a Floor leaves _floor null, while the binding source still
                // receives the raw value. InitializeFloor runs right after and reads
                // _floor.ElevatorList.
                _floor = value as Floor;
                FloorBindingSource.DataSource = value;
                InitializeFloor();
            }
        }

        /// <summary>
        /// This is the standard ErrorProvider component, this is already set up with right datasource, ContainerControl and BlinkStyle.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return FloorErrorProvider; }
        }

        /// <summary>
        /// Standard Binding Source Component for data operations for the control
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get { return FloorBindingSource; }
        }

        /// <summary>
        /// This is the help provider object, this is already set up with right namespace.
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get { return FloorHelpProvider; }
        }

        /// <summary>
        /// This is the tooltip delegate for all the tooltips in the control
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get { return FloorToolTip; }
        }

        /// <summary>
        /// The behavior of the hosting ClientComponentFormContainer when the control is hosted.
        /// If you do not want these behaviors out-of-the-box, simply return null.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is created on every read, so changes made to a returned
                // instance are not kept.
                var b = new ClientComponentFormBehavior {PartitionEnabled = true, ShowMaintenanceMode = true};
                return b;
            }
        }

        /// <summary>
        /// called when object is saved
        /// </summary>
        /// <param name="sender">object form who called the Saved</param>
        /// <param name="args">SaveObjectEventArgs which keeps an informatation about IDataServiceObject and object state saved</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// called on object saving, in details panel
        /// </summary>
        /// <param name="sender">object form, who called the Saving</param>
        /// <param name="args">SaveObjectEventArgs which keeps an informatation about IDataServiceObject which is going to be saved</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // This copies the checkbox state into the floor just before saving, because the
            // checkbox belongs to the parent form and is not bound through FloorBindingSource. It
            // depends on Load having already assigned maintenanceModeCheckBox.
            _floor.MaintenanceMode = maintenanceModeCheckBox.Checked;
        }

        /// <summary>
        /// called when object editing is canceled
        /// </summary>
        /// <param name="sender">object form who called the Canceled</param>
        /// <param name="args">EventArgs</param>
        public void Canceled(object sender, EventArgs args)
        {
            //Executed when the user has made changes and then cliced cancel.
        }

        #endregion

        private void InitializeFloor()
        {
            // Rows are cleared first so that assigning a new DataObject replaces the elevator list
            // rather than adding to it. An empty ElevatorList leaves the grid empty.
            dataGridViewFloor.Rows.Clear();
            if (_floor == null)
            {
                return;
            }
            try
            {
                foreach (Elevator elevator in _floor.ElevatorList)
                {
                    // Entries that are not Elevator instances are skipped, so the grid can hold
                    // fewer rows than ElevatorList has entries.
                    Elevator item = elevator;
                    if (item != null)
                    {
                        int index = dataGridViewFloor.Rows.Add();
                        (dataGridViewFloor.Rows[index].Cells[0] as DataGridViewTextBoxCell).Value = item.Name.ToString();
                    }
                }
            }
            catch (OverflowException)
            {
                // A conversion error stops the loop, so rows added before it stay in the grid and
                // the error icon is shown next to it.
                string errorString = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.FloorOverflowError);
                FloorErrorProvider.SetError(dataGridViewFloor, errorString);
            }
            catch (FormatException)
            {
                string errorString = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.FloorFormatError);
                FloorErrorProvider.SetError(dataGridViewFloor, errorString);
            }
        }

        private void FloorEditControl_Load(object sender, EventArgs e)
        {
#region MaintenanceMode Initialization

            IClientComponent component = ClientComponentsManager.GetComponent(_floor.ClassType);

            // Both the on and the off right are required. An operator holding only one of them
            // gets the disabled path, so they cannot switch the mode in either direction.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _floor.ObjectKey) && ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _floor.ObjectKey))
            {
                // The checkbox lives on the hosting form, not in this control, so it can only be
                // found once ParentForm exists, which is why this runs in Load and not in the
                // constructor. If the form has no control with this name, the checkbox stays null
                // and nothing is enabled.
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);

                    FloorToolTip.SetToolTip(maintenanceModeCheckBox, Resources.FloorMaintenanceModeToolTipText);

                    // Keep checkbox value as it was before we can lock enable system
                    maintenanceModeCheckBox.Checked = _floor.MaintenanceMode;
                }
            }
            else
            {
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
                if (maintenanceModeCheckBox != null)
                {
                    maintenanceModeCheckBox.Checked = _floor.MaintenanceMode;
                }
            }

#endregion

            // A new floor has no ObjectID yet, so the groups tab is removed instead of being shown
            // with nothing to load.
            if (_floor.State == ObjectState.New)
            {
                tabControlFloor.TabPages.Remove(tabPageGroups);
            }
            else if (_floor.ElevatorList.Count > 0 && _floor.ElevatorList[0].ControllerClassType == typeof(ISCController))
            {
                // Parent here means the direct container of this control, which can differ from
                // ParentForm used above.
                var enabled = Parent.Controls["enabledCheckBox"];

                if (enabled != null)
                {
                    enabled.Visible = false;
                }
            }
        }

        private void tabPageGroups_Enter(object sender, EventArgs e)
        {
            // The groups are loaded again each time the tab is entered. The state check still
            // matters even though the tab is removed for new floors, because this event could
            // otherwise reach a floor with no ObjectID.
            if (groupBoxGroups != null && _floor.State != ObjectState.New)
            {
                GroupsPage.InitializeGroups(_floor.ObjectID, groupBoxGroups, typeof(Floor).FullName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In FloorEditControl Dispose");

            // Only the designer container is disposed here. The HelpProvider is created without
            // the container, so it is not included in this call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
