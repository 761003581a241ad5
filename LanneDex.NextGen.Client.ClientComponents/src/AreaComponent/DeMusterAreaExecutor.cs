/*
 * Runs the de-muster area manual action for the selected areas and reports the server's progress
 * in the shared MultipleErrorDialog. Execute loads area names and reads the DemusterAreaProgress
 * system variable. Depending on that value, it either asks for confirmation and starts the action,
 * or reports that the driver is stopped or busy. When an action starts, Execute registers
 * SysVarDemusterAreaChanging for change notifications and keeps the returned action IDs. The
 * callback parses each update, shows messages for tracked IDs and unregisters once none remain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    /// <summary>
    /// The base ManualActionExecutor runs the action and holds CustomMultipleErrorDialog, which
    /// this class fills with progress lines and releases in Dispose.
    /// </summary>
    public class DeMusterAreaExecutor : ManualActionExecutor, IDisposable
    {
        /// <summary>
        /// IDs returned by base.Execute for the actions this instance started; null until a start
        /// returns a result, and entries are removed as each action finishes or fails.
        /// </summary>
        private List<int> _listOfManualActionIDs;
        /// <summary>
        /// Maps an area ObjectID to its Name, filled by Execute and used to put names into progress
        /// messages; an ID not found here is shown as a number instead.
        /// </summary>
        private Dictionary<int, string> _AreaDictionary = new Dictionary<int, string>();

        /// <summary>
        /// The action object is created by reflection from the type registered under the
        /// DemusterArea name, allowing non-public constructors; if the created object is not an
        /// ICauseListAction, the as cast passes null to the base.
        /// </summary>
        public DeMusterAreaExecutor()
            : base(Resources.DemusterAreaExecutor, TypeManager.Instance["LanneDex.NextGen.Common.Actions.DemusterArea"].InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, null) as ICauseListAction, DateTime.Now, DateTime.Now, false)
        {
        }

        /// <summary>
        /// Change-notification handler for the progress system variable; it may run off the UI
        /// thread, so it re-invokes itself on the dialog's thread before touching any control.
        /// </summary>
        private void SysVarDemusterAreaChanging(object sender, EventArgs eventArgs)
        {
            ObjectKey objectKey = null;
            
            if (sender != null)
                objectKey = sender as ObjectKey;
            
            // A null sender carries no change, so nothing is read or parsed.
            if (sender == null)
                return;
            // Invoke blocks until the UI thread has run this same handler with the same arguments;
            // the else branch then does the work on that thread.
            if (this.CustomMultipleErrorDialog.InvokeRequired)
            {
                CustomMultipleErrorDialog.Invoke(new EventHandler(SysVarDemusterAreaChanging), new object[] { sender, eventArgs });
            }
            else
            {
                // Any exception while reading or parsing the variable, such as a non-numeric
                // field, is caught and dropped, and that update adds nothing to the dialog.
                try
                {
                    Form activeForm = null;
                    if (Application.OpenForms.Count > 0)
                        activeForm = Application.OpenForms[0];
                    // Recreates the dialog if it was released, so later messages still have a
                    // dialog to go into.
                    if (CustomMultipleErrorDialog == null)
                        CustomMultipleErrorDialog = new MultipleErrorDialog();
                    CustomMultipleErrorDialog.EnableOKButton = true;
                    CustomMultipleErrorDialog.Text = Resources.DemusterAreaExecutor;
                        //Check status
                        IDataServiceObject InternalSystemVariable = InternalSystemVariables.GetInternalSystemVariable("DemusterArea", "DemusterAreaProgress");
                        // No variable means there is no progress to show, so nothing is added.
                        if (InternalSystemVariable != null)
                        {
                            string DemusterAreaProgress = InternalSystemVariable.Property["StringValue"] as string;
                            DateTime LastModifiedTime = (DateTime)InternalSystemVariable.Property["LastModifiedTime"];
                            
                            int ManualActionBeingDemustered = 0;
                            int AreaCurrentlyBeingDemustered = 0;
                            int NumberPeronsDemustered = 0;
                            int NumberOfPersonsToDemuster = 0;

                            // For example, the value "42,7,3,10" gives action 42, area 7, and 3
                            // persons done out of 10.
                            ParseDemusterAreaProgress(DemusterAreaProgress, out ManualActionBeingDemustered, out AreaCurrentlyBeingDemustered, out NumberPeronsDemustered, out NumberOfPersonsToDemuster);

                            // Only progress for an action this instance started is shown; a value
                            // of 0 (idle or unparsable) is ignored unless it is in the list. A failure
                            // (-1) names no action, so it is shown while an action is still tracked.
                            if (_listOfManualActionIDs != null && (_listOfManualActionIDs.Contains(ManualActionBeingDemustered) || (ManualActionBeingDemustered == -1 && _listOfManualActionIDs.Count > 0)))
                            {                               
                                // -1 marks a failed area; the error message names the area if it
                                // is in the dictionary, otherwise it shows the area ID.
                                if (ManualActionBeingDemustered == -1)
                                {
                                    if (_AreaDictionary.ContainsKey(AreaCurrentlyBeingDemustered))
                                        this.CustomMultipleErrorDialog.AddError(string.Format(Resources.ErrorDemusteringArea, _AreaDictionary[AreaCurrentlyBeingDemustered]), null);
                                    else
                                        this.CustomMultipleErrorDialog.AddError(string.Format(Resources.ErrorDemusteringAreaNoAreaName, AreaCurrentlyBeingDemustered), null);

                                    if (_listOfManualActionIDs != null)
                                    {
                                        if (_listOfManualActionIDs.Count > 0)
                                        {
                                            // The actions are worked one at a time in turn, so the one that
                                            // failed is the first still tracked.
                                            _listOfManualActionIDs.RemoveAt(0);

                                            // Once no tracked action remains, the handler stops
                                            // listening, so later changes to the variable are not
                                            // shown here.
                                            if (_listOfManualActionIDs.Count == 0)
                                                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(SysVarDemusterAreaChanging));
                                        }
                                    }
                                }
                                else 
                                {
                                    // Check if there is any remainder;
                                    if (NumberPeronsDemustered < NumberOfPersonsToDemuster)
                                    {
                                        // With "42,7,3,10" and area 7 in the dictionary, this adds
                                        // a progress line for 3 of 10 with the area's name.
                                        if (_AreaDictionary.ContainsKey(AreaCurrentlyBeingDemustered))
                                            this.CustomMultipleErrorDialog.AddError(string.Format(Resources.DemusterAreaProgressMessage, NumberPeronsDemustered, NumberOfPersonsToDemuster, _AreaDictionary[AreaCurrentlyBeingDemustered]), null);
                                        else
                                            this.CustomMultipleErrorDialog.AddError(string.Format(Resources.DemusterAreaProgressMessageNoAreaName, NumberPeronsDemustered, NumberOfPersonsToDemuster, AreaCurrentlyBeingDemustered), null);
                                    }
                                    else if (NumberPeronsDemustered == NumberOfPersonsToDemuster)
                                    {
                                        // With "42,7,10,10" the area is finished: a named area
                                        // gets the progress line and the final message, an unnamed
                                        // one only the final message. A done count above the total
                                        // matches neither branch and adds nothing.
                                        if (_AreaDictionary.ContainsKey(AreaCurrentlyBeingDemustered))
                                        {
                                            this.CustomMultipleErrorDialog.AddError(string.Format(Resources.DemusterAreaProgressMessage, NumberPeronsDemustered, NumberOfPersonsToDemuster, _AreaDictionary[AreaCurrentlyBeingDemustered]), null);
                                            this.CustomMultipleErrorDialog.AddError(string.Format(Resources.DemusterAreaFinalMessage, _AreaDictionary[AreaCurrentlyBeingDemustered]), null);
                                        }
                                        else
                                            this.CustomMultipleErrorDialog.AddError(string.Format(Resources.DemusterAreaFinalMessageNoArea, AreaCurrentlyBeingDemustered), null);


                                        if (_listOfManualActionIDs != null)
                                        {
                                            if (_listOfManualActionIDs.Count > 0)
                                            {
                                                // Only the finished action's ID is removed; other
                                                // tracked actions keep the callback registered.
                                                if (_listOfManualActionIDs.Contains(ManualActionBeingDemustered))
                                                    _listOfManualActionIDs.Remove(ManualActionBeingDemustered);

                                                if (_listOfManualActionIDs.Count == 0)
                                                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(SysVarDemusterAreaChanging));
                                            }
                                        }

                                        // Runs for every finished area, even while other tracked
                                        // actions are still pending.
                                        CustomMultipleErrorDialog.SetCompleted();
                                    }
                                }
                            }                           
                        }                   
                }
                catch (Exception)
                {
                } 
            }
        }

        /// <summary>
        /// Fills the area dictionary, then decides from the current progress value whether a new
        /// run may start. Returns the base result on a start, and null on cancel, on a blocked
        /// state or when the system variable is missing.
        /// </summary>
        public override object Execute(EventArgs args)
        {
            Form form = null;
            if (Application.OpenForms.Count > 0)
                form = Application.OpenForms[0];

            string filter = "Template = ?";
            object[] objArray = new object[] { 0 };
	  string[] properties = new string[] { "ObjectID", "Name" };

            // Fetches only ObjectID and Name of cluster areas whose Template value is 0.
            IDataServiceCollection clusterAreasTemplate = ClientServerConnection.Instance.FindCollection(typeof(ClusterArea), filter, objArray, properties) as IDataServiceCollection;
            if (clusterAreasTemplate != null)
            {
                foreach (DataRow row in clusterAreasTemplate.DataTable.Rows)
                {
                    var ID = (int)row["ObjectID"];
                    var FullName = (string)row["Name"];
                    // Repeated calls keep earlier entries; an ID that is already present is not
                    // overwritten.
                    if (!_AreaDictionary.ContainsKey(ID))
                        _AreaDictionary.Add(ID, FullName);
                }
                // The collection is disposed once its rows have been copied into the dictionary.
                clusterAreasTemplate.Dispose();
            }


            //Check status
            IDataServiceObject InternalSystemVariable = InternalSystemVariables.GetInternalSystemVariable("DemusterArea", "DemusterAreaProgress");
            if (InternalSystemVariable != null)
            {
                string DemusterAreaProgress = InternalSystemVariable.Property["StringValue"] as string;
                // The modification time is used only in the default case, to judge whether a
                // running state is stale.
                DateTime LastModifiedTime = (DateTime)InternalSystemVariable.Property["LastModifiedTime"];
                                
                int ManualActionBeingDemustered = 0;
                int AreaCurrentlyBeingDemustered = 0;
                int NumberPeronsDemustered = 0;
                int NumberOfPersonsToDemuster = 0;


                // A value with fewer than four fields parses as all zeros, so it is treated as
                // idle and a run is offered.
                ParseDemusterAreaProgress(DemusterAreaProgress, out ManualActionBeingDemustered, out AreaCurrentlyBeingDemustered, out NumberPeronsDemustered, out NumberOfPersonsToDemuster);

                // 0 means idle and 1 means the driver is not running; any other value is an action
                // in progress, or -1 for a failure.
                switch (ManualActionBeingDemustered)
                {
                    case 0:
                        DialogResult result = MessageBox.Show(Resources.DemusterAreaQuestion, Resources.DemusterAreaConfirmation, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? MessageBoxOptions.RtlReading : 0 );
                        if (result == DialogResult.OK)
                        {
                            // The callback watches only the system-variables object with key 10,
                            // not every object of that type.
                            ObjectKey InternalCCureSystemVariablesId = new ObjectKey(typeof(InternalCCureSystemVariables), 10);
                            // Registered before the action starts, so the first progress change it
                            // causes can reach the handler.
                            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), InternalCCureSystemVariablesId, ContextEventHandler.Attach(new EventHandler(SysVarDemusterAreaChanging)));

                            // Keeps the dialog open after the run, so progress lines can be added
                            // to it later.
                            base.CloseAutomatically = false;
                            // The result is cast to a List<int> of started action IDs; a non-null
                            // result of any other type makes the cast throw.
                            var ret = base.Execute(args);
                            if (ret != null)
                                _listOfManualActionIDs = (List<Int32>)ret;

                            // Shows the dialog only if the base did not already show it, with the
                            // first open form as its owner.
                            if (base.CustomMultipleErrorDialog.Visible == false)
                                CustomMultipleErrorDialog.Show(form);

                            return ret;
                        }
                        else
                            return null;
                    // The dialog is recreated if it was closed and disposed, because a disposed
                    // form cannot be shown again.
                    case 1:
                        if (CustomMultipleErrorDialog == null || CustomMultipleErrorDialog.IsDisposed)
                            CustomMultipleErrorDialog = new MultipleErrorDialog();
                        CustomMultipleErrorDialog.EnableOKButton = true;
                        CustomMultipleErrorDialog.Text = Resources.DemusterAreaExecutor;
                        CustomMultipleErrorDialog.AddError("iSTAR Driver is not running, therefore the de-muster area action is not possible; please start the driver and  try again.", null);
                        CustomMultipleErrorDialog.Show(form);
                        return null;
                    default:

                        DateTime Now = DateTime.Now;
                        TimeSpan cutoffDuration = new TimeSpan(0, 1, 0);

                        // A value not updated for more than a minute is taken as stale, and a new
                        // run is offered. With a last change at T: at T+45 s the cutoff T-15 s is
                        // not after T, so the driver is reported busy; at T+90 s the cutoff T+30 s
                        // is after T, so the confirmation appears.
                        if ((Now.Subtract(cutoffDuration) > LastModifiedTime))
                        {
                            DialogResult confirmation = MessageBox.Show(Resources.DemusterAreaQuestion, Resources.DemusterAreaConfirmation, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? MessageBoxOptions.RtlReading : 0 );
                            if (confirmation == DialogResult.OK)
                            {
                                ObjectKey InternalCCureSystemVariablesId = new ObjectKey(typeof(InternalCCureSystemVariables), 10);
                                ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), InternalCCureSystemVariablesId, ContextEventHandler.Attach(new EventHandler(SysVarDemusterAreaChanging)));

                                base.CloseAutomatically = false;
                                // As in case 0, the returned IDs are kept so the callback can
                                // filter progress against them.
                                var ret = base.Execute(args);
                                if (ret != null)
                                    _listOfManualActionIDs = (List<Int32>)ret;
                                return ret;
                            }
                            else
                                return null;
                        }
                        else
                        {
                            if (CustomMultipleErrorDialog == null || CustomMultipleErrorDialog.IsDisposed)
                                CustomMultipleErrorDialog = new MultipleErrorDialog();
                            CustomMultipleErrorDialog.EnableOKButton = true;
                            CustomMultipleErrorDialog.Text = Resources.DemusterAreaExecutor;
                            CustomMultipleErrorDialog.AddError("iSTAR Driver currently busy de-mustering another area, Please try again later.", null);
                            CustomMultipleErrorDialog.Show(form);
                            return null;
                        }
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Splits the comma-separated value into action ID, area ID, persons done and persons to
        /// process, in that order. Fields beyond the fourth are ignored, and fewer than four set
        /// every output to 0. A non-numeric field makes Convert.ToInt32 throw FormatException, and
        /// a null string throws at Split.
        /// </summary>
        private static void ParseDemusterAreaProgress(string demusterAreaProgress, out int ManualActionBeingDemustered, out int AreaCurrentlyBeingDemustered, out int NumberPersonsDemustered, out int NumberOfPersonsToDemuster)
        {
            string[] DemusterProgressArray = demusterAreaProgress.Split(new Char [] {','});
            
            if (DemusterProgressArray != null && DemusterProgressArray.Length >= 4)
            {
                ManualActionBeingDemustered = Convert.ToInt32( DemusterProgressArray[0] );
                AreaCurrentlyBeingDemustered = Convert.ToInt32( DemusterProgressArray[1] );
                NumberPersonsDemustered = Convert.ToInt32( DemusterProgressArray[2] );
                NumberOfPersonsToDemuster = Convert.ToInt32( DemusterProgressArray[3] );
            }
            else
            {
                ManualActionBeingDemustered = 0;
                AreaCurrentlyBeingDemustered = 0;
                NumberPersonsDemustered = 0;
                NumberOfPersonsToDemuster = 0;
            }
        }

        /// <summary>
        /// Shows the item only when every selected key is a non-template area that is either a
        /// mustering area or cannot be loaded; an empty selection also shows it.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                foreach (ObjectKey objectKey in base.ClientComponent.DataObjectKeys)
                {
                    // Covers Area and types derived directly from it; any other type hides the
                    // item at once.
                    if (objectKey.ClassType == typeof(Area) || objectKey.ClassType.BaseType == typeof(Area))
                    {
                        if (objectKey.GetTagProperty<bool>("Template"))
                            return false;                        
                        ClusterArea area = ClientServerConnection.Instance.FindObject(objectKey, false) as ClusterArea;
                        // A mustering area or one that cannot be loaded passes, so the loop moves
                        // on to the next key.
                        if (area == null || area.IsMusteringArea == true)
                            continue;

                        // A loaded area that is not a mustering area is disposed, and the item is
                        // hidden.
                        area.Dispose();
                        return false;
                    }
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Releases the dialog, clears the tracked IDs and area names, and unregisters the progress
        /// handler whether or not it was registered.
        /// </summary>
        public void Dispose()
        {
            if (CustomMultipleErrorDialog != null)
                CustomMultipleErrorDialog.Dispose();
            CustomMultipleErrorDialog = null;
            if (_listOfManualActionIDs != null)
                _listOfManualActionIDs.Clear();
            _AreaDictionary.Clear();
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs),new EventHandler(SysVarDemusterAreaChanging));
        }
    }
}
