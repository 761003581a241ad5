/*
 * Removes the chosen card formats from each selected reader and reports the outcome per reader in
 * a progress dialog. Execute first requires that the operator may run the component's New or Edit
 * executor. It then lets the user pick card formats in a multi-select control limited to
 * non-template objects. For each selected key it loads the reader, marks for deletion every
 * reader-format pair whose card format was picked, and persists the reader only if something was
 * marked. ShowOnContextMenu offers the command only when the selection holds no group or ISCReader
 * key and carries exactly one distinct controller class type.
 */
namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    //Defines the required imports for the class
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    //Defines that this class is a privileged executor
    [LanneDex.CrossFire.Client.Core.PrivilegeExecutorAttribute(false)]
    public class RemoveCardFormatExecutor : LanneDex.CrossFire.Client.Core.IExecutor
    {
        //Defines the trace switch for the executor
        static System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch("Remove Card Format executor", "Remove Card Format executor Trace switch");

        //Stores the Client Component Instance
        LanneDex.CrossFire.Client.Core.IClientComponent _component = null;

        /// <summary>
        /// Default Constructor for the executor
        /// </summary>
        public RemoveCardFormatExecutor()
        {
        }

        /// <summary>
        /// Gets the display name of the executor
        /// </summary>
        public string DisplayName
        {
            get
            {
                return LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RemoveCardFormatVerbDisplayName;
            }
        }

        /// <summary>
        /// Gets the display icon of the executor
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                // No icon is supplied, so callers always get null.
                return null;
            }
        }

        /// <summary>
        /// Gets if the exectutor adds a separator to the context menu
        /// </summary>
        public bool Separator
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the client component the executor belongs to
        /// </summary>
        public LanneDex.CrossFire.Client.Core.IClientComponent ClientComponent
        {
            get
            {
                return this._component;
            }
            // The value is stored before the null test, so assigning null clears the field and
            // then throws ArgumentException.
            set
            {
                this._component = value;
                if (this._component == null)
                    throw new System.ArgumentException("ClientComponent");
            }
        }

        /// <summary>
        /// A static string that represents this exector to xml serialization persistence apis
        /// </summary>
        public static readonly string MenuID = typeof(RemoveCardFormatExecutor).FullName;

        /// <summary>
        /// Removes the selected card formats from the readers of the selection context
        /// </summary>
        /// <param name="args">A EventArgs class</param>
        /// <returns>Always null</returns>
        public object Execute(System.EventArgs args)
        {
            // Proceeds only if the current operator may run the component's New or Edit executor,
            // looked up by their MenuID keys. Otherwise nothing happens and null is returned.
            if (LanneDex.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.CanExecute(_component.Executors[LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor.MenuID] as LanneDex.CrossFire.Client.Core.IExecutor) ||
                LanneDex.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.CanExecute(_component.Executors[LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor.MenuID] as LanneDex.CrossFire.Client.Core.IExecutor))
            {
                // The first open form, when one exists, becomes the owner of the progress dialog;
                // with no open forms the dialog is shown without an owner.
                System.Windows.Forms.Form owner = null;
                if (System.Windows.Forms.Application.OpenForms.Count > 0)
                {
                    owner = System.Windows.Forms.Application.OpenForms[0];
                }

                bool errorOccured = false;
                // One dialog collects the result for every reader, successes included, as tree
                // nodes.
                LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.MultipleErrorDialog me = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.MultipleErrorDialog();
                LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl sc = SetupSelectionControl();
                // Blocks until the user closes the card format picker. Any result other than OK
                // ends the command without changes.
                DialogResult result = sc.DoSelectionControl(typeof(LanneDex.NextGen.Common.SecurityObjects.CardFormat));

                if (result == DialogResult.OK)
                {
                    // Turns the dialog into a progress window: OK is disabled and the cancel
                    // button, labelled Stop, is the one active button while the loop runs.
                    me.EnableCancelButton = true;
                    me.CancelButtonText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Stop;
                    me.EnableOKButton = false;
                    me.OverLapCancelAndOKButtons = true;
                    // The dialog is shown modeless so the loop below can keep running and fill it.
                    me.Show(owner);
                    // The progress total is the number of selected keys, though only keys whose
                    // reader is found call Increment.
                    me.ItemCount = _component.DataObjectKeys.Count;
                    me.Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RemoveCardFormatsToReaders;

                    bool tmpEnableGroupButton = sc.EnableGroupButton;
                    bool tmpShowObjects = sc.ObjectsShown;

                    // Each reader is persisted on its own, so a stop or an error part way through
                    // leaves earlier readers already changed.
                    foreach (LanneDex.CrossFire.Common.Core.ObjectKey key in _component.DataObjectKeys)
                    {
                        LanneDex.NextGen.Common.SecurityObjects.Reader reader = null;

                        // Once the dialog holds any DialogResult other than None, the loop ends
                        // before the next key.
                        if (me.DialogResult != DialogResult.None)
                        {
                            break;
                        }
                        else
                        {
                            // The key's first value is taken as the reader's ObjectID; it must be
                            // an int or the cast throws.
                            int keyID = (int)key.Values[0];
                            // Fetches the reader by ObjectID, with true as the final argument. A
                            // null result skips the key with no dialog entry and no progress step.
                            reader = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Reader), "ObjectID = ?", new object[] { keyID }, true) as LanneDex.NextGen.Common.SecurityObjects.Reader;
                            if (reader != null)
                            {
                                // The wait cursor stays until the whole loop finishes.
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                                // Maps each picked card format ID to its display text. The map is
                                // rebuilt for every reader from the same selection, and
                                // Hashtable.Add throws on a repeated ID.
                                System.Collections.Hashtable selected = new System.Collections.Hashtable();
                                for (int i = 0; i < sc.SelectedCount; i++)
                                {
                                    ListViewItem item = sc[i];
                                    LanneDex.CrossFire.Common.Core.ObjectKey objKey = item.Tag as LanneDex.CrossFire.Common.Core.ObjectKey;
                                    string itemText = item.Text;
                                    // Each list item's Tag must be an ObjectKey whose first value
                                    // is the card format ID.
                                    int id = (int)objKey.Values[0];
                                    selected.Add(id, itemText);
                                }

                                // Collects the names of the formats removed from this reader for
                                // the success report; it is cleared after each save.
                                System.Collections.Hashtable deleted = new System.Collections.Hashtable();
                                // The progress step comes before the save, so it counts readers
                                // attempted rather than readers saved.
                                me.Increment();
                                try
                                {
                                    bool changed = false;
                                    // Only ReaderFormatPair entries in the reader's container are
                                    // considered; other objects are skipped.
                                    if (reader.Container.Count > 0)
                                    {
                                        foreach (object obj in reader.Container)
                                        {
                                            LanneDex.NextGen.Common.SecurityObjects.ReaderFormatPair pair = obj as LanneDex.NextGen.Common.SecurityObjects.ReaderFormatPair;
                                            // For example, picked IDs 3 and 7 with pairs for 3 and
                                            // 5 mark only the pair for 3, so the report lists one
                                            // format.
                                            if (pair != null && selected.ContainsKey(pair.CardFormatID))
                                            {
                                                (obj as LanneDex.NextGen.Common.SecurityObjects.ReaderFormatPair).MarkForDeletion = true;
                                                changed = true;
                                                // Hashtable.Add throws if the container holds two
                                                // pairs with the same card format ID. That exception
                                                // is not an instance of DataServiceException, so the
                                                // handler below does not catch it.
                                                deleted.Add(pair.CardFormatID, selected[pair.CardFormatID]);
                                            }
                                        }
                                    }

                                    // A reader with no matching pair is never persisted.
                                    if (changed == true)
                                    {
                                        // Saves the reader with its marked pairs on behalf of the
                                        // current operator. A failure reported by the server comes
                                        // back in Fault rather than as an exception.
                                        LanneDex.CrossFire.Common.Core.ServerResult cmdResult = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.PersistObject(reader, LanneDex.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator);
                                        if (cmdResult.Fault != null)
                                        {
                                            string error = string.Format(string.Format(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ErrorRemovingCardFormats, reader.Name));
                                            // The fault text is added as a child node under the
                                            // reader's error line.
                                            System.Windows.Forms.TreeNode node = me.AddError(error, null);
                                            string metadata = cmdResult.Fault.ToString();
                                            node.Nodes.Add(metadata);
                                            errorOccured = true;
                                        }
                                        else
                                        {
                                            // On success the reader gets a node with one child per
                                            // removed format name, listed in Hashtable order
                                            // rather than selection order.
                                            string readerInfo = string.Format(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RemovedCardFormatsReader, reader.Name);
                                            System.Windows.Forms.TreeNode readerNode = me.AddError(readerInfo, null);
                                            foreach (string cardFormatName in deleted.Values)
                                            {
                                                string formatInfo = string.Format(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RemovedCardFormat, cardFormatName);
                                                readerNode.Nodes.Add(formatInfo);
                                            }
                                        }
                                        deleted.Clear();
                                    }
                                    else
                                    {
                                        // Still reported in the dialog, so every found reader gets
                                        // a line.
                                        string nothingInfo = string.Format(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.NothingToDeleteReader, reader.Name);
                                        System.Windows.Forms.TreeNode nothingNode = me.AddError(nothingInfo, null);
                                    }
                                }
                                catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException exD)
                                {
                                    // Only DataServiceException is caught here. The message is
                                    // listed and the loop moves on; any other exception leaves the
                                    // loop and Execute.
                                    me.AddError(exD.Message, null);
                                    if (errorOccured == false)
                                    {
                                        errorOccured = true;
                                    }
                                }
                            }
                        }
                    }

                    // Restores the cursor and swaps the buttons so the finished report can be
                    // closed with OK.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    me.EnableCancelButton = false;
                    me.EnableOKButton = true;
                }
            }

            // Returns null on every path.
            return null;
        }

        /// <summary>
        /// Method to be attached to the delegate of the <see cref="LanneDex.CrossFire.Client.Core.IExecutor"/> class.
        /// </summary>
        /// <param name="sender">The instance that fired the event</param>
        /// <param name="args">A EventArgs parameter</param>
        public void Execute(object sender, System.EventArgs args)
        {
            // Runs the command, then disposes the component and clears the field. The executor
            // therefore needs a new ClientComponent before it can run again, or Execute fails on
            // the null field.
            Execute(args);

            if (_component != null)
            {
                _component.Dispose();
            }

            _component = null;
        }

        /// <summary>
        /// Defines if the executor is to be displayed on the context menu of the linke explorer object
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                // A null key collection hides the command; the getter also needs ClientComponent
                // to be set.
                if (_component.DataObjectKeys == null)
                {
                    return false;
                }
                else if (LanneDex.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.CanExecute(_component.Executors[LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor.MenuID] as LanneDex.CrossFire.Client.Core.IExecutor) ||
                        LanneDex.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.CanExecute(_component.Executors[LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor.MenuID] as LanneDex.CrossFire.Client.Core.IExecutor))
                {
                    System.Collections.Generic.List<string> controllers = new System.Collections.Generic.List<string>();
                    foreach (LanneDex.CrossFire.Common.Core.ObjectKey key in ClientComponent.DataObjectKeys)
                    {
                        // Any group or ISCReader key in the selection hides the command.
                        if (key.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group) || key.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.ISCReader))
                        {
                            return false;
                        }
                        else
                        {
                            // Keys without a ControllerClassType tag do not count toward the
                            // distinct set.
                            if (key.Tag.ContainsKey("ControllerClassType"))
                            {
                                string controllerClassType = (string)key.Tag["ControllerClassType"];

                                if (!controllers.Contains(controllerClassType))
                                {
                                    controllers.Add(controllerClassType);
                                }
                            }
                        }
                    }

                    // Exactly one distinct type is required. Two readers tagged with the same
                    // controller class give 1 and show the command; adding one with another type
                    // gives 2, and keys with no tag at all give 0, and both hide it.
                    if (controllers.Count == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Without New or Edit permission the command is hidden.
                    return false;
                }
            }
        }

        /// <summary>
        /// Method to setup the selection control 
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl SetupSelectionControl()
        {
            // Builds a multi-select picker that shows objects directly, hides the group and
            // objects buttons, and applies the where clause below.
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl sCtrl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();

            //Create where clause to exclude template objects.
            string where = "Template = 0 ";

            sCtrl.ObjectsShown = true;
            sCtrl.EnableToolbar = true;
            sCtrl.EnableGroupButton = false;
            sCtrl.EnableObjectsButton = false;
            sCtrl.FormHelpProvider = new HelpProvider();
            sCtrl.FormErrorProvider = new ErrorProvider();
            sCtrl.MultiSelect = true;
            sCtrl.WhereClause = where;
            sCtrl.SetCollectionArgs(null);

            return sCtrl;
        }
    }
}
