/*
 * Adds card formats chosen by the user to every reader selected in the client component, saving
 * each reader separately and reporting per-reader results in a non-modal dialog. Execute checks
 * that the operator may run New or Edit and shows a multi-select list built by
 * SetupSelectionControl. It then loops over the component's DataObjectKeys, loading each reader,
 * deriving limits from its controller type, and reading current assignments through
 * GetCurrentCardFormatsForReader and facility-code counts from a stored procedure. It builds new
 * ReaderFormatPair objects and persists the reader. ShowOnContextMenu decides when the verb is
 * offered, and both read the component set through ClientComponent.
 */
namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Class for adding CardFormat objects to readers executor.
    /// </summary>
    [PrivilegeExecutor(false)]
    public class AddCardFormatExecutor : IExecutor
    {
        /// <summary>
        /// Key for this executor, following the pattern of the other executors whose MenuID values
        /// index the component's Executors collection.
        /// </summary>
        public static readonly string MenuID = typeof(AddCardFormatExecutor).FullName;
        private static TraceSwitch _trace = new TraceSwitch("Add Card Format executor", "Add Card Format executor Trace switch");
        /// <summary>
        /// MAX_CARD_FORMATS and MAX_CARD_FORMAT_FACILITYCODE_FOR_ISTAR are the fallbacks Execute
        /// uses when the reader's controller type has no ControllerOptionsAttribute.
        /// </summary>
        protected const int MAX_CARD_FORMATS = 10;
        protected const int MAX_CARD_FORMATS_FOR_APC = 8;
        protected const int MAX_CARD_FORMAT_FACILITYCODE_FOR_APC = 55;
        protected const int MAX_CARD_FORMAT_FACILITYCODE_FOR_ISTAR = 450;
        /// <summary>
        /// Supplies the selected objects whose DataObjectKeys are processed; Execute(object,
        /// EventArgs) disposes it and sets it to null after each run.
        /// </summary>
        private IClientComponent _component;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddCardFormatExecutor"/> class.
        /// </summary>
        public AddCardFormatExecutor()
        {
        }

        #region Implementation of IExecutor

        /// <summary>
        /// Gets the display name for the menu item that uses this executor.
        /// </summary>
        /// <value>A string value.</value>
        public string DisplayName
        {
            get
            {
                return Properties.Resources.AddCardFormatVerbDisplayName;
            }
        }

        /// <summary>
        /// Gets the display icon for the menu item that is using this executor.
        /// </summary>
        /// <value>An Icon.</value>
        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether separator.
        /// </summary>
        /// <value>A true or false value.</value>
        public bool Separator
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the client component being used.
        /// </summary>
        /// <value>An IClientComponent.</value>
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }

            set
            {
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// Executes the executor.
        /// </summary>
        /// <param name="args">The event arguments.</param>
        /// <returns>An execution result.</returns>
        public object Execute(EventArgs args)
        {
            // The verb does anything only if the current operator may run the component's New or
            // Edit executor; otherwise no dialog appears and null is returned.
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(_component.Executors[NewExecutor.MenuID] as IExecutor) ||
                ClientComponentsManager.TheCurrentOperator.CanExecute(_component.Executors[EditExecutor.MenuID] as IExecutor))
            {
                // The first open form, if there is one, owns the progress dialog; with no open
                // forms the dialog is shown without an owner.
                Form mainForm = null;
                if (Application.OpenForms.Count > 0)
                {
                    mainForm = Application.OpenForms[0];
                }

                bool bErrors = false;
                // One dialog collects both failures and success summaries for all readers;
                // AddError is used for both kinds of entry, each a tree node with detail child
                // nodes.
                MultipleErrorDialog dlg = new MultipleErrorDialog();

                // Setup and show the card format selection control
                SelectionControl ctrlSelect = SetupSelectionControl();
                DialogResult res = ctrlSelect.DoSelectionControl(typeof(CardFormat));
                if (res == DialogResult.OK)
                {
                    // While readers are processed, Cancel is relabelled Stop and OK is disabled;
                    // the dialog is shown non-modally so the loop below keeps running.
                    dlg.EnableCancelButton = true;
                    dlg.CancelButtonText = Properties.Resources.Stop;
                    dlg.EnableOKButton = false;
                    dlg.OverLapCancelAndOKButtons = true;
                    dlg.Show(mainForm);
                    // Progress is sized by the number of selected keys, one item per reader.
                    dlg.ItemCount = _component.DataObjectKeys.Count;
                    dlg.Text = Properties.Resources.AddingCardFormatsToReaders;

                    bool bEnabledGroupButton = ctrlSelect.EnableGroupButton;
                    bool bObjectsWereShown = ctrlSelect.ObjectsShown;

                    foreach (ObjectKey key in _component.DataObjectKeys)
                    {
                        // Any result set on the dialog, such as pressing Stop, ends the loop
                        // before the next reader; readers already persisted stay saved.
                        if (dlg.DialogResult != DialogResult.None)
                        {
                            break;
                        }

                        // Name and controller type come from the key's Tag when present and are
                        // otherwise filled in from the reader loaded below.
                        string strReaderName = string.Empty;
                        string strControllerClassType = string.Empty;
                        if (key.Tag.ContainsKey("Name"))
                        {
                            strReaderName = (string)key.Tag["Name"];
                        }

                        if (key.Tag.ContainsKey("ControllerClassType"))
                        {
                            strControllerClassType = (string)key.Tag["ControllerClassType"];
                        }

                        // The first key value is used as the reader's ObjectID.
                        int nReaderID = (int)key.Values[0];
                        Reader reader = ClientServerConnection.Instance.FindObject(typeof(Reader), "ObjectID = ?", new object[] { nReaderID }, true) as Reader;
                        // A key whose reader is not found is skipped without any entry in the
                        // dialog.
                        if (reader != null)
                        {
                            if (string.IsNullOrEmpty(strReaderName))
                            {
                                strReaderName = reader.Name;
                            }

                            if (string.IsNullOrEmpty(strControllerClassType))
                            {
                                strControllerClassType = reader.ControllerClassType.FullName;
                            }

                            // Limits come from the ControllerOptionsAttribute on the controller
                            // type resolved by name. If the type or the attribute is missing, up
                            // to 10 formats and 450 facility codes are allowed.
                            Type t = TypeManager.Instance[strControllerClassType];
                            ControllerOptionsAttribute options = t?.GetCustomAttributes(typeof(ControllerOptionsAttribute), true).FirstOrDefault() as ControllerOptionsAttribute;

                            int maxCf = options?.MaxCardFormats ?? MAX_CARD_FORMATS;
                            int maxFc = options?.MaxFacilityCodes ?? MAX_CARD_FORMAT_FACILITYCODE_FOR_ISTAR;

                            // clear out the list from any previous reader iterations
                            List<ReaderFormatPair> lstAssigned = new List<ReaderFormatPair>();

                            // Maps each returned ObjectID to its fmtCount, and is later looked up
                            // by card format ID. The stored procedure is called without arguments
                            // once per reader. An empty or missing result leaves the map empty, so
                            // facility codes then limit no format.
                            Dictionary<int, int> fmtCounts = new Dictionary<int, int>();
                            GetCountOfFacilityCodesForCardFormats_SP getCountOfFc = new GetCountOfFacilityCodesForCardFormats_SP();
                            ServerResult rs = ClientServerConnection.Instance.ServiceRequest(typeof(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine).FullName, "ExecuteStoredProcedure", new object[] { getCountOfFc });
                            getCountOfFc = rs.OperationResult as GetCountOfFacilityCodesForCardFormats_SP;
                            if (getCountOfFc != null && getCountOfFc.DataReturn != null && getCountOfFc.DataReturn.Count > 0)
                            {
                                for (int i = 0; i < getCountOfFc.DataReturn.Count; i++)
                                {
                                    fmtCounts.Add((int)getCountOfFc.DataReturn[i]["ObjectID"], (int)getCountOfFc.DataReturn[i]["fmtCount"]);
                                }
                            }

                            // get the assinged card formats from the reader
                            List<int> lstAssignedFormatIDs = GetCurrentCardFormatsForReader(nReaderID);

                            Hashtable ht = new Hashtable();

                            // This check counts every selected format, including ones the reader
                            // already has. With maxCf 10, 7 assigned formats plus 4 selected gives
                            // 11, so the reader gets an error and nothing is added, even if some
                            // of the 4 are already assigned.
                            if ((lstAssignedFormatIDs.Count + ctrlSelect.SelectedCount) > maxCf)
                            {
                                string strError = string.Format(Properties.Resources.ErrorAddingCardFormats, strReaderName);
                                string msg = string.Format(Properties.Resources.NoRoomToAddAllSelectedCardFormats, ctrlSelect.SelectedCount, strReaderName, maxCf);
                                TreeNode nde = dlg.AddError(strError, null);
                                nde.Nodes.Add(msg);

                                if (!bErrors)
                                {
                                    bErrors = true;
                                }
                            }
                            else
                            {
                                // Non-template apC readers must also pass
                                // VerifyTotalCardFormatsForApc; on failure an error is logged and
                                // continue moves on to the next key without adding anything.
                                if (reader.ClassType == typeof(ApcReader))
                                {
                                    ApcReader apc = reader as ApcReader;
                                    if (apc != null && !apc.VerifyTotalCardFormatsForApc() && !apc.Template)
                                    {
                                        string strError = string.Format(Properties.Resources.ErrorAddingCardFormats, strReaderName);
                                        string msg = string.Format(Properties.Resources.MaxCardFormatsForApcController);
                                        TreeNode nde = dlg.AddError(strError, null);
                                        nde.Nodes.Add(msg);

                                        if (!bErrors)
                                        {
                                            bErrors = true;
                                        }

                                        continue;
                                    }
                                }

                                // Each selected item's Tag holds the card format key, whose first
                                // value is the format ID. Formats the reader already has go into
                                // ht for the success summary instead of being added again.
                                for (int i = 0; i < ctrlSelect.SelectedCount; i++)
                                {
                                    ListViewItem li = ctrlSelect[i];
                                    ObjectKey cfKey = li.Tag as ObjectKey;

                                    string cfName = li.Text;
                                    int nCardFormatID = (int)cfKey.Values[0];
                                    if (!lstAssignedFormatIDs.Contains(nCardFormatID))
                                    {
                                        ReaderFormatPair p = (ReaderFormatPair)ClientServerConnection.Instance.CreateObject(typeof(ReaderFormatPair));
                                        if (p != null)
                                        {
                                            p.ReaderID = nReaderID;
                                            p.CardFormatID = nCardFormatID;
                                            p.CardFormatName = cfName;

                                            // A format whose facility-code count has reached maxFc
                                            // is left out with no dialog entry, while a format
                                            // absent from the map is always added. With maxFc 450
                                            // and fmtCounts[5] = 450, format 5 is skipped.
                                            if (fmtCounts.ContainsKey(nCardFormatID))
                                            {
                                                if (fmtCounts[nCardFormatID] < maxFc)
                                                {
                                                    lstAssigned.Add(p);
                                                }
                                            }
                                            else
                                            {
                                                lstAssigned.Add(p);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ht.Add(nCardFormatID, cfName);
                                    }
                                }

                                try
                                {
                                    // This second capacity check uses only the pairs actually
                                    // built. With 7 assigned and 3 selected, one of them already
                                    // assigned, 2 new pairs give 9, which is at most 10, so they
                                    // are added.
                                    if ((lstAssigned.Count + lstAssignedFormatIDs.Count) <= maxCf)
                                    {
                                        // add the assigned cardformats to the reader
                                        foreach (ReaderFormatPair p in lstAssigned)
                                        {
                                            // New pairs go into the reader's Container so that
                                            // persisting the reader saves them along with it.
                                            reader.Container.Add(p);
                                        }

                                        ServerResult persistResult = ClientServerConnection.Instance.PersistObject(reader, ClientComponentsManager.TheCurrentOperator);
                                        // A server fault is reported with its text as a child
                                        // entry; otherwise one success entry lists each added
                                        // format and each format the reader already had.
                                        if (persistResult.Fault != null)
                                        {
                                            string error = string.Format(Properties.Resources.ErrorAddingCardFormats, strReaderName);
                                            TreeNode nde = dlg.AddError(error, null);
                                            string detail = persistResult.Fault.ToString();
                                            nde.Nodes.Add(detail);
                                            bErrors = true;
                                        }
                                        else
                                        {
                                            string strError = string.Format(Properties.Resources.AddedCardFormat, strReaderName);
                                            TreeNode tn = dlg.AddError(strError, null);

                                            foreach (ReaderFormatPair p in lstAssigned)
                                            {
                                                string strSucceeded = string.Format(Properties.Resources.AddCardFormatToReader, p.CardFormatName);
                                                tn.Nodes.Add(strSucceeded);
                                            }

                                            foreach (string fmtName in ht.Values)
                                            {
                                                string strSucceeded = string.Format(Properties.Resources.AlreadyHasCardFormat, fmtName);
                                                tn.Nodes.Add(strSucceeded);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        string msg = string.Format(Properties.Resources.NoRoomToAddAllSelectedCardFormats, ctrlSelect.SelectedCount, strReaderName, maxCf);
                                        dlg.AddError(msg, null);

                                        if (!bErrors)
                                        {
                                            bErrors = true;
                                        }
                                    }

                                    lstAssigned.Clear();
                                }
                                catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException ex)
                                {
                                    // A DataServiceException from the persist block is shown by
                                    // its message, and processing continues with the next reader.
                                    dlg.AddError(ex.Message, null);

                                    if (!bErrors)
                                    {
                                        bErrors = true;
                                    }
                                }
                            }
                        }
                    }

                    // After the loop, Stop is disabled and OK enabled, leaving the dialog open as
                    // a report of the results.
                    Cursor.Current = Cursors.Default;
                    dlg.EnableCancelButton = false;
                    dlg.EnableOKButton = true;
                }
            }

            // Always returns null; results are visible only in the dialog.
            return null;
        }

        /// <summary>
        /// Executes the executor.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The event arguments.</param>
        public void Execute(object sender, EventArgs args)
        {
            // Runs the operation and then disposes and clears the component, so a new
            // ClientComponent must be assigned before this executor can run again.
            this.Execute(args);

            if (_component != null)
            {
                _component.Dispose();
            }

            _component = null;
        }

        #endregion Implementation of IExecutor

        /// <summary>
        /// Gets a value indicating whether show on context menu.
        /// </summary>
        /// <value>A true or false value.</value>
        public bool ShowOnContextMenu
        {
            get
            {
                // With no selected keys the verb is hidden.
                if (_component.DataObjectKeys == null)
                    return false;

                if (ClientComponentsManager.TheCurrentOperator.CanExecute(_component.Executors[NewExecutor.MenuID] as IExecutor) ||
                    ClientComponentsManager.TheCurrentOperator.CanExecute(_component.Executors[EditExecutor.MenuID] as IExecutor))
                {
                    List<string> lstControllerTypes = new List<string>();
                    foreach (ObjectKey key in this.ClientComponent.DataObjectKeys)
                    {
                        // A Group or ISCReader anywhere in the selection hides the verb.
                        if (key.ClassType == typeof(Group) || key.ClassType == typeof(ISCReader))
                            return false;

                        if (key.Tag.ContainsKey("ControllerClassType"))
                        {
                            string strControllerClassType = (string)key.Tag["ControllerClassType"];
                            if (!lstControllerTypes.Contains(strControllerClassType))
                            {
                                lstControllerTypes.Add(strControllerClassType);
                            }
                        }
                    }

                    // The verb is shown only when exactly one distinct ControllerClassType appears
                    // among the tagged keys. Keys without the tag are not counted, so a selection
                    // with no tags gives zero and hides the verb, while two readers tagged with
                    // the same controller type give one.
                    if (lstControllerTypes.Count == 1)
                    {
                        // We can't have groups of differnet types (we know we don't have any groups because we prevent this above)
                        // or readers with different controllers
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Setups the selection control.
        /// </summary>
        /// <returns>A selection control.</returns>
        private SelectionControl SetupSelectionControl()
        {
            SelectionControl ctrlSelect = new SelectionControl();
            // Lists only non-template card formats with multi-select enabled, so several formats
            // can be added in one pass, and the group button is turned off.
            string clause = "Template = 0 ";
            ctrlSelect.ObjectsShown = true;
            ctrlSelect.EnableToolbar = true;
            ctrlSelect.EnableGroupButton = false;
            ctrlSelect.EnableObjectsButton = false;
            ctrlSelect.FormHelpProvider = new System.Windows.Forms.HelpProvider();
            ctrlSelect.FormErrorProvider = new System.Windows.Forms.ErrorProvider();
            ctrlSelect.MultiSelect = true;
            ctrlSelect.WhereClause = clause;
            ctrlSelect.SetCollectionArgs(null);

            return ctrlSelect;
        }

        /// <summary>
        /// Gets the current card formats for reader.
        /// </summary>
        /// <param name="readerID">The reader ID.</param>
        /// <returns>A list of integers.</returns>
        private List<int> GetCurrentCardFormatsForReader(int readerID)
        {
            List<int> lst = new List<int>();
            string where = "ReaderID = ?";
            // Loads every ReaderFormatPair for the reader and returns their distinct
            // CardFormatIDs. A null collection gives an empty list, and the using block disposes
            // the collection.
            using (DataServiceCollection objects = ClientServerConnection.Instance.FindCollection(typeof(ReaderFormatPair), where, new object[] { readerID }) as DataServiceCollection)
            {
                if (objects != null)
                {
                    foreach (ReaderFormatPair p in objects)
                    {
                        if (!lst.Contains(p.CardFormatID))
                        {
                            lst.Add(p.CardFormatID);
                        }
                    }
                }
            }

            return lst;
        }
    }
}
