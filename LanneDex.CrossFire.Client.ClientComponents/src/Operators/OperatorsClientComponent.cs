/*
 * Adds operator-specific behaviour to the client component framework: login-state images, an edit
 * control tagged with template status, and a set of context-menu executors that RegisterExecutors
 * installs. Most bulk executors derive from BaseOperatorExecutor, which works out a selection
 * context from the selected keys and sets the default menu-visibility rules based on groups and
 * active-template tags. The bulk executors share one path: pick objects in a selection dialog,
 * open a modeless progress dialog, load each selected operator, change the child pairs in its
 * container, persist it, and add per-operator result nodes to the dialog tree. Other executors
 * open edit forms on several application servers, and one sends cache removal notifications for
 * the selected keys. The shared state is static: the state images, and a licensing answer that
 * decides once per process whether the role executors are registered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SelectionControl = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;
using System.Diagnostics;
using System.Globalization;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using static LanneDex.CrossFire.Common.LogMessageFormats.OperatorLoginFormat;
using LanneDex.CrossFire.Common.Shared;
using System.Linq;

namespace LanneDex.CrossFire.Client.ClientComponents.Operators
{
    /// <summary>
    /// Client component for the Operator class.
    /// </summary>
    [ClientComponent(typeof(Operator), 
        CategoryLevel = "Configuration",
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "Operators",
        ImageResourceName = "OperatorforMapsDefault")]
    public sealed class OperatorsClientComponent : PlatformClientComponent
    {
        #region static fields

        /// <summary>
        /// Static, so each image holder is shared by every instance of the component; StateImage
        /// turns a holder into an Image with an explicit cast when it needs one of the three
        /// built-in login-state images.
        /// </summary>
        private static readonly ImageHolder _imageOperatorLogin256 = new ImageHolder(() => Resources.operatorLogin256);
        private static readonly ImageHolder _imageOperatorLogout256 = new ImageHolder(() => Resources.operatorLogout256);
        private static readonly ImageHolder _imageOperatorLoginDenied256 = new ImageHolder(() => Resources.operatorLoginDenied256);
        /// <summary>
        /// Null means the licence question has not been asked yet. IsUnifiedOptionLicensed fills it
        /// on its first call and reads it on later calls, for every instance, because the field is
        /// static.
        /// </summary>
        private static bool? _isUnifiedOptionLicensed = null;

        #endregion

        #region Component members

        /// <summary>
        /// Used by the executors' ShowOnContextMenu rules to tell whether an operator key is linked
        /// to a template. Convert.ToInt64 accepts any numeric tag value, and a value that is not
        /// numeric throws instead of returning false.
        /// </summary>
        private static bool DoesReferenceActiveTemplateID(ObjectKey key)
        {
            // Keys that carry no ActiveTemplateID tag, or that carry zero, count as not linked to
            // a template.
            return key.Tag.ContainsKey("ActiveTemplateID") && Convert.ToInt64(key.Tag["ActiveTemplateID"]) > 0L;
        }

        /// <summary>
        /// Convert.ToBoolean accepts a bool, a number (any non-zero value is true) or the strings
        /// True and False, so the tag can arrive in any of these forms.
        /// </summary>
        private static bool DoesReferenceActiveTemplate(ObjectKey key)
        {
            // Keys without the tag count as not being a template.
            return key.Tag.ContainsKey("ActiveTemplate") && Convert.ToBoolean(key.Tag["ActiveTemplate"]);
        }

        /// <summary>
        /// Tells the framework that operators take part in active templates. It pairs with the
        /// new-from-template and associate-with-template executors that RegisterExecutors adds.
        /// </summary>
        public override bool SupportsActiveTemplates
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Run-time details for an operator open the standard edit executor, the same verb the
        /// class attribute names as the default.
        /// </summary>
        public override IExecutor GetRunTimeDetailsExecutor()
        {
            return new ClientComponentsFramework.EditExecutor();
        }

        /// <summary>
        /// Each read builds a new OperatorsEditControl, so callers get a fresh control every time.
        /// The control's Tag tells it whether the first selected object is a template.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                IDataServiceObject dataObject = null;
                // Only the first selected key is looked up. With no keys, or a key that does not
                // resolve, the control is returned without a Tag.
                if (DataObjectKeys != null && DataObjectKeys.Count > 0)
                {
                    dataObject = ClientServerConnection.Instance.FindObject(DataObjectKeys[0] as ObjectKey, false) as IDataServiceObject;
                }

                // Without a resolvable object the control gets no Tag, instead of a false Tag.
                if (dataObject == null)
                    return new OperatorsEditControl();

                OperatorsEditControl editControl = new OperatorsEditControl();
                if (editControl != null)
                {
                    // Tag carries whether the object is a template; it is false when the Template
                    // property is absent.
                    editControl.Tag = dataObject.Property.Contains("Template") && (bool)dataObject.Property["Template"];
                }
                return editControl;
            }
        }

        /// <summary>
        /// Maps a journal login code name to one of the three operator states and hands it to the
        /// int overload with defaults set to false. Because of that flag, a single loaded
        /// operator's live LoggedState can still replace the parsed code, and a base-class image
        /// can win over the built-in ones.
        /// </summary>
        public override Image StateImage(string stateCode)
        {
            try
            {
                // stateCode must be an enum member name or a numeric string; Enum.Parse throws
                // otherwise and the catch returns no image.
                int codeValue = Convert.ToInt32(Enum.Parse(typeof(JournalLogOperatorLoginCode), stateCode), CultureInfo.InvariantCulture);
                // Example: stateCode "LoggedOut" parses to that enum member, is converted to its
                // int value and cast back, and the switch below then picks
                // OperatorStates.LoggedOut.
                JournalLogOperatorLoginCode loginCode = (JournalLogOperatorLoginCode)codeValue;
                OperatorStates state;
                switch (loginCode)
                {
                    case JournalLogOperatorLoginCode.LoggedIn:
                        state = OperatorStates.LoggedIn;
                        break;
                    case JournalLogOperatorLoginCode.LoggedOut:
                        state = OperatorStates.LoggedOut;
                        break;
                    // Unknown login codes are shown as denied, the same as an explicit denial.
                    case JournalLogOperatorLoginCode.LoginAttemptRejected:
                    default:
                        state = OperatorStates.LoginAttemptRejected;
                        break;
                }
                // Passing false lets the overload swap in a loaded operator's LoggedState and
                // return the local system operator's empty image.
                return StateImage((int)state, false);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Resolution order with defaults false: first the local system operator gets no image;
        /// then a single loaded operator supplies its LoggedState; then the base implementation is
        /// asked; and the three built-in images come last. With defaults true all of these steps
        /// are skipped, and the value passed in picks a built-in image directly.
        /// </summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;
            if (!defaults)
            {
                // With one loaded operator, its live LoggedState replaces the stateEnumValue the
                // caller passed in.
                if (DataObjects.Count == 1)
                {
                    // An object in DataObjects that is not an Operator returns no image rather
                    // than falling back to the built-in ones.
                    Operator op = DataObjects[0] as Operator;
                    if (op == null)
                        return null;

                    // the local system operator has no login state
                    if (op.ObjectID == CoreOperator.LocalSystemOperatorID)
                        return null;

                    // Example: the caller passes LoggedOut, but the loaded operator's LoggedState
                    // is LoggedIn; the base image for LoggedIn, or else the login image, is
                    // returned.
                    stateEnumValue = op.LoggedState;
                }
                else if (DataObjectKeys.Count == 1)
                {
                    ObjectKey key = DataObjectKeys[0] as ObjectKey;
                    // When only a key is available, the local system operator is recognised by the
                    // first key value being an int equal to its ID.
                    if (key != null && key.Values.Length != 0 && key.Values[0] is int && (int)key.Values[0] == CoreOperator.LocalSystemOperatorID)
                        return null;
                }

                // A base image takes precedence; the built-in images below are used only when the
                // base returns null or defaults is set.
                image = base.StateImage(stateEnumValue, defaults);
                if (image != null)
                    return image;
            }

            // Reached with image still null when defaults is false, or straight away when defaults
            // is true.
            if (image == null || defaults)
            {
                switch ((OperatorStates)stateEnumValue)
                {
                    case OperatorStates.LoggedIn:
                        return (Image)_imageOperatorLogin256;
                    case OperatorStates.LoggedOut:
                        return (Image)_imageOperatorLogout256;
                    case OperatorStates.LoginAttemptRejected:
                        return (Image)_imageOperatorLoginDenied256;
                    // Unknown states fall back to the login-denied image.
                    default:
                        return (Image)_imageOperatorLoginDenied256;
                }
            }
            return null;
        }

        /// <summary>
        /// Starts from the executor set the base registers and then edits it: view verbs are
        /// removed, operator executors are added, and the generic cache entry is swapped at the
        /// end.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();

            // Operators have no view verbs; their default verb is edit, set by the attribute
            // above.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");

            // Keyed by the framework's ChangePartitionExecutor name, so the operator subclass
            // fills that menu slot and adds its role-pair warning before the base partition change
            // runs.
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangeOperatorPartitionExecutor());
            // From here on, most executors are keyed by their own full type name. The partition
            // change, new-from-template and cache entries use names the framework already knows.
            Executors.Add(typeof(AddPrivilegeExecutor).FullName, new AddPrivilegeExecutor());
            Executors.Add(typeof(RemovePrivilegeExecutor).FullName, new RemovePrivilegeExecutor());

            // The license result is cached statically, so role executors are registered or omitted
            // for the whole process.
            if (IsUnifiedOptionLicensed())
            {
                Executors.Add(typeof(AddRoleExecutor).FullName, new AddRoleExecutor());
                Executors.Add(typeof(RemoveRoleExecutor).FullName, new RemoveRoleExecutor());
            }

            // Both all-servers edit executors are always registered; their own ShowOnContextMenu
            // hides them outside a multi-server environment or for more than one selected key.
            Executors.Add(typeof(EditOperatorOnAllServersExecutor).FullName, new EditOperatorOnAllServersExecutor());
            Executors.Add(typeof(EditWindowsPrincipalOnAllServersExecutor).FullName, new EditWindowsPrincipalOnAllServersExecutor());
            Executors.Add(typeof(AddApplicationLayoutExecutor).FullName, new AddApplicationLayoutExecutor());
            Executors.Add(typeof(RemoveApplicationLayoutExecutor).FullName, new RemoveApplicationLayoutExecutor());
            // Keyed by the framework's NewFromActiveTemplateExecutor name, which goes with
            // SupportsActiveTemplates returning true.
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromActiveTemplateExecutor", new NewFromActiveTemplateExecutor());
            Executors.Add(typeof(AssociateWithActiveTemplateExecutor).FullName, new AssociateWithActiveTemplateExecutor());

            // replace the generic cache remove executor with the operator specific one
            if (Executors.Contains(CacheRemoveExecutor.MenuID))
            {
                // The replacement is stored under the same key. OperatorCacheUpdateExecutor's own
                // MenuID is also built from the CacheRemoveExecutor type name, so the two line up.
                Executors[CacheRemoveExecutor.MenuID] = new OperatorCacheUpdateExecutor();
            }
        }

        /// <summary>
        /// Asks the consent authority service, addressed by interface name and method name, whether
        /// one option identified by a fixed GUID is licensed. The answer decides whether the role
        /// executors are added.
        /// </summary>
        private bool IsUnifiedOptionLicensed()
        {
            // One server call for the life of the process; the value is never refreshed after it
            // is set.
            if (!_isUnifiedOptionLicensed.HasValue)
            {
                // ServiceRequest is addressed by the IConsentAuthority full type name and the
                // operation name string; OperationResult is read as a nullable bool.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsOptionLicensed",
                    new object[] { new Guid("755aa54d-35a9-47dd-ab67-16fa8973609c") });
                if (result.Exception == null && result.Fault == null)
                {
                    bool? licensed = (bool?)result.OperationResult;
                    // A successful call that returns null counts as licensed.
                    _isUnifiedOptionLicensed = licensed ?? true;
                }
                else
                {
                    // An exception or fault counts as not licensed and is cached as well.
                    _isUnifiedOptionLicensed = false;
                }
            }
            return _isUnifiedOptionLicensed.Value;
        }

        #endregion

        #region MDI Executors

        #region ChangeOperatorPartitionExecutor

        /// <summary>
        /// Wraps the framework's partition change with a Yes/No warning for operators that hold
        /// role pairs; otherwise it behaves exactly like the base executor.
        /// </summary>
        public class ChangeOperatorPartitionExecutor : ClientComponentsFramework.ChangePartitionExecutor
        {
            /// <summary>
            /// Runs a server query on every read. Execute reads it only after the multi-server
            /// check has passed, because the &amp;&amp; operator short-circuits.
            /// </summary>
            private bool DoesOperatorHaveRolePair
            {
                get
                {
                    bool operatorHasRolePair = false;
                    // TheDataObjectKey comes from the base executor. With no key, the property is
                    // false and no query runs.
                    ObjectKey operatorKey = TheDataObjectKey; 
                    if (operatorKey != null)
                    {
                        // Role pairs are matched on the operator's GUID, not on its object ID.
                        Guid operatorGuid = operatorKey.Guid;
                        // Any role pair at all counts; the collection is disposed after use
                        // because it is created with cache options.
                        IDataServiceCollection operatorRolePairCollection = ClientServerConnection.Instance.FindCollection(typeof(CoreOperatorRolePair), "OperatorGuid=?",
                            new object[] { operatorGuid }, null, CollectionOptions.GenerateSqlCache | CollectionOptions.GenerateCache) as IDataServiceCollection;

                        if (operatorRolePairCollection != null && operatorRolePairCollection.Count > 0)
                        {
                            operatorHasRolePair = true;
                        }
                        if (operatorRolePairCollection != null)
                            operatorRolePairCollection.Dispose();
                    }
                    return operatorHasRolePair;
                }
            }

            public override object Execute(System.EventArgs args)
            {
                // The warning is shown only in an authorized multi-server setup when the operator
                // has at least one role pair. Choosing No cancels the partition change.
                if(ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && DoesOperatorHaveRolePair == true)
                {
                    // String.Format with no arguments just returns the resource text. The message
                    // comes from this assembly's resources, and the title comes from the
                    // framework's resources.
                    string message = String.Format(CultureInfo.CurrentCulture, Resources.ChangePartitionFromLocalToGlobalWarningRolePair);
                    string title = String.Format(CultureInfo.CurrentCulture, LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.ChangePartitionFromLocalToGlobalWarningTitle);

                    DialogResult dialogResult = MessageBox.Show(message, title, MessageBoxButtons.YesNo);
                    if(dialogResult == DialogResult.No)
                    {
                        return null;
                    }
                }
                // Reached after Yes, or when no warning was needed; the base partition change runs
                // with the same args.
                return base.Execute(args);
            }

            public override bool ShowOnContextMenu
            {
                get
                {
                    // Unlike the BaseOperatorExecutor rule, this checks neither the current
                    // operator's permission nor any template tag, only the component, its key list
                    // and the class of the first key.
                    if (this.ClientComponent == null || this.ClientComponent.DataObjectKeys == null)
                        return false;

                    // Only the first key is checked; a group in that position hides the item.
                    if (((ObjectKey)this.ClientComponent.DataObjectKeys[0]).ClassType == typeof(Group))
                        return false;

                    return true;
                }
            }
        }
        #endregion

        #region BaseOperatorExecutor

        /// <summary>
        /// Base class for the bulk operator executors. It holds the component, computes a selection
        /// context once, and supplies the default menu-visibility rule. Its Execute returns null,
        /// subclasses override it, and the sender overload forwards to it.
        /// </summary>
        public class BaseOperatorExecutor : IExecutor, IContextExecutor
        {
            /// <summary>
            /// Set by subclasses after the owner-server connectivity check runs under
            /// ContextForGlobalObject, and false until then.
            /// </summary>
            protected bool IsMasterConnected;
            /// <summary>
            /// Backing field for ClientComponent; CustomContext and the subclasses read it
            /// directly.
            /// </summary>
            protected IClientComponent Component;
            /// <summary>
            /// Becomes true only when CustomContext finds local objects owned by different servers.
            /// Selection controls built after that get GlobalOnlyOverride set to false.
            /// </summary>
            protected bool GlobalOnly;
            /// <summary>
            /// Context of the first global key, used to route the owner-server connectivity check.
            /// It is null when no global key has been seen, including before CustomContext first
            /// runs.
            /// </summary>
            [CLSCompliant(false)]
            protected ISelectedObjectContext ContextForGlobalObject;
            /// <summary>
            /// Cached result of CustomContext: either the first local key's context, or a
            /// global-partition context when local keys span servers. It stays null when every key
            /// is global, so in that case each read of CustomContext repeats the scan.
            /// </summary>
            [CLSCompliant(false)]
            protected ISelectedObjectContext FormContext;

            public virtual string DisplayName
            {
                // Placeholder label for subclasses that do not override it.
                get { return Resources.NotAssigned; }
            }

            public virtual Icon DisplayIcon
            {
                get { return Resources.Operators; }
            }

            /// <summary>
            /// Hidden when there is no key list or the current operator may not run this executor.
            /// Otherwise it is shown only if every key passes the checks; an empty key list leaves
            /// the flag false and hides it.
            /// </summary>
            public virtual bool ShowOnContextMenu
            {
                get
                {
                    bool returnFlag = false;

                    if (ClientComponent.DataObjectKeys != null && ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                    {
                        // Example: keys for a plain operator and a template operator both pass, so
                        // the item shows; a plain operator followed by one with ActiveTemplateID 5
                        // stops at the second key and hides the item.
                        foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                        {
                            // Any group in the selection hides the item for the whole selection,
                            // whatever order the keys come in.
                            if (key.ClassType == typeof(Group))
                            {
                                returnFlag = false;
                                break;
                            }
                            // Both branches require that no positive ActiveTemplateID be present,
                            // so this reduces to that single test. Operators already linked to a
                            // template hide the menu item, while template and plain operators show
                            // it.
                            if ((!OperatorsClientComponent.DoesReferenceActiveTemplateID(key) && OperatorsClientComponent.DoesReferenceActiveTemplate(key)) ||
                                (!OperatorsClientComponent.DoesReferenceActiveTemplateID(key) && !OperatorsClientComponent.DoesReferenceActiveTemplate(key)))
                            {
                                returnFlag = true;
                            }
                            else
                            {
                                returnFlag = false;
                                break;
                            }
                        }
                    }

                    return returnFlag;
                }
            }

            /// <summary>
            /// False by default; subclasses return true to get a separator with their menu item.
            /// </summary>
            public virtual bool Separator
            {
                get
                {
                    return false;
                }
            }

            public virtual IClientComponent ClientComponent
            {
                get
                {
                    return Component;
                }
                set
                {
                    // The field is assigned before the null check, so a null value is stored even
                    // though an exception is thrown.
                    Component = value;
                    if (Component == null)
                        throw new ArgumentException("ClientComponent");
                }
            }

            /// <summary>
            /// Event-handler form: the value returned by Execute is discarded.
            /// </summary>
            public virtual void Execute(object sender, System.EventArgs args)
            {
                Execute(args);
            }

            public virtual object Execute(System.EventArgs args)
            {
                return null;
            }

            /// <summary>
            /// Reads Component directly, so ClientComponent must be set before the first read. The
            /// first read also fills ContextForGlobalObject and may set GlobalOnly, which the
            /// selection controls pick up later.
            /// </summary>
            [CLSCompliant(false)]
            public ISelectedObjectContext CustomContext
            {
                get
                {
                    // The context is worked out once and cached for the life of the executor, so
                    // it reflects the keys present on first access.
                    if (FormContext == null)
                    {
                        bool globalContextFound = false;
                        foreach (ObjectKey key in Component.DataObjectKeys)
                        {
                            // A context is built for every key the loop reaches, global keys
                            // included, with the edit operation.
                            ISelectedObjectContext context = new SelectedObjectContext(key, ObjectSelectionOperation.EditOperation);
                            // Global objects never set FormContext; only the first global key is
                            // remembered, for the connectivity check.
                            if (!context.IsObjectGlobal)
                            {
                                if (FormContext == null)
                                {
                                    // The first local key fixes the responsible server that later
                                    // local keys are compared against.
                                    FormContext = context;
                                    continue;
                                }
                                // Local objects owned by the same server share the first object's
                                // context.
                                if (FormContext.ResponsibleApplicationServer.ObjectID == context.ResponsibleApplicationServer.ObjectID)
                                {
                                    continue;
                                }

                                // objects are owned by different servers, fall back to the global partition
                                int globalPartition = CoreAppServerPartitions.GlobalPartitions[0];
                                // Example: a key owned by server A followed by one owned by server
                                // B replaces the first key's context with one for the first global
                                // partition and stops the scan, so later keys are not looked at.
                                FormContext = new SelectedObjectContext(globalPartition, ObjectSelectionOperation.EditOperation);
                                // Once set, GlobalOnly inverts GlobalOnlyOverride on the selection
                                // controls built afterwards.
                                GlobalOnly = true;
                                break;
                            }
                            if (!globalContextFound)
                            {
                                ContextForGlobalObject = context;
                                globalContextFound = true;
                            }
                        }
                    }
                    return FormContext;
                }
            }
        }
        #endregion

        #region AddPrivilegeExecutor

        /// <summary>
        /// Adds privilege or privilege-group assignments, each paired with every selected schedule,
        /// to each selected operator. The operator's existing pairs are loaded into the executor's
        /// dictionaries first, so pairs it already has are reported as duplicates rather than added
        /// again.
        /// </summary>
        public class AddPrivilegeExecutor : BaseOperatorExecutor
        {
            public override string DisplayName
            {
                get { return Resources.AddPrivilegeDisplayName; }
            }

            public override Icon DisplayIcon
            {
                get { return Resources.Privilegesadd; }
            }

            public override bool Separator
            {
                get
                {
                    return true;
                }
            }
            #region struct privilegeScheduleList
            /// <summary>
            /// Holds the schedule IDs for one privilege or group ID; the list is a reference, so a
            /// copy of the struct taken from the dictionary still changes the shared list.
            /// </summary>
            public struct privilegeScheduleList
            {
                public List<int> ScheduleList;

                /// <summary>
                /// Starts a schedule list holding one ID; used when a privilege or group is first
                /// seen in the existing pairs or in the duplicates.
                /// </summary>
                public privilegeScheduleList(int c)
                {
                    ScheduleList = new List<int>();
                    ScheduleList.Add(c);
                }
            }
            #endregion

            #region Execute
            /// <summary>
            /// Flow: build both selection controls, run the connectivity check, ask for privileges
            /// and then schedules, and only when both dialogs return OK show the progress dialog
            /// and process each operator in turn. If either dialog is cancelled, the method only
            /// resets the cursor and sets the buttons of a dialog that was never shown.
            /// </summary>
            public override object Execute(System.EventArgs args)
            {
                if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                {
                    // The first open form becomes the owner of the progress dialog; with no open
                    // forms, the dialog is shown with a null owner.
                    Form mdiForm = null;
                    if (Application.OpenForms.Count > 0)
                        mdiForm = Application.OpenForms[0];

                    bool failedPersist = false;

                    // multi-error box
                    MultipleErrorDialog errorDialog = new ClientComponentsFramework.ControlLibrary.MultipleErrorDialog();

                    // privileges selection control
                    SelectionControl privilegeSelectionControl;
                    string where;
                    // The where clause limits the choices to non-template privileges; the out
                    // string is the same clause that was set on the control.
                    SetupPrivilegeSelectionControl(out privilegeSelectionControl, out where);

                    // schedules selection control
                    SelectionControl scheduleSelectionControl;
                    string scheduleWhere;
                    SetupScheduleSelectionControl(out scheduleSelectionControl, out scheduleWhere);

                    // determine if master has a connection to object's Owner ID.
                    // disable ok and cancel buttons if not connected.
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                    {
                        // Only a non-master server in an authorized multi-server setup runs the
                        // check, and only when CustomContext has found a global key.
                        if (this.ContextForGlobalObject != null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            using (new ContextActivator<ISelectedObjectContext>(this.ContextForGlobalObject))
                            {
                                // The check runs with ContextForGlobalObject active, so it is
                                // routed for that object; its result is kept in IsMasterConnected.
                                this.IsMasterConnected = RouterUtilities.IsOwnerServerConnected();
                            }
                            Cursor.Current = Cursors.Default;
                        }
                    }

                    // debug performance times
                    bool trace = false;
                    // trace is a local set to false, so none of the timing lines below write
                    // anything as the code stands.
                    DateTime starttime = DateTime.Now;

                    if (trace) Trace.WriteLine(string.Format("Start: {0}", starttime));

                    // get list of privileges to assign operators to:
                    DialogResult privilegeDialogResult = privilegeSelectionControl.DoSelectionControl(typeof(Privilege));

                    // Schedules are asked for only after the privileges are confirmed; cancelling
                    // the schedule dialog also leaves every operator unchanged.
                    if (privilegeDialogResult == DialogResult.OK)
                    {
                        // if the user has chosen privilege groups, we have to force schedules
                        // so privilege groups + 1 schedule to perform the assignment
                        bool schedEnableGroup = privilegeSelectionControl.EnableGroupButton;
                        bool schedObjectsShown = privilegeSelectionControl.ObjectsShown;

                        // Every selected privilege or group is paired with every selected
                        // schedule. Example: 2 privileges and 3 schedules give up to 6 new pairs
                        // per operator.
                        DialogResult userDialogResult = scheduleSelectionControl.DoSelectionControl(typeof(ScheduleBase));

                        if (userDialogResult == DialogResult.OK)
                        {
                            // The progress dialog appears only after both selections, with Stop
                            // enabled and OK disabled until the loop ends.
                            SetupErrorDialog(mdiForm, errorDialog);
                            starttime = DateTime.Now;

                            if (trace) Trace.WriteLine(string.Format("Start: {0}", starttime));

                            // The wait cursor covers the whole operator loop and is reset after
                            // it.
                            Cursor.Current = Cursors.WaitCursor;

                            // loop through all selected items, performing an assignment to each
                            foreach (ObjectKey objectkey in this.Component.DataObjectKeys)
                            {
                                // Any result on the progress dialog, such as pressing Stop, ends
                                // the loop before the next operator.
                                if (errorDialog.DialogResult != DialogResult.None)
                                    break;
                                // Pumps messages so the Stop button and the progress display
                                // respond during the long loop.
                                Application.DoEvents();

                                string name = string.Empty;
                                if (objectkey.Tag.ContainsKey("Name"))
                                    name = (string)objectkey.Tag["Name"];

                                // the selected Operators
                                int operatorID = (int)objectkey.Values[0];
                                // The operator is looked up by ObjectID, taken from the key's
                                // first value, which must be a boxed int; that cast throws for any
                                // other type.
                                Operator op = ClientServerConnection.Instance.FindObject(typeof(Operator), "ObjectID = ?",
                                    new object[] { operatorID }, true) as Operator;

                                // deleted
                                if (op == null)
                                {
                                    // A missing operator ends the whole loop, so the operators
                                    // after it get neither assignments nor report entries.
                                    string message = string.Format(Properties.Resources.OperatorDeletedNoPrivAdded, name);
                                    string errorText = string.Format(message);
                                    errorDialog.AddError(errorText);
                                    errorDialog.Increment();

                                    // this should never happen
                                    break;
                                }

                                // add the current operator
                                string operatorlabel = string.Format(Properties.Resources.AssignedPrivileges, op.Name);
                                // The parent node for this operator: new pairs, duplicates and
                                // deleted-object messages are all listed under it.
                                TreeNode operatorNode = errorDialog.AddError(operatorlabel);

                                // create the new priv pairs list
                                List<OperatorPrivilegePair> newPrivileges = new List<OperatorPrivilegePair>();

                                // get a list of existing privs for operator
                                GetExistingPrivileges(op);

                                // holding maps between objectid's and names of privs / right groups / schedules
                                Hashtable scheduleNames = new Hashtable();
                                // These name tables map IDs to display text for this operator's
                                // report only. They are rebuilt per operator, while the
                                // existing-pair dictionaries that GetExistingPrivileges has just
                                // filled live on the executor.
                                Hashtable privilegeNames = new Hashtable();
                                Hashtable privilegeGroupNames = new Hashtable();

                                // Deleted-object tables record IDs found missing during this
                                // operator's pass. ProcessPrivilegeSchedulePair checks them so no
                                // pair is built for a privilege or schedule known to be gone.
                                Hashtable deletedPrivilegeNames = new Hashtable();
                                Hashtable deletedPrivilegeGroupNames = new Hashtable();
                                Hashtable deletedScheduleNames = new Hashtable();

                                // Messages about deleted privileges and schedules are collected
                                // here and attached to the operator node only after the persist
                                // attempt.
                                List<string> deletedObjectErrorList = new List<string>();

                                // loop through selected privileges
                                for (int i = 0; i < privilegeSelectionControl.SelectedCount; ++i)
                                {
                                    // The control's indexer returns the i-th selected item; its
                                    // Tag holds the ObjectKey and its Text holds the display name.
                                    ListViewItem item = privilegeSelectionControl[i];
                                    ObjectKey privOk = item.Tag as ObjectKey;
                                    string privtext = item.Text;

                                    int privilegeId, GroupId;

                                    // Fills the matching name table and sets one of privilegeId or
                                    // GroupId, before the existence check runs.
                                    ProcessSelectedPrivilege(privilegeNames, privilegeGroupNames, privOk, privtext, out privilegeId, out GroupId);
                                    // A privilege deleted since selection is reported once per
                                    // operator and adds no pairs.
                                    if (!PrivInDB(privOk))
                                    {
                                        if (!deletedPrivilegeNames.ContainsKey(privilegeId))
                                        {
                                            deletedPrivilegeNames.Add(privilegeId, privtext);
                                        }
                                        string message = string.Format(Properties.Resources.PrivDeletedNoPrivAdded, privtext, name);
                                        string errorText = string.Format(message);
                                        deletedObjectErrorList.Add(errorText);
                                        continue;
                                    }
                                    // schedules to assign to operators
                                    for (int j = 0; j < scheduleSelectionControl.SelectedCount; ++j)
                                    {
                                        ListViewItem scheduleItem = scheduleSelectionControl[j];

                                        ObjectKey schedOk = scheduleItem.Tag as ObjectKey;
                                        string schedtext = scheduleItem.Text;
                                        // The schedule ID is the key's first value, which must be
                                        // a boxed int.
                                        int scheduleID = (int)schedOk.Values[0];

                                        // Existence is checked again for every privilege, so a
                                        // missing schedule is reported once per privilege.
                                        if (!SchedInDB(schedOk))
                                        {
                                            if (!deletedScheduleNames.ContainsKey(scheduleID))
                                            {
                                                deletedScheduleNames.Add(scheduleID, schedtext);
                                            }
                                            string message = string.Format(Properties.Resources.SchedDeletedNoPrivAdded, schedtext, privtext, name);
                                            string errorText = string.Format(message);
                                            deletedObjectErrorList.Add(errorText);
                                            continue;
                                        }

                                        // build a hash table of object id to name to pass to post-save error list
                                        if (!scheduleNames.Contains(scheduleID))
                                            scheduleNames.Add(scheduleID, schedtext);


                                        // assign privilege to operator
                                        ProcessPrivilegeSchedulePair(operatorID, newPrivileges, privOk, privtext, privilegeId, GroupId, schedtext, scheduleID,
                                            deletedPrivilegeGroupNames, deletedPrivilegeNames, deletedScheduleNames);

                                    }
                                }

                                // now persist
                                try
                                {
                                    foreach (OperatorPrivilegePair opp in newPrivileges)
                                    {
                                        // New pairs are added to the operator's container and
                                        // saved in one persist per operator.
                                        op.Container.Add(opp);
                                    }

                                    // One persist per operator, made even when newPrivileges is
                                    // empty, for example when every selection was a duplicate or
                                    // no longer exists.
                                    ServerResult sr = ClientServerConnection.Instance.PersistObject(op, ClientComponentsManager.TheCurrentOperator);
                                    // On a fault the fault text goes under a new error node and
                                    // the duplicate report is skipped, while the deleted-object
                                    // messages below are still attached.
                                    if (sr.Fault != null)
                                    {
                                        string errstring = string.Format(Properties.Resources.ErrorAssigningPrivileges, op.Name);
                                        TreeNode errorNode = errorDialog.AddError(errstring);
                                        string subString = sr.Fault.ToString();
                                        errorNode.Nodes.Add(subString);
                                        failedPersist = true;
                                    }
                                    else
                                    {
                                        // Lists the new pairs and then the duplicates under the
                                        // operator node.
                                        ProcessSuccessfulPersistOfNewOPP(errorDialog, op, newPrivileges, scheduleNames, privilegeNames, privilegeGroupNames, operatorNode);
                                    }

                                    if (deletedObjectErrorList.Count > 0)
                                    {
                                        foreach (string errorMessage in deletedObjectErrorList)
                                        {
                                            operatorNode.Nodes.Add(errorMessage);
                                        }
                                    }
                                }
                                catch (DataServiceException dse)
                                {
                                    // The message goes at top level; if the exception came before
                                    // the deleted-object messages were attached, those messages
                                    // are lost. The loop then goes on with the next operator,
                                    // because the try is per operator.
                                    errorDialog.AddError(dse.Message);
                                    if (!failedPersist)
                                        failedPersist = true;
                                }

                                // The dictionaries are fields of the executor, so they must be
                                // cleared here or the next operator would inherit this one's
                                // existing and duplicate pairs.
                                newPrivileges.Clear();
                                operatorPGSL.Clear();
                                operatorPGSLDups.Clear();
                                operatorPSL.Clear();
                                operatorPSLDups.Clear();
                                deletedObjectErrorList.Clear();
                            }
                        }
                    }

                    // Reached whether or not the dialogs were confirmed: the cursor is restored
                    // and only OK stays enabled, so the user can close the report.
                    Cursor.Current = Cursors.Default;
                    errorDialog.EnableCancelButton = false;
                    errorDialog.EnableOKButton = true;

                    // end of trace configuration
                    if (trace)
                    {
                        DateTime endtime = DateTime.Now;
                        Trace.WriteLine(string.Format("Start: {0}", endtime));
                        TimeSpan totaltime = endtime - starttime;
                        Trace.WriteLine(string.Format("Diff: {0}", totaltime));
                    }
                }
                return null;
            }
            #endregion

            /// <summary>
            /// Writes the operator's report after a successful persist: one line per new pair, then
            /// one line per duplicate privilege and schedule, then one line per duplicate group and
            /// schedule, taken from the Dups dictionaries filled during this operator's pass.
            /// </summary>
            private void ProcessSuccessfulPersistOfNewOPP(MultipleErrorDialog errorDialog, Operator operatorwithPrivileges, List<OperatorPrivilegePair> newPrivileges, Hashtable scheduleNames, Hashtable privilegeNames, Hashtable privilegeGroupNames, TreeNode sibling)
            {
                foreach (OperatorPrivilegePair opp in newPrivileges)
                {
                    // The names come from the values SetupNewOperatorPrivilegePair copied into the
                    // pair, not from a server lookup.
                    string nodeText = string.Format(Properties.Resources.AddPrivilegeForOperator, opp.PrivilegeName, opp.ScheduleName);
                    sibling.Nodes.Add(nodeText);
                }
                // Duplicates are reported only after a successful persist, using names gathered
                // during selection; an unknown ID gives an empty name.
                foreach (int prID in operatorPSLDups.Keys)
                {
                    string PrivName = string.Empty;
                    if (privilegeNames.ContainsKey(prID))
                        PrivName = (string)privilegeNames[prID];

                    foreach (int scID in operatorPSLDups[prID].ScheduleList)
                    {
                        string SchedName = string.Empty;
                        if (scheduleNames.ContainsKey(scID))
                            SchedName = (string)scheduleNames[scID];

                        string nodeText = string.Format(Properties.Resources.AlreadyHasPrivilege, PrivName, SchedName);
                        sibling.Nodes.Add(nodeText);
                    }
                }
                foreach (int prGID in operatorPGSLDups.Keys)
                {
                    string PrivName = string.Empty;
                    if (privilegeGroupNames.ContainsKey(prGID))
                        PrivName = (string)privilegeGroupNames[prGID];

                    foreach (int scID in operatorPGSLDups[prGID].ScheduleList)
                    {
                        string SchedName = string.Empty;
                        if (scheduleNames.ContainsKey(scID))
                            SchedName = (string)scheduleNames[scID];

                        string nodeText = string.Format(Properties.Resources.AlreadyHasPrivilegeGroup, PrivName, SchedName);
                        sibling.Nodes.Add(nodeText);
                    }
                }
            }
            /// <summary>
            /// Decides, for one privilege or group and one schedule, whether to record a duplicate
            /// or build a new pair. Example: the operator already holds privilege 7 on schedule 3;
            /// selecting 7 with schedules 3 and 4 records 3 under operatorPSLDups[7] and builds one
            /// new pair for schedule 4.
            /// </summary>
            private void ProcessPrivilegeSchedulePair(int operatorId, List<OperatorPrivilegePair> newPrivileges, ObjectKey privOk, string privtext, int privilegeId, int GroupId,
                string schedName, int scheduleID, Hashtable deletedPrivGroupNames, Hashtable deletedPrivilegeNames, Hashtable deletedScheduleNames)
            {
                // Privileges and groups are told apart by type name, and their IDs are kept in
                // separate dictionaries because the values may overlap.
                if (privOk.ClassType.FullName == typeof(Privilege).FullName)
                {
                    if (operatorPSL.ContainsKey(privilegeId))
                    {
                        if (operatorPSL[privilegeId].ScheduleList.Contains(scheduleID))
                        {
                            // privilege already has the selected schedule.  record dup and skip
                            if (!operatorPSLDups.ContainsKey(privilegeId))
                            {
                                // The first duplicate for an ID creates its list. Later ones are
                                // appended through the shared list reference, so nothing needs to
                                // be written back to the dictionary.
                                operatorPSLDups.Add(privilegeId, new privilegeScheduleList(scheduleID));
                            }
                            else if (!operatorPSLDups[privilegeId].ScheduleList.Contains(scheduleID))
                            {
                                operatorPSLDups[privilegeId].ScheduleList.Add(scheduleID);
                            }
                        }
                        else if (!deletedPrivilegeNames.ContainsKey(privilegeId) && !deletedScheduleNames.ContainsKey(scheduleID))
                        {
                            // add missing privilege / schedule assignment
                            SetupNewOperatorPrivilegePair(privilegeId, GroupId, operatorId, newPrivileges, scheduleID, schedName, privtext);
                        }
                    }
                    else if (!deletedPrivilegeNames.ContainsKey(privilegeId) && !deletedScheduleNames.ContainsKey(scheduleID))
                    {
                        // add missing privilege / schedule assignment
                        SetupNewOperatorPrivilegePair(privilegeId, GroupId, operatorId, newPrivileges, scheduleID, schedName, privtext);
                    }

                }
                else
                {
                    // The group branch mirrors the privilege branch, keyed by GroupId in
                    // operatorPGSL and operatorPGSLDups.
                    if (operatorPGSL.ContainsKey(GroupId))
                    {
                        if (operatorPGSL[GroupId].ScheduleList.Contains(scheduleID))
                        {
                            // privilege already has the selected schedule.  record dup and skip
                            if (!operatorPGSLDups.ContainsKey(GroupId))
                            {
                                operatorPGSLDups.Add(GroupId, new privilegeScheduleList(scheduleID));
                            }
                            else if (!operatorPGSLDups[GroupId].ScheduleList.Contains(scheduleID))
                            {
                                operatorPGSLDups[GroupId].ScheduleList.Add(scheduleID);
                            }
                        }
                        else if (!deletedPrivilegeNames.ContainsKey(GroupId) && !deletedScheduleNames.ContainsKey(scheduleID))
                        {
                            // add missing privilege group / schedule assignment
                            SetupNewOperatorPrivilegePair(privilegeId, GroupId, operatorId, newPrivileges, scheduleID, schedName, privtext);
                        }
                    }
                    else if (!deletedPrivilegeNames.ContainsKey(GroupId) && !deletedScheduleNames.ContainsKey(scheduleID))
                    {
                        // add missing privilege group / schedule assignment
                        SetupNewOperatorPrivilegePair(privilegeId, GroupId, operatorId, newPrivileges, scheduleID, schedName, privtext);
                    }
                }
            }

            /// <summary>
            /// Exactly one of the two out values is non-zero; 0 means "not this kind" to
            /// SetupNewOperatorPrivilegePair.
            /// </summary>
            private static void ProcessSelectedPrivilege(Hashtable privilegeNames, Hashtable privilegeGroupNames, ObjectKey privOk, string privtext, out int privilegeId, out int GroupId)
            {
                // check if privilege or a privilege group
                if (privOk.ClassType.FullName == typeof(Privilege).FullName)
                {
                    // Both IDs come from the key's first value, which must be a boxed int.
                    privilegeId = (int)privOk.Values[0];
                    GroupId = 0;
                    if (!privilegeNames.Contains(privilegeId))
                    {
                        privilegeNames.Add(privilegeId, privtext);
                    }
                }
                else
                {
                    GroupId = (int)privOk.Values[0];
                    privilegeId = 0;
                    if (!privilegeGroupNames.Contains(GroupId))
                    {
                        privilegeGroupNames.Add(GroupId, privtext);
                    }
                }
            }

            /// <summary>
            /// Builds one pair through CreateObject and copies the IDs and display names into it.
            /// The pair is only queued in newPrivileges; nothing is sent until the operator is
            /// persisted.
            /// </summary>
            private static void SetupNewOperatorPrivilegePair(int privilegeId, int GroupId, int operatorId, List<OperatorPrivilegePair> newPrivileges, int scheduleID, string scheduleName, string privilegeName)
            {
                // If CreateObject returns something other than an OperatorPrivilegePair, the pair
                // is silently skipped.
                OperatorPrivilegePair opp = ClientServerConnection.Instance.CreateObject(typeof(OperatorPrivilegePair)) as OperatorPrivilegePair;
                if (opp != null)
                {
                    opp.OperatorID = operatorId;
                    opp.PrivilegeID = privilegeId;
                    opp.PrivilegeName = privilegeName;
                    opp.GroupID = GroupId;
                    opp.ScheduleID = scheduleID;
                    opp.ScheduleName = scheduleName;
                    newPrivileges.Add(opp);
                }
            }

            /// <summary>
            /// Shows the progress dialog modeless over mainForm, with Stop as the only live button,
            /// and sets ItemCount to the number of selected keys.
            /// </summary>
            private void SetupErrorDialog(Form mainForm, MultipleErrorDialog errorDialog)
            {
                errorDialog.EnableCancelButton = true;
                errorDialog.CancelButtonText = Resources.Stop;
                errorDialog.EnableOKButton = false;
                errorDialog.OverLapCancelAndOKButtons = true;
                errorDialog.Show(mainForm);
                errorDialog.ItemCount = Component.DataObjectKeys.Count;
                // The title is formatted with the translated name of the component's object class.
                errorDialog.Text = string.Format(CultureInfo.CurrentCulture, Resources.AssignPrivilegesTitle, Component.ObjectClass.GetTranslatedNameFromType());
            }

            /// <summary>
            /// Builds the privilege picker: multi-select, with the group button on so privilege
            /// groups can be chosen next to privileges, the objects button off, and the Template =
            /// 0 clause applied.
            /// </summary>
            private void SetupPrivilegeSelectionControl(out SelectionControl MySelectionControl, out string where)
            {
                MySelectionControl = new SelectionControl();
                where = "Template = 0 ";
                MySelectionControl.ObjectsShown = true;
                MySelectionControl.EnableToolbar = true;
                MySelectionControl.EnableGroupButton = true;
                MySelectionControl.EnableObjectsButton = false;
                MySelectionControl.FormHelpProvider = new HelpProvider();
                MySelectionControl.FormErrorProvider = new ErrorProvider();
                MySelectionControl.MultiSelect = true;
                MySelectionControl.WhereClause = where;
                // No collection arguments are passed, because the where clause has no
                // placeholders.
                MySelectionControl.SetCollectionArgs(null);
                // Must run after CustomContext has set GlobalOnly for the inversion to take
                // effect.
                MySelectionControl.GlobalOnlyOverride = !GlobalOnly;
            }

            /// <summary>
            /// The schedule picker is set up like the privilege picker, but with the group button
            /// off and a clause that also requires schedule = 1.
            /// </summary>
            private void SetupScheduleSelectionControl(out SelectionControl MySelectionControl, out string where)
            {
                MySelectionControl = new SelectionControl();
                where = "Template = 0 and schedule = 1";
                MySelectionControl.ObjectsShown = true;
                MySelectionControl.EnableToolbar = true;
                MySelectionControl.EnableGroupButton = false;
                MySelectionControl.EnableObjectsButton = false;
                MySelectionControl.FormHelpProvider = new HelpProvider();
                MySelectionControl.FormErrorProvider = new ErrorProvider();
                MySelectionControl.MultiSelect = true;
                MySelectionControl.WhereClause = where;
                MySelectionControl.SetCollectionArgs(null);
                MySelectionControl.GlobalOnlyOverride = !GlobalOnly;
            }

            /// <summary>
            /// Asks the server, through a cached collection query on the key's own class type,
            /// whether the schedule still exists. Execute calls it once for each selected privilege
            /// and schedule combination.
            /// </summary>
            private bool SchedInDB(ObjectKey schedOK)
            {
                bool SchedInDBFlag = true;
                string where = "ObjectID = ?";

                IDataServiceCollection prest =
                    ClientServerConnection.Instance.FindCollection(schedOK.ClassType, where,
                                                                    new object[] { schedOK.Values[0] },
                                                                    null,
                                                                    CollectionOptions.GenerateCache)
                                                                as IDataServiceCollection;

                // Counts as present only if exactly one row matches the ID; null, none or several
                // all count as missing.
                if (prest == null)
                {
                    SchedInDBFlag = false;
                }
                else if (prest != null && prest.Count != 1)
                {
                    SchedInDBFlag = false;
                }
                return SchedInDBFlag;
            }

            /// <summary>
            /// Same check as SchedInDB for a selected privilege or privilege group. The key's
            /// ClassType decides which type is queried, so groups are checked against their own
            /// type.
            /// </summary>
            private bool PrivInDB(ObjectKey privOK)
            {
                bool PrivInDBFlag = true;
                string where = "ObjectID = ?";

                IDataServiceCollection prest =
                    ClientServerConnection.Instance.FindCollection(privOK.ClassType, where,
                                                                    new object[] { privOK.Values[0] },
                                                                    null,
                                                                    CollectionOptions.GenerateCache)
                                                                as IDataServiceCollection;

                if (prest == null)
                {
                    PrivInDBFlag = false;
                }
                else if (prest != null && prest.Count != 1)
                {
                    PrivInDBFlag = false;
                }
                return PrivInDBFlag;
            }

            /// <summary>
            /// Loads the operator's current assignments into operatorPSL and operatorPGSL, keyed by
            /// privilege ID or group ID, each with its list of schedules. The dictionaries must be
            /// empty on entry, which Execute arranges by clearing them after each operator.
            /// Example: pairs (privilege 7, schedule 3) and (privilege 7, schedule 4) give
            /// operatorPSL[7] = [3, 4].
            /// </summary>
            private void GetExistingPrivileges(Operator operatorwithPrivilege)
            {
                // Only OperatorPrivilegePair children are read; pairs with neither a positive
                // privilege ID nor a positive group ID are ignored.
                foreach (DataServiceObject dso in operatorwithPrivilege.Container)
                {
                    if (dso is OperatorPrivilegePair)
                    {
                        OperatorPrivilegePair opp = dso as OperatorPrivilegePair;
                        if (opp != null)
                        {
                            // determine if there is a privilege id or a privilege group id (only one of these
                            // should be present at any time)
                            if (opp.PrivilegeID > 0)
                            {
                                // already has privilege, store schedule
                                if (!operatorPSL.ContainsKey(opp.PrivilegeID))
                                {
                                    operatorPSL.Add(opp.PrivilegeID, new privilegeScheduleList(opp.ScheduleID));
                                }
                                else // contains privilege in dictionary
                                {
                                    // now check within the privilege to see if the schedule 
                                    // is already assigned
                                    operatorPSL[opp.PrivilegeID].ScheduleList.Add(opp.ScheduleID);
                                }
                            }
                            else if (opp.GroupID > 0)
                            {
                                // already has privilege, store schedule
                                if (!operatorPGSL.ContainsKey(opp.GroupID))
                                {
                                    operatorPGSL.Add(opp.GroupID, new privilegeScheduleList(opp.ScheduleID));
                                }
                                else // contains privilege in dictionary
                                {
                                    // now check within the privilege to see if the schedule 
                                    // is already assigned
                                    operatorPGSL[opp.GroupID].ScheduleList.Add(opp.ScheduleID);
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Existing privilege-to-schedules map for the operator being processed;
            /// GetExistingPrivileges fills it and ProcessPrivilegeSchedulePair reads it.
            /// </summary>
            Dictionary<int, privilegeScheduleList> operatorPSL = new Dictionary<int, privilegeScheduleList>();
            /// <summary>
            /// Same as operatorPSL, for privilege groups.
            /// </summary>
            Dictionary<int, privilegeScheduleList> operatorPGSL = new Dictionary<int, privilegeScheduleList>();

            /// <summary>
            /// Selected privilege and schedule pairs the operator already has, keyed by privilege
            /// ID; reported by ProcessSuccessfulPersistOfNewOPP.
            /// </summary>
            Dictionary<int, privilegeScheduleList> operatorPSLDups = new Dictionary<int, privilegeScheduleList>();
            /// <summary>
            /// Same as operatorPSLDups, for privilege groups.
            /// </summary>
            Dictionary<int, privilegeScheduleList> operatorPGSLDups = new Dictionary<int, privilegeScheduleList>();
        }
        #endregion

        #region AddRoleExecutor

        /// <summary>
        /// Adds the selected roles to each selected operator as CoreOperatorRolePair children
        /// linked by GUIDs, and skips roles the operator already holds. It is registered only when
        /// the licensing check in RegisterExecutors succeeds.
        /// </summary>
        public class AddRoleExecutor : BaseOperatorExecutor
        {
            /// <summary>
            /// Role GUIDs already on the operator being processed; GetExistingRoles clears and
            /// refills it for each operator.
            /// </summary>
            List<System.Guid> operatorExistingRoles = new List<System.Guid>();
            /// <summary>
            /// Selected roles by GUID, with their names; rebuilt at the start of each run.
            /// </summary>
            Dictionary<System.Guid, string> rolesSelected = new Dictionary<System.Guid, string>();

            public override string DisplayName
            {
                get { return Resources.AddRoleDisplayName; }
            }

            public override Icon DisplayIcon
            {
                get { return Resources.Privilegesadd; }
            }

            public override bool Separator
            {
                get
                {
                    return true;
                }
            }

            #region Execute
            public override object Execute(System.EventArgs args)
            {
                if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                {
                    Form mdiForm = null;
                    if (Application.OpenForms.Count > 0)
                        mdiForm = Application.OpenForms[0];

                    bool failedPersist = false;

                    // multi-error box
                    MultipleErrorDialog errorDialog = new ClientComponentsFramework.ControlLibrary.MultipleErrorDialog();

                    // roles selection control
                    SelectionControl roleSelectionControl = new SelectionControl();
                    // The role picker has the toolbar off, the group button on and no where
                    // clause, unlike the privilege picker.
                    roleSelectionControl.ObjectsShown = true;
                    roleSelectionControl.EnableToolbar = false;
                    roleSelectionControl.EnableGroupButton = true;
                    roleSelectionControl.EnableObjectsButton = false;
                    roleSelectionControl.FormHelpProvider = new HelpProvider();
                    roleSelectionControl.FormErrorProvider = new ErrorProvider();
                    roleSelectionControl.MultiSelect = true;
                    // Taken from GlobalOnly while the control is built, so it reflects whatever
                    // CustomContext worked out before Execute ran.
                    roleSelectionControl.GlobalOnlyOverride = !GlobalOnly;

                    // determine if master has a connection to object's Owner ID.
                    // disable ok and cancel buttons if not connected.
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                    {
                        if (this.ContextForGlobalObject != null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            using (new ContextActivator<ISelectedObjectContext>(this.ContextForGlobalObject))
                            {
                                this.IsMasterConnected = RouterUtilities.IsOwnerServerConnected();
                            }
                            Cursor.Current = Cursors.Default;
                        }
                    }

                    // get list of roles to assign operators to:
                    DialogResult roleDialogResult = roleSelectionControl.DoSelectionControl(typeof(CoreRole));

                    // Cancelling the role dialog skips everything except the closing cursor and
                    // button updates.
                    if (roleDialogResult == DialogResult.OK)
                    {
                        errorDialog.EnableCancelButton = true;
                        errorDialog.CancelButtonText = Resources.Stop;
                        errorDialog.EnableOKButton = false;
                        errorDialog.OverLapCancelAndOKButtons = true;
                        errorDialog.Show(mdiForm);
                        errorDialog.ItemCount = Component.DataObjectKeys.Count;
                        errorDialog.Text = string.Format(CultureInfo.CurrentCulture, Resources.AssigningRolesTitle, Component.ObjectClass.GetTranslatedNameFromType());

                        // The selected roles are rebuilt on each run because the dictionary is a
                        // field of the executor.
                        rolesSelected.Clear();
                        for (int i = 0; i < roleSelectionControl.SelectedCount; ++i)
                        {
                            ListViewItem item = roleSelectionControl[i];
                            ObjectKey roleOk = item.Tag as ObjectKey;
                            string roletext = item.Text;

                            System.Guid roleGuid = System.Guid.Empty;

                            // Each selected key is resolved to the role object, so the role's GUID
                            // and current name are used rather than the list text.
                            CoreRole originalRole = ClientServerConnection.Instance.FindObject(roleOk) as CoreRole;
                            if (originalRole != null)
                            {
                                // Dictionary.Add throws if the same role GUID is resolved twice;
                                // roles that can no longer be found are skipped.
                                rolesSelected.Add(originalRole.GUID, originalRole.Name);
                            }
                        }

                        // loop through all selected items, performing an assignment to each
                        foreach (ObjectKey objectkey in this.Component.DataObjectKeys)
                        {
                            // Checked before each operator; any result set on the progress dialog
                            // stops the run.
                            if (errorDialog.DialogResult != DialogResult.None)
                                break;
                            Application.DoEvents();

                            string name = string.Empty;
                            if (objectkey.Tag.ContainsKey("Name"))
                                name = (string)objectkey.Tag["Name"];

                            // the selected Operators

                            int operatorID = (int)objectkey.Values[0];
                            // Looked up by ObjectID from the key's first value, which must be a
                            // boxed int.
                            Operator op = ClientServerConnection.Instance.FindObject(typeof(Operator), "ObjectID = ?",
                                new object[] { operatorID }, true) as Operator;

                            // deleted
                            if (op == null)
                            {
                                string message = string.Format(Properties.Resources.OperatorDeletedNoRoleAdded, name);
                                string title = string.Format(message);
                                errorDialog.AddError(title);
                                errorDialog.Increment();

                                // break ends the run for every remaining operator, as in the
                                // privilege executor.
                                break;
                            }

                            // add the current operator
                            string operatorlabel = string.Format(Properties.Resources.AssignedRoles, op.Name);
                            TreeNode operatorNode = errorDialog.AddError(operatorlabel);

                            // declare the new priv pairs list
                            Dictionary<System.Guid, string> rolesToAdd = new Dictionary<System.Guid, string>();
                            // Selected roles the operator already has; reported after a successful
                            // persist.
                            Dictionary<System.Guid, string> rolesExisting = new Dictionary<System.Guid, string>();

                            // holding maps between objectid's and names of roles
                            // and other objects
                            GetExistingRoles(op);

                            // Example: roles A and B are selected and the operator already has B;
                            // A goes into rolesToAdd and B into rolesExisting.
                            foreach (KeyValuePair<System.Guid, string> role in rolesSelected)
                            {
                                // Roles are compared by GUID, so a role the operator already has
                                // is reported and not added again.
                                if (!operatorExistingRoles.Contains(role.Key))
                                {
                                    rolesToAdd.Add(role.Key, role.Value);
                                }
                                else
                                {
                                    rolesExisting.Add(role.Key, role.Value);
                                }
                            }

                            // now persist
                            try
                            {
                                foreach (KeyValuePair<System.Guid, string> role in rolesToAdd)
                                {
                                    // A direct cast is used, so a wrong type from CreateObject
                                    // throws InvalidCastException, which the DataServiceException
                                    // handler does not catch.
                                    CoreOperatorRolePair opr = (CoreOperatorRolePair)ClientServerConnection.Instance.CreateObject(typeof(CoreOperatorRolePair));
                                    opr.RoleGuid = role.Key;
                                    // The pair links by GUIDs, the role's GUID and the operator's
                                    // own GUID, rather than by object IDs.
                                    opr.OperatorGuid = op.GUID;

                                    op.Container.Add(opr);
                                }

                                // Persisted even when rolesToAdd is empty, for example when the
                                // operator already holds every selected role.
                                ServerResult sr = ClientServerConnection.Instance.PersistObject(op, ClientComponentsManager.TheCurrentOperator);
                                // On a fault the fault text goes under a new error node, and the
                                // added and existing report is skipped for this operator.
                                if (sr.Fault != null)
                                {
                                    string errstring = string.Format(Properties.Resources.ErrorAssigningRoles, op.Name);
                                    TreeNode errorNode = errorDialog.AddError(errstring);
                                    string subString = sr.Fault.ToString();
                                    errorNode.Nodes.Add(subString);
                                    failedPersist = true;
                                }
                                else
                                {
                                    ProcessSuccessfulPersist(errorDialog, op, rolesToAdd, rolesExisting, operatorNode);
                                }
                            }
                            catch (DataServiceException dse)
                            {
                                // The message goes at top level, outside the operator's node; the
                                // loop then goes on with the next operator.
                                errorDialog.AddError(dse.Message);
                                if (!failedPersist)
                                    failedPersist = true;
                            }

                            // Both dictionaries are created anew for each operator; clearing them
                            // here only empties them before the next iteration.
                            rolesToAdd.Clear();
                            rolesExisting.Clear();

                        }
                    }

                    Cursor.Current = Cursors.Default;
                    errorDialog.EnableCancelButton = false;
                    errorDialog.EnableOKButton = true;
                }

                return null;
            }

            /// <summary>
            /// Lists the added roles first and then the roles the operator already had, all under
            /// the operator's node.
            /// </summary>
            private void ProcessSuccessfulPersist(MultipleErrorDialog errorDialog, Operator operatorwithRole, Dictionary<System.Guid, string> rolesAdded, Dictionary<System.Guid, string> rolesRejected, TreeNode sibling)
            {
                foreach (KeyValuePair<System.Guid, string> role in rolesAdded)
                {
                    string nodeText = string.Format(Properties.Resources.AddRoleForOperator, role.Value);
                    sibling.Nodes.Add(nodeText);
                }
                foreach (KeyValuePair<System.Guid, string> existingRole in rolesRejected)
                {
                    string nodeText = string.Format(Properties.Resources.OperatorAlreadyHasRole, existingRole.Value);
                    sibling.Nodes.Add(nodeText);
                }
            }

            #endregion

            /// <summary>
            /// Same shape as the base rule but stricter: any key that is a template, or is linked
            /// to one, hides the item. An empty selection also hides it.
            /// </summary>
            public override bool ShowOnContextMenu
            {
                get
                {
                    bool returnFlag = false;

                    if (ClientComponent.DataObjectKeys != null && ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                    {
                        foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                        {
                            if (key.ClassType == typeof(Group))
                            {
                                returnFlag = false;
                                break;
                            }
                            // Role changes are hidden for templates as well as for operators
                            // linked to one, unlike the privilege executors.
                            if (OperatorsClientComponent.DoesReferenceActiveTemplateID(key) || OperatorsClientComponent.DoesReferenceActiveTemplate(key))
                            {
                                returnFlag = false;
                                break;
                            }
                            returnFlag = true;
                        }
                    }

                    return returnFlag;
                }
            }


            /// <summary>
            /// Builds the set of role GUIDs from the operator's CoreOperatorRolePair children
            /// without duplicates. Clearing first keeps one operator's roles from carrying into the
            /// next.
            /// </summary>
            private void GetExistingRoles(Operator currentOperatorItem)
            {
                operatorExistingRoles.Clear();
                foreach (DataServiceObject dso in currentOperatorItem.Container)
                {
                    if (dso is CoreOperatorRolePair)
                    {
                        CoreOperatorRolePair ctItem = dso as CoreOperatorRolePair;
                        if (ctItem != null)
                        {
                            if (!operatorExistingRoles.Contains(ctItem.RoleGuid))
                            {
                                operatorExistingRoles.Add(ctItem.RoleGuid);
                            }
                        }
                    }
                }
            }


        }
        #endregion

        #region RemovePrivilegeExecutor

        /// <summary>
        /// Removes the selected privileges and privilege groups from each selected operator by
        /// marking the matching pairs for deletion and persisting. It refuses any change that would
        /// leave an operator with none of its privilege pairs.
        /// </summary>
        public class RemovePrivilegeExecutor : BaseOperatorExecutor
        {
            public override string DisplayName
            {
                get { return Resources.RemovePrivilegeDisplayName; }
            }

            public override Icon DisplayIcon
            {
                get { return Resources.Privilegesremove; }
            }

            public override bool Separator
            {
                get
                {
                    return false;
                }
            }

            public override object Execute(System.EventArgs args)
            {
                if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                {
                    Form mdiForm = null;
                    if (Application.OpenForms.Count > 0)
                        mdiForm = Application.OpenForms[0];

                    bool failedPersist = false;

                    // multi-error box
                    MultipleErrorDialog errorDialog = new ClientComponentsFramework.ControlLibrary.MultipleErrorDialog();

                    // privileges selection control
                    SelectionControl privilegeSelectionControl = SetupPrivilegeSelectionControl();

                    // determine if master has a connection to object's Owner ID.
                    // disable ok and cancel buttons if not connected.
                    CheckMASConnected();

                    
                    // get list of privileges to assign operators to:
                    DialogResult privilegeDialogResult = privilegeSelectionControl.DoSelectionControl(typeof(Privilege));

                    // Nothing is removed unless the picker returns OK. There is no schedule step,
                    // so a matching privilege or group loses its pairs on every schedule.
                    if (privilegeDialogResult == DialogResult.OK)
                    {
                        // The progress dialog opens before the selection tables are built.
                        SetupErrorDialog(mdiForm, errorDialog);
                        bool schedEnableGroup = privilegeSelectionControl.EnableGroupButton;
                        bool schedObjectsShown = privilegeSelectionControl.ObjectsShown;

                        // debug performance times
                        bool trace = false;
                        DateTime starttime = DateTime.Now;

                        if (trace) Trace.WriteLine(string.Format("Start: {0}", starttime));

                        Cursor.Current = Cursors.WaitCursor;

                        // Selection tables map privilege IDs and group IDs to names. Every
                        // operator in the loop shares them, and they are cleared once at the end.
                        Hashtable deletePrivilegeNames = new Hashtable();
                        Hashtable deletePrivilegeGroupNames = new Hashtable();

                        for (int i = 0; i < privilegeSelectionControl.SelectedCount; ++i)
                        {
                            int privilegeId = 0;
                            int privGroupId = 0;

                            ListViewItem item = privilegeSelectionControl[i];
                            ObjectKey privOk = item.Tag as ObjectKey;
                            string privtext = item.Text;

                            // check if privilege or a privilege group
                            if (privOk.ClassType.FullName == typeof(Privilege).FullName)
                            {
                                privilegeId = (int)privOk.Values[0];
                                // Hashtable.Add throws on a duplicate key, so each privilege and
                                // group is expected to appear once in the selection.
                                deletePrivilegeNames.Add(privilegeId, privtext);
                            }
                            else
                            {
                                privGroupId = (int)privOk.Values[0];
                                deletePrivilegeGroupNames.Add(privGroupId, privtext);
                            }
                        }

                        // loop through all selected items, deleting privileges based on user criteria
                        foreach (ObjectKey objectkey in this.Component.DataObjectKeys)
                        {
                            // Checked before each operator; any result set on the progress dialog
                            // stops the run.
                            if (errorDialog.DialogResult != DialogResult.None)
                                break;
                            Application.DoEvents();

                            // the selected Operators
                            int operatorID = (int)objectkey.Values[0];
                            // Unlike the add executors, a missing operator is skipped without a
                            // report entry, and the loop goes on to the next one.
                            Operator op = ClientServerConnection.Instance.FindObject(typeof(Operator), "ObjectID = ?",
                                new object[] { operatorID }, true) as Operator;

                            // deleted operator - this should never happen!
                            if (op != null)
                            {
                                // two hash tables to hold names of the privileges removed - and the privilege groups
                                // removed for the current operator - used to build an error list post-persist
                                Hashtable privilegeNamesRemovedForOperator = new Hashtable();
                                // Names removed from this operator, gathered during the scan and
                                // listed after a successful persist.
                                Hashtable privilegeGroupNamesRemovedForOperator = new Hashtable();

                                // Progress is advanced only for operators that still exist.
                                errorDialog.Increment();

                                // now persist
                                try
                                {
                                    // lets look to see how many OperatorPrivilegePairs are assigned to the
                                    // operator. We're going to use this in a second
                                    bool existanceOfDSOToDelete = false;
                                    // These counts drive the all-removed rule: every
                                    // OperatorPrivilegePair in the container is counted once as
                                    // found, and each marked pair is also counted as marked.
                                    int numOppsFoundOnOperator = 0;
                                    int numOppsMarkedForDeletion = 0;

                                    // Only OperatorPrivilegePair children are considered; other
                                    // objects in the container are neither counted nor marked.
                                    foreach (DataServiceObject dso in op.Container)
                                    {
                                        OperatorPrivilegePair opp = dso as OperatorPrivilegePair;
                                        if (opp == null)
                                            continue;
                                        numOppsFoundOnOperator++;

                                        /*
                                         * the following section queries the found privileges, and
                                         * see's if they match the user interface selections
                                        */
                                        if (deletePrivilegeNames.ContainsKey(opp.PrivilegeID))
                                        {
                                            // Marking only flags the pair; it is removed when the
                                            // operator is persisted.
                                            dso.MarkForDeletion = true;
                                            numOppsMarkedForDeletion++;
                                            if (!existanceOfDSOToDelete)
                                            {
                                                existanceOfDSOToDelete = true;
                                            }
                                            if (!privilegeNamesRemovedForOperator.ContainsKey(opp.PrivilegeID))
                                            {
                                                privilegeNamesRemovedForOperator.Add(opp.PrivilegeID, (string)deletePrivilegeNames[opp.PrivilegeID]);
                                            }
                                            // A pair matched by privilege is counted once, so it
                                            // is not counted again when its group ID also matches.
                                            continue;
                                        }

                                        // Group match: a pair whose GroupID is one of the selected
                                        // groups is marked, and its group name is recorded once
                                        // per operator.
                                        if (deletePrivilegeGroupNames.ContainsKey(opp.GroupID))
                                        {
                                            dso.MarkForDeletion = true;
                                            numOppsMarkedForDeletion++;
                                            if (!existanceOfDSOToDelete)
                                            {
                                                existanceOfDSOToDelete = true;
                                            }

                                            if (!privilegeGroupNamesRemovedForOperator.ContainsKey(opp.GroupID))
                                            {
                                                privilegeGroupNamesRemovedForOperator.Add(opp.GroupID, (string)deletePrivilegeGroupNames[opp.GroupID]);
                                            }
                                        }
                                    }

                                    // Something matched: the operator is either persisted or
                                    // refused, depending on whether any pair would remain.
                                    if (existanceOfDSOToDelete)
                                    {
                                        /*
                                         * If the Operator looses all privileges by this execution
                                         * Construct Error to inform the operator
                                        */

                                        if (numOppsFoundOnOperator != numOppsMarkedForDeletion)
                                        {
                                            // Example: an operator with 3 pairs, 2 of which match,
                                            // gives 3 != 2, so it is persisted with the two marked
                                            // pairs. With 2 pairs that both match, the counts are
                                            // equal and the persist is skipped.
                                            ServerResult sr = ClientServerConnection.Instance.PersistObject(op, ClientComponentsManager.TheCurrentOperator);
                                            // The helper returns the failure flag, which is set to
                                            // true only when the result carries a fault.
                                            failedPersist = WriteEntriesForThePrivilegeRemovalToErrorDialog(failedPersist, errorDialog, op, privilegeNamesRemovedForOperator, privilegeGroupNamesRemovedForOperator, sr);
                                        }
                                        else
                                        {
                                            // Reported under a top-level entry naming the
                                            // operator, and no changes are sent for it.
                                            string operatorHasNoOPPsLabel = string.Format(string.Format(Properties.Resources.CannotRemoveAllPrivilegesforOperator, op.Name));
                                            TreeNode operatorHasNoOPPsNode = errorDialog.AddError(operatorHasNoOPPsLabel);
                                        }
                                        // The pairs stay marked for deletion on this operator
                                        // object when the persist is skipped; only the name tables
                                        // are reset here.
                                        privilegeNamesRemovedForOperator.Clear();
                                        privilegeGroupNamesRemovedForOperator.Clear();
                                    }
                                    else
                                    {
                                        // No pair on the operator matched any selection, so this
                                        // is reported and nothing is persisted.
                                        string nothingToDelete = string.Format(Properties.Resources.NothingToDelete, op.Name);
                                        TreeNode noPrivileges = errorDialog.AddError(nothingToDelete);
                                        privilegeNamesRemovedForOperator.Clear();
                                        privilegeGroupNamesRemovedForOperator.Clear();
                                    }

                                }
                                catch (DataServiceException dse)
                                {
                                    // The message goes at top level; the name tables are reset and
                                    // the loop continues with the next operator.
                                    errorDialog.AddError(dse.Message);
                                    if (!failedPersist)
                                        failedPersist = true;
                                    privilegeNamesRemovedForOperator.Clear();
                                    privilegeGroupNamesRemovedForOperator.Clear();
                                }
                            }
                        }
                        // The selection tables are emptied once every operator has been handled or
                        // the run was stopped.
                        deletePrivilegeNames.Clear();
                        deletePrivilegeGroupNames.Clear();

                        Cursor.Current = Cursors.Default;
                        errorDialog.EnableCancelButton = false;
                        errorDialog.EnableOKButton = true;

                        // end of trace configuration
                        if (trace)
                        {
                            DateTime endtime = DateTime.Now;
                            Trace.WriteLine(string.Format("Start: {0}", endtime));
                            TimeSpan totaltime = endtime - starttime;
                            Trace.WriteLine(string.Format("Diff: {0}", totaltime));
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// The same connectivity check the other executors do inline: only a non-master server
            /// in an authorized multi-server setup, with a global key found by CustomContext, runs
            /// it under that key's context.
            /// </summary>
            private void CheckMASConnected()
            {
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    if (this.ContextForGlobalObject != null)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        using (new ContextActivator<ISelectedObjectContext>(this.ContextForGlobalObject))
                        {
                            this.IsMasterConnected = RouterUtilities.IsOwnerServerConnected();
                        }
                        Cursor.Current = Cursors.Default;
                    }
                }
            }

            /// <summary>
            /// Same configuration as the add executor's privilege picker, returned directly instead
            /// of through out parameters.
            /// </summary>
            private SelectionControl SetupPrivilegeSelectionControl()
            {
                SelectionControl mySelectionControl = new SelectionControl();
                string where = "Template = 0 ";
                mySelectionControl.ObjectsShown = true;
                mySelectionControl.EnableToolbar = true;
                mySelectionControl.EnableGroupButton = true;
                mySelectionControl.EnableObjectsButton = false;
                mySelectionControl.FormHelpProvider = new HelpProvider();
                mySelectionControl.FormErrorProvider = new ErrorProvider();
                mySelectionControl.MultiSelect = true;
                mySelectionControl.WhereClause = where;
                mySelectionControl.SetCollectionArgs(null);
                mySelectionControl.GlobalOnlyOverride = !GlobalOnly;
                return mySelectionControl;
            }

            /// <summary>
            /// Same dialog setup as the add executor, with the removing-privileges title.
            /// </summary>
            private void SetupErrorDialog(Form mainForm, MultipleErrorDialog errorDialog)
            {
                errorDialog.EnableCancelButton = true;
                errorDialog.CancelButtonText = Resources.Stop;
                errorDialog.EnableOKButton = false;
                errorDialog.OverLapCancelAndOKButtons = true;
                errorDialog.Show(mainForm);
                errorDialog.ItemCount = Component.DataObjectKeys.Count;
                errorDialog.Text = string.Format(CultureInfo.CurrentCulture, Resources.RemovingPrivilegesTitle, Component.ObjectClass.GetTranslatedNameFromType());
            }

            /// <summary>
            /// Adds the persist outcome for one operator. On a fault it adds an error node with the
            /// fault text; otherwise it adds a node listing each removed privilege name and then
            /// each removed group name, both in the RemovedPrivilege format. Returns errorFound,
            /// which becomes true only on a fault.
            /// </summary>
            private static bool WriteEntriesForThePrivilegeRemovalToErrorDialog(bool errorFound, MultipleErrorDialog errorDialog, Operator operatorwithPrivileges, Hashtable privilegesToDeleteFromThisPerson, Hashtable privilegeGroupsToDeleteFromThisPerson, ServerResult sr)
            {
                if (sr.Fault != null)
                {
                    string errstring = string.Format(String.Format(Properties.Resources.ErrorRemovingPrivileges, operatorwithPrivileges.Name));
                    TreeNode errorNode = errorDialog.AddError(errstring);
                    string subString = sr.Fault.ToString();
                    errorNode.Nodes.Add(subString);
                    errorFound = true;
                }
                else
                {
                    string passedRemovalLabel = string.Format(Properties.Resources.RemovedPrivileges, operatorwithPrivileges.Name);
                    TreeNode privilegesRemovedNode = errorDialog.AddError(passedRemovalLabel);
                    foreach (string privName in privilegesToDeleteFromThisPerson.Values)
                    {
                        string nodeText = string.Format(Properties.Resources.RemovedPrivilege, privName);
                        privilegesRemovedNode.Nodes.Add(nodeText);
                    }
                    foreach (string rightName in privilegeGroupsToDeleteFromThisPerson.Values)
                    {
                        string nodeText = string.Format(Properties.Resources.RemovedPrivilege, rightName);
                        privilegesRemovedNode.Nodes.Add(nodeText);
                    }
                }
                return errorFound;
            }
        }
        #endregion

        #region RemoveRoleExecutor

        /// <summary>
        /// Removes the selected roles from each selected operator by marking its matching
        /// CoreOperatorRolePair children for deletion. An operator holding none of them gets a
        /// nothing-to-delete entry and is not persisted.
        /// </summary>
        public class RemoveRoleExecutor : BaseOperatorExecutor
        {
            List<System.Guid> operatorExistingRoles = new List<Guid>();
            /// <summary>
            /// Selected roles by GUID, with their names; rebuilt at the start of each run and read
            /// for every operator.
            /// </summary>
            Dictionary<System.Guid, string> rolesSelected = new Dictionary<System.Guid, string>();
            public override string DisplayName
            {
                get { return Resources.RemoveRoleDisplayName; }
            }

            public override Icon DisplayIcon
            {
                get { return Resources.Privilegesremove; }
            }

            public override bool Separator
            {
                get
                {
                    return false;
                }
            }

            #region Execute
            public override object Execute(System.EventArgs args)
            {
                if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                {
                    Form mdiForm = null;
                    if (Application.OpenForms.Count > 0)
                        mdiForm = Application.OpenForms[0];

                    bool failedPersist = false;

                    // multi-error box
                    MultipleErrorDialog errorDialog = new ClientComponentsFramework.ControlLibrary.MultipleErrorDialog();

                    // roles selection control
                    SelectionControl roleSelectionControl = new SelectionControl();
                    // Configured the same way as the add-role picker, with no where clause.
                    roleSelectionControl.ObjectsShown = true;
                    roleSelectionControl.EnableToolbar = false;
                    roleSelectionControl.EnableGroupButton = true;
                    roleSelectionControl.EnableObjectsButton = false;
                    roleSelectionControl.FormHelpProvider = new HelpProvider();
                    roleSelectionControl.FormErrorProvider = new ErrorProvider();
                    roleSelectionControl.MultiSelect = true;
                    roleSelectionControl.GlobalOnlyOverride = !GlobalOnly;

                    // determine if master has a connection to object's Owner ID.
                    // disable ok and cancel buttons if not connected.
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                    {
                        if (this.ContextForGlobalObject != null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            using (new ContextActivator<ISelectedObjectContext>(this.ContextForGlobalObject))
                            {
                                this.IsMasterConnected = RouterUtilities.IsOwnerServerConnected();
                            }
                            Cursor.Current = Cursors.Default;
                        }
                    }

                    // get list of roles to remove from operators:
                    DialogResult roleDialogResult = roleSelectionControl.DoSelectionControl(typeof(CoreRole));

                    if (roleDialogResult == DialogResult.OK)
                    {
                        errorDialog.EnableCancelButton = true;
                        errorDialog.CancelButtonText = Resources.Stop;
                        errorDialog.EnableOKButton = false;
                        errorDialog.OverLapCancelAndOKButtons = true;
                        errorDialog.Show(mdiForm);
                        errorDialog.ItemCount = Component.DataObjectKeys.Count;
                        errorDialog.Text = string.Format(CultureInfo.CurrentCulture, Resources.RemovingRolesTitle, Component.ObjectClass.GetTranslatedNameFromType());

                        // Rebuilt on each run because the dictionary is a field of the executor.
                        rolesSelected.Clear();
                        for (int i = 0; i < roleSelectionControl.SelectedCount; ++i)
                        {
                            ListViewItem item = roleSelectionControl[i];
                            ObjectKey roleOk = item.Tag as ObjectKey;
                            string roletext = item.Text;

                            System.Guid roleGuid = System.Guid.Empty;

                            CoreRole originalRole = ClientServerConnection.Instance.FindObject(roleOk) as CoreRole;
                            if (originalRole != null)
                            {
                                rolesSelected.Add(originalRole.GUID, originalRole.Name);
                            }
                        }

                        // loop through all selected items, removing the roles from each
                        foreach (ObjectKey objectkey in this.Component.DataObjectKeys)
                        {
                            if (errorDialog.DialogResult != DialogResult.None)
                                break;
                            Application.DoEvents();

                            string name = string.Empty;
                            if (objectkey.Tag.ContainsKey("Name"))
                                name = (string)objectkey.Tag["Name"];

                            // the selected operator(s)
                            int operatorID = (int)objectkey.Values[0];
                            // Looked up by ObjectID from the key's first value, which must be a
                            // boxed int.
                            Operator op = ClientServerConnection.Instance.FindObject(typeof(Operator), "ObjectID = ?",
                                new object[] { operatorID }, true) as Operator;

                            // deleted
                            if (op == null)
                            {
                                string message = string.Format(Properties.Resources.OperatorDeletedNoRoleRemoved, name);
                                string errorText = string.Format(message);
                                errorDialog.AddError(errorText);
                                // In this method the progress is advanced only here, and the break
                                // after it ends the run for every remaining operator.
                                errorDialog.Increment();

                                // never should happen
                                break;
                            }

                            // add the current operator
                            string operatorlabel = string.Format(Properties.Resources.OperatorRemovedRoles, op.Name);
                            // The parent node for this operator's removed-role entries.
                            TreeNode operatorNode = errorDialog.AddError(operatorlabel);

                            Dictionary<System.Guid, string> rolesToDelete = new Dictionary<System.Guid, string>();

                            // enumerate through the container looking for what we want to delete
                            try
                            {
                                // Every child in the container is checked, and matching is by role
                                // GUID against the selected roles.
                                foreach (DataServiceObject dso in op.Container)
                                {
                                    if (dso is CoreOperatorRolePair)
                                    {
                                        CoreOperatorRolePair ctItem = dso as CoreOperatorRolePair;
                                        // Only pairs whose role GUID was selected are removed;
                                        // roles the operator lacks are simply not reported.
                                        if (ctItem != null && rolesSelected.ContainsKey(ctItem.RoleGuid))
                                        {
                                            ctItem.MarkForDeletion = true;

                                            string roleStringTemp = "";
                                            // ContainsKey was checked just before, so this lookup
                                            // finds the entry; it copies the role name for the
                                            // report.
                                            rolesSelected.TryGetValue(ctItem.RoleGuid, out roleStringTemp);
                                            rolesToDelete.Add(ctItem.RoleGuid, roleStringTemp);
                                        }
                                    }
                                }

                                // Nothing is persisted when no selected role is present on the
                                // operator.
                                if (rolesToDelete.Count > 0)
                                {
                                    // One persist sends every marked role pair for this operator.
                                    ServerResult sr = ClientServerConnection.Instance.PersistObject(op, ClientComponentsManager.TheCurrentOperator);
                                    if (sr.Fault != null)
                                    {
                                        string errstring = string.Format(Properties.Resources.ErrorRemovingRoles, op.Name);
                                        TreeNode errorNode = errorDialog.AddError(errstring);
                                        string subString = sr.Fault.ToString();
                                        errorNode.Nodes.Add(subString);
                                        failedPersist = true;
                                    }
                                    else
                                    {
                                        ProcessSuccessfulPersist(errorDialog, op, rolesToDelete, operatorNode);
                                    }
                                }
                                else
                                {
                                    string errstring = string.Format(Properties.Resources.NothingToDelete, op.Name);
                                    TreeNode errorNode = errorDialog.AddError(errstring);
                                }
                            }
                            catch (DataServiceException dse)
                            {
                                errorDialog.AddError(dse.Message);
                                if (!failedPersist)
                                    failedPersist = true;
                            }

                            // The dictionary is created anew for each operator, so clearing it
                            // only empties it before the next iteration.
                            rolesToDelete.Clear();
                        }
                    }

                    Cursor.Current = Cursors.Default;
                    errorDialog.EnableCancelButton = false;
                    errorDialog.EnableOKButton = true;
                }
                return null;
            }

            /// <summary>
            /// Lists each removed role by name under the operator's node.
            /// </summary>
            private void ProcessSuccessfulPersist(MultipleErrorDialog errorDialog, Operator currentOperatorItem, Dictionary<System.Guid, string> rolesRemoved, TreeNode sibling)
            {
                foreach (KeyValuePair<System.Guid, string> role in rolesRemoved)
                {
                    string nodeText = string.Format(Properties.Resources.RemoveRoleFromOperator, role.Value);
                    sibling.Nodes.Add(nodeText);
                }
            }
            #endregion

            /// <summary>
            /// Same visibility rule as the add-role executor: groups, templates and template-linked
            /// operators hide the item, and so does an empty selection.
            /// </summary>
            public override bool ShowOnContextMenu
            {
                get
                {
                    bool returnFlag = false;

                    if (ClientComponent.DataObjectKeys != null && ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                    {
                        foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                        {
                            if (key.ClassType == typeof(Group))
                            {
                                returnFlag = false;
                                break;
                            }
                            if (OperatorsClientComponent.DoesReferenceActiveTemplateID(key) || OperatorsClientComponent.DoesReferenceActiveTemplate(key))
                            {
                                returnFlag = false;
                                break;
                            }
                            returnFlag = true;
                        }
                    }

                    return returnFlag;
                }
            }
        }
        #endregion

        #region EditOperatorOnAllServersExecutor
        /// <summary>
        /// Opens a modeless edit form for one operator on each relevant application server, each
        /// loaded through that server's router context. The forms are then laid out with
        /// AdjustForm, using the server name and a position index.
        /// </summary>
        public class EditOperatorOnAllServersExecutor : ClientComponentsFramework.EditExecutor, IExecutor
        {
            public override string DisplayName
            {
                get
                {
                    return Resources.EditOnAllServer;
                }
            }

            /// <summary>
            /// Returns whatever the Operator component's edit verb returns, which Execute treats as
            /// a FormTemplate; null means the server or the selection was skipped.
            /// </summary>
            private object ExecuteOnServer(EventArgs args, CoreApplicationServer appserver)
            {
                // Only a single selected operator is edited, and only on servers that are online
                // and on the same version.
                if (ClientComponent.DataObjectKeys.Count != 1)
                    return null;

                // Offline servers, and servers that report a different version, open no form.
                if (appserver.Status != ApplicationServerStatus.Online)
                    return null;

                if (!appserver.SameVersion())
                    return null;

                // Uses the component the manager returns for the Operator type rather than this
                // executor's own component, so its key list is the one the verb reads.
                IClientComponent component = ClientComponentsManager.GetComponent(typeof(Operator));
                ExecutorEventArgs _args;
                if (component != null)
                {
                    _args = new ExecutorEventArgs();
                    // The form is modeless and saves the object when it closes, so each server's
                    // form commits on its own.
                    _args.ModelessForm = true;
                    _args.SaveObjectOnClose = true;
                    // The shared Operator component is loaded with the target key, and its cached
                    // objects are cleared so the edit reloads the object from the chosen server.
                    component.DataObjectKeys.Add(ClientComponent.DataObjectKeys[0]);
                    component.DataObjects.Clear();

                    // The router switch must cover the verb call so the edit form binds to that
                    // server.
                    using(new ContextActivator<IRouterSwitchContext>(new ExplicitRouterSwitchContext(appserver)))
                    {
                        return component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", _args);
                    }
                }
                else
                {
                    return null;
                }
            }

            /// <summary>
            /// The operator's partition, read from the first key, decides which servers get a form:
            /// on a non-master client, or for a global partition, every server in the list gets
            /// one.
            /// </summary>
            public override object Execute(System.EventArgs args)
            {
                ObjectKey key = ClientComponent.DataObjectKeys[0] as ObjectKey;
                int partitionID = key.ExtractPartitionIdForSync();

                int currentIndex = 0;

                // operator is global, or a non-master server is performing the action
                if (!ApplicationServerClient.IsMaster || CoreAppServerPartitions.GlobalPartitions.Contains(partitionID))
                {
                    // ToArray takes a copy of the server list before any form is opened.
                    foreach (CoreApplicationServer appserver in ApplicationServerClient.Instance.ApplicationServers.ToArray())
                    {
                        FormTemplate form = ExecuteOnServer(args, appserver) as FormTemplate;
                        if (form != null)
                        {
                            // currentIndex grows only for forms that opened. Example: with three
                            // servers and the second one offline, the first and third get
                            // positions 0 and 1.
                            form.AdjustForm(appserver.Name, currentIndex++);
                        }
                    }
                }
                else
                {
                    // On the master, for a local partition, the server responsible for that
                    // partition commits the edit.
                    CoreApplicationServer commitServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionID);
                    FormTemplate masterForm = null;

                    // For a local operator on the master, the master form is opened only when
                    // another server owns the partition; otherwise only the owner's form opens.
                    if (!commitServer.IsMasterApplicationServer)
                    {
                        // In the layout below, the master's form takes position 0 and the owner's
                        // form takes position 1.
                        masterForm = ExecuteOnServer(args, ApplicationServerClient.Instance.MasterApplicationServer) as FormTemplate;
                    }

                    // Opened in both cases, including when the responsible server is the master
                    // itself.
                    FormTemplate commitForm = ExecuteOnServer(args, commitServer) as FormTemplate;

                    // Forms are laid out side by side only when both opened.
                    if (masterForm != null && commitForm != null)
                    {
                        masterForm.AdjustForm(ApplicationServerClient.Instance.MasterApplicationServer.Name, 0);
                        commitForm.AdjustForm(commitServer.Name, 1);
                    }
                }
                return null;
            }

            /// <summary>
            /// Shown only for a single selected operator in a multi-server environment. It tests
            /// IsMultiServerEnvironment, not the authorized flag that the other executors check.
            /// </summary>
            public override bool ShowOnContextMenu
            {
                get
                {
                    if (ClientComponent.DataObjectKeys.Count != 1 || !ApplicationServerClient.Instance.IsMultiServerEnvironment)
                        return false;
                    return true;
                }
            }

            public override bool Separator
            {
                get
                {
                    return true;
                }
            }
        }
        #endregion

        #region EditWindowsPrincipalOnAllServersExecutor
        /// <summary>
        /// On every online server with the same version, edits the operator whose WindowsPrincipal
        /// matches that of the selected operator; each form is opened under that server's router
        /// context.
        /// </summary>
        public class EditWindowsPrincipalOnAllServersExecutor : ClientComponentsFramework.EditExecutor, IExecutor
        {
            public override string DisplayName
            {
                get
                {
                    return Resources.EditWinPrincipalOnAllServers;
                }
            }

            /// <summary>
            /// Looks the operator up by principal on the given server, fetching only its ObjectID
            /// column, and then runs the edit verb for that ID.
            /// </summary>
            private object ExecuteOnServer(string wprincipal, CoreApplicationServer appserver)
            {
                if (appserver.Status != ApplicationServerStatus.Online)
                    return null;

                if (!appserver.SameVersion())
                    return null;

                DataServiceCollection collection = null;
                // The lookup itself runs under the target server's router context, so the ObjectID
                // found is the one valid on that server.
                using (new ContextActivator<IRouterSwitchContext>(new ExplicitRouterSwitchContext(appserver)))
                {
                    CollectionOptions co = CollectionOptions.None;
                    // The operator is matched by Windows principal on each server because object
                    // IDs can differ between servers.
                    collection = ClientServerConnection.Instance.FindCollection(typeof(Operator), "WindowsPrincipal = ?", new object[] { wprincipal }, new string[] { "ObjectID" }, co) as DataServiceCollection;
                }
                // A null collection skips this server.
                if (collection == null)
                    return null;
                // No match or an ambiguous match skips that server.
                if (collection.Count != 1)
                {
                    collection.Dispose();
                    return null;
                }

                // The ObjectID is read from the first row of the collection's data table; the cast
                // requires the column to hold an int.
                int objectID = (int)collection.DataTable.Rows[0]["ObjectID"];
                collection.Dispose();

                IClientComponent component = ClientComponentsManager.GetComponent(typeof(Operator));
                ExecutorEventArgs _args;
                if (component != null)
                {
                    _args = new ExecutorEventArgs();
                    _args.ModelessForm = true;
                    _args.SaveObjectOnClose = true;
                    // A new key is built from that server's ObjectID rather than reusing the
                    // selected key.
                    component.DataObjectKeys.Add(new ObjectKey(typeof(Operator), objectID));
                    component.DataObjects.Clear();

                    using (new ContextActivator<IRouterSwitchContext>(new ExplicitRouterSwitchContext(appserver)))
                    {
                        return component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", _args);
                    }
                }
                else
                {
                    return null;
                }
            }

            public override object Execute(System.EventArgs args)
            {
                // Returns false rather than null here; callers get a boxed bool for a wrong
                // selection count.
                if (ClientComponent.DataObjectKeys.Count != 1)
                    return false;

                ObjectKey key = ClientComponent.DataObjectKeys[0] as ObjectKey;
                IOperator op = null;
                // Loaded from the selected key only to read its WindowsPrincipal; if the operator
                // is missing, no form opens.
                op = ClientServerConnection.Instance.FindObject(key, false) as IOperator;

                if (op == null)
                    return null;

                int currentIndex = 0;
                // Every server in the copy is tried, including the one the operator was selected
                // on, and positions are given only to forms that opened.
                foreach (CoreApplicationServer appserver in ApplicationServerClient.Instance.ApplicationServers.ToArray())
                {
                    FormTemplate form = ExecuteOnServer(op.WindowsPrincipal, appserver) as FormTemplate;
                    if (form != null)
                    {
                        form.AdjustForm(appserver.Name, currentIndex++);
                    }
                }

                return null;
            }

            public override bool ShowOnContextMenu
            {
                get
                {
                    if (ClientComponent.DataObjectKeys.Count != 1 || !ApplicationServerClient.Instance.IsMultiServerEnvironment)
                        return false;
                    return true;
                }
            }
        }
        #endregion

        #region AddApplicationLayoutExecutor
        /// <summary>
        /// Adds the selected application layouts to each selected operator as
        /// OperatorApplicationLayoutPair children, placed after the layouts the operator already
        /// has. Layouts already assigned are reported as duplicates instead of being added.
        /// </summary>
        public class AddApplicationLayoutExecutor : BaseOperatorExecutor
        {
            /// <summary>
            /// Written on every call to getSelectedAppServerID; both fields just keep the last
            /// value read.
            /// </summary>
            private int _selectedAppServerID;
            private CoreApplicationServer _selectedAppServer;
            /// <summary>
            /// Offers only non-template layouts whose AppLayoutType is null or 0.
            /// </summary>
            private static string whereClause = "Template = 0 and (AppLayoutType IS NULL or AppLayoutType = 0)";

            public override Icon DisplayIcon
            {
                get { return Resources.ApplicationLayout; }
            }

            public override string DisplayName
            {
                get
                {
                    return Resources.AddApplicationLayoutDisplayName;
                }
            }

            public override bool Separator
            {
                get
                {
                    return true;
                }
            }

            public override object Execute(System.EventArgs args)
            {
                if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                {
                    Form mdiForm = null;
                    if (Application.OpenForms.Count > 0)
                        mdiForm = Application.OpenForms[0];

                    bool failedPersist = false;

                    // multi-error box
                    MultipleErrorDialog errorDialog = new MultipleErrorDialog();

                    // shell selection control
                    ObjectSelectionControl applicationLayoutSelectionControl = new ObjectSelectionControl();
                    if (applicationLayoutSelectionControl != null)
                    {
                        applicationLayoutSelectionControl.AllowMultiSelect = true;
                        // GlobalOnlyOverride is assigned twice; the later value, taken from
                        // GlobalOnly, is the one left on the control.
                        applicationLayoutSelectionControl.GlobalOnlyOverride = false;
                        applicationLayoutSelectionControl.LocalOnly = false;
                        applicationLayoutSelectionControl.GroupsButtonEnabled = false;
                        applicationLayoutSelectionControl.GlobalOnlyOverride = !GlobalOnly;
                        applicationLayoutSelectionControl.WhereClause = whereClause;
                        applicationLayoutSelectionControl.SelectedType = typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout);
                        applicationLayoutSelectionControl.SetValidTypes(new Type[] { typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout) });
                        // The same where clause is passed again for the layout type, through a
                        // SelectionParam with no arguments.
                        ObjectSelectionControl.SelectionParam paramClient = new ObjectSelectionControl.SelectionParam(whereClause, null, null);
                        applicationLayoutSelectionControl.SetSelectionParam(typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout), paramClient);

                        // Returns the chosen layout keys. Null or an empty list means nothing was
                        // chosen, and no progress dialog appears.
                        List<ObjectKey> newObjects = applicationLayoutSelectionControl.ShowObjectSelectionForm(null);
                        if (newObjects != null && newObjects.Count > 0)
                        {
                            errorDialog.EnableCancelButton = true;
                            errorDialog.CancelButtonText = Properties.Resources.Stop;
                            errorDialog.EnableOKButton = false;
                            errorDialog.OverLapCancelAndOKButtons = true;
                            errorDialog.Show(mdiForm);
                            errorDialog.ItemCount = Component.DataObjectKeys.Count;
                            errorDialog.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.AddApplicationLayoutTitle, Component.ObjectClass.GetTranslatedNameFromType());

                            // One try wraps the whole operator loop, so a DataServiceException
                            // ends processing for every remaining operator.
                            try
                            {
                                // This loop does not check the dialog result, so Stop does not end
                                // it early.
                                foreach (ObjectKey objectkey in Component.DataObjectKeys)
                                {
                                    Application.DoEvents();

                                    // Operators that cannot be found are skipped without a report
                                    // entry.
                                    Operator op = ClientServerConnection.Instance.FindObject(objectkey, true) as Operator;
                                    if (op != null)
                                    {

                                        // find out which ApplicationLayouts are currently assigned to the operator
                                        List<int> existingAppLayoutList = new List<int>();

                                        /*Get the products ApplicationLayoutOperatorPair*/
                                        String layoutPairWhere = "OperatorID = ? and ApplicationLayoutID > 0";
                                        // Existing pairs are read with a fresh collection query
                                        // rather than from the operator's container, and only rows
                                        // with a positive layout ID count.
                                        object[] layoutPairArgs = new object[] { op.ObjectID, };

                                        IDataServiceCollection opAppLayoutPairCol =
                                            ClientServerConnection.Instance.FindCollection(
                                            typeof(OperatorApplicationLayoutPair),
                                            layoutPairWhere, layoutPairArgs) as IDataServiceCollection;

                                        if (opAppLayoutPairCol != null)
                                        {
                                            foreach (OperatorApplicationLayoutPair appLayoutPair in opAppLayoutPairCol)
                                            {
                                                if (appLayoutPair != null)
                                                {
                                                    if (!existingAppLayoutList.Contains(appLayoutPair.ApplicationLayoutID))
                                                    {
                                                        existingAppLayoutList.Add(appLayoutPair.ApplicationLayoutID);
                                                    }
                                                }
                                            }
                                            opAppLayoutPairCol.Dispose();
                                        }

                                        // New layouts are appended after the existing ones.
                                        // Example: 2 existing pairs give the first new pair order
                                        // 2, then 3.
                                        int updatedShellOrder = existingAppLayoutList.Count;

                                        // loop through the selected application layouts to assign
                                        foreach (ObjectKey key in newObjects)
                                        {
                                            // The layout ID is the key's first value, which must
                                            // be a boxed int.
                                            int appLayoutId = (int)key.Values[0];
                                            if (existingAppLayoutList.Contains(appLayoutId))
                                            {
                                                // Each duplicate gets its own top-level node naming
                                                // the operator, with the layout name from the key's
                                                // Name tag under it.
                                                string duplicateLabel = string.Format(Properties.Resources.DuplicateApplicationLayout, op.Name);
                                                TreeNode duplicateNode = errorDialog.AddError(duplicateLabel);

                                                string reportName = string.Format(Properties.Resources.DuplicateApplicationLayoutForOperator,
                                                    key.Tag["Name"]);
                                                duplicateNode.Nodes.Add(reportName);
                                            }
                                            else
                                            {
                                                OperatorApplicationLayoutPair opAppLayoutPair = ClientServerConnection.Instance.CreateObject(
                                                    typeof(OperatorApplicationLayoutPair))
                                                    as OperatorApplicationLayoutPair;

                                                if (opAppLayoutPair != null)
                                                {
                                                    // The container is cleared before each layout is
                                                    // added, so each persist sends only the one new
                                                    // pair.
                                                    op.Container.Clear();
                                                    // Only keys of the ApplicationLayout type produce a
                                                    // pair; any other type sets the failure flag and
                                                    // still persists the operator.
                                                    if (String.Compare(key.TypeFullName, "LanneDex.CrossFire.Common.Objects.ApplicationLayout") == 0)
                                                    {
                                                        opAppLayoutPair.ApplicationLayoutID = (int)key.Values[0];
                                                        // Besides the ID, the pair also keeps the selected
                                                        // key itself.
                                                        opAppLayoutPair.ApplicationLayoutKey = key;
                                                        opAppLayoutPair.OperatorID = (int)objectkey.Values[0];
                                                        // MonitorInstance is fixed at 1 for every new pair.
                                                        opAppLayoutPair.MonitorInstance = 1;
                                                        opAppLayoutPair.Order_ = updatedShellOrder;

                                                        updatedShellOrder += 1;

                                                        // The pair is tagged with the server the client is
                                                        // currently connected to, not with the operator's
                                                        // owning server.
                                                        opAppLayoutPair.AppServerID = getSelectedAppServerID();
                                                        op.Container.Add(opAppLayoutPair);
                                                    }
                                                    else
                                                    {
                                                        failedPersist = true;
                                                    }

                                                    // Example: two new layouts for one operator lead to
                                                    // two persists, each sent with a container holding
                                                    // only that layout's pair.
                                                    ServerResult sr = ClientServerConnection.Instance.PersistObject(op, ClientComponentsManager.TheCurrentOperator);
                                                    // A null result counts as success, and the added
                                                    // entry is still written.
                                                    if (sr != null)
                                                    {
                                                        if ((sr.Exception != null) || (sr.Fault != null))
                                                        {
                                                            string errorLabel = string.Format(Properties.Resources.ErrorAssigningAppLayout, op.Name);
                                                            TreeNode errorNode = errorDialog.AddError(errorLabel);
                                                            // The fault text is preferred; the exception text is
                                                            // used only when there is no fault.
                                                            string subString = sr.Fault != null ? sr.Fault.ToString() : sr.Exception.ToString();
                                                            errorNode.Nodes.Add(subString);
                                                            failedPersist = true;
                                                            // On a failed persist the next selected layout is
                                                            // tried for the same operator, and the success entry
                                                            // below is skipped.
                                                            continue;
                                                        }
                                                    }

                                                    // Each added layout gets its own top-level node
                                                    // naming the operator, with the layout name from the
                                                    // key's Name tag.
                                                    string addedLabel = string.Format(Properties.Resources.AddedAppLayoutToOperator, op.Name);
                                                    TreeNode addedNode = errorDialog.AddError(addedLabel);
                                                    string addedLayoutText = string.Format(Properties.Resources.AddedAppLayout, key.Tag["Name"]);
                                                    addedNode.Nodes.Add(addedLayoutText);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (DataServiceException dse)
                            {
                                errorDialog.AddError(dse.Message);
                                if (!failedPersist)
                                    failedPersist = true;
                            }
                        }
                    }
                    Cursor.Current = Cursors.Default;
                    errorDialog.EnableCancelButton = false;
                    errorDialog.EnableOKButton = true;
                }
                return null;
            }

            /// <summary>
            /// Reads the application server the client is currently using and returns its ObjectID,
            /// storing both in the fields.
            /// </summary>
            private int getSelectedAppServerID()
            {
                _selectedAppServer = ApplicationServerClient.Instance.ApplicationServer;
                _selectedAppServerID = _selectedAppServer.ObjectID;
                return _selectedAppServerID;
            }
        }
        #endregion

        #region RemoveApplicationLayoutExecutor

        /// <summary>
        /// Removes the selected application layouts from each selected operator by marking the
        /// matching pairs for deletion, and renumbers the order of the pairs that remain in the
        /// same pass.
        /// </summary>
        public class RemoveApplicationLayoutExecutor : BaseOperatorExecutor
        {
            /// <summary>
            /// The same layout filter as the add executor, so only the same kind of layouts can be
            /// picked for removal.
            /// </summary>
            private static string whereClause = "Template = 0 and (AppLayoutType IS NULL or AppLayoutType = 0)";
            #region Properties & Constructors

            /// <summary>
            /// Gets the icon that displays for this instance of the executor
            /// </summary>
            public override Icon DisplayIcon
            {
                get { return Resources.ApplicationLayout; }
            }

            /// <summary>
            /// Gets the name that displays for this instance of the executor
            /// </summary>
            public override string DisplayName
            {
                get
                {
                    return Resources.RemoveApplicationLayoutDisplayName;
                }
            }

            /// <summary>
            /// Flag value to indicate whether the executor is the last on a menu list,
            /// and to display a separator on the context menus
            /// </summary>
            public override bool Separator
            {
                get
                {
                    return false;
                }
            }

            #endregion
            #region Executor methods

            /// <summary>
            /// Called when an instance of the executor should be instantiated and executed
            /// </summary>
            /// <param name="args">EventArgs passed from the invoking call.</param>
            public override object Execute(System.EventArgs args)
            {
                if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                {
                    Form mdiForm = null;
                    if (Application.OpenForms.Count > 0)
                        mdiForm = Application.OpenForms[0];

                    bool failedPersist = false;

                    // multi-error box
                    MultipleErrorDialog errorDialog = new MultipleErrorDialog();

                    // shell selection control
                    ObjectSelectionControl applicationLayoutSelectionControl = new ObjectSelectionControl();
                    if (applicationLayoutSelectionControl != null)
                    {
                        applicationLayoutSelectionControl.AllowMultiSelect = true;
                        applicationLayoutSelectionControl.GlobalOnlyOverride = false;
                        applicationLayoutSelectionControl.LocalOnly = false;
                        applicationLayoutSelectionControl.GroupsButtonEnabled = false;
                        applicationLayoutSelectionControl.GlobalOnlyOverride = !GlobalOnly;
                        applicationLayoutSelectionControl.WhereClause = whereClause;
                        applicationLayoutSelectionControl.SelectedType = typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout);
                        applicationLayoutSelectionControl.SetValidTypes(new Type[] { typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout) });
                        ObjectSelectionControl.SelectionParam paramClient = new ObjectSelectionControl.SelectionParam(whereClause, null, null);
                        applicationLayoutSelectionControl.SetSelectionParam(typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout), paramClient);

                        // Null or an empty list means nothing was chosen; no dialog appears and
                        // nothing changes.
                        List<ObjectKey> removeObjects = applicationLayoutSelectionControl.ShowObjectSelectionForm(null);

                        if (removeObjects != null && removeObjects.Count > 0)
                        {
                            errorDialog.EnableCancelButton = true;
                            errorDialog.CancelButtonText = Properties.Resources.Stop;
                            errorDialog.EnableOKButton = false;
                            errorDialog.OverLapCancelAndOKButtons = true;
                            errorDialog.Show(mdiForm);
                            errorDialog.ItemCount = Component.DataObjectKeys.Count;
                            errorDialog.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.RemoveApplicationLayoutTitle, Component.ObjectClass.GetTranslatedNameFromType());
                            try
                            {
                                // As in the add executor, the try spans the whole loop and there
                                // is no Stop check.
                                foreach (ObjectKey objectkey in Component.DataObjectKeys)
                                {
                                    Application.DoEvents();

                                    Operator op = ClientServerConnection.Instance.
                                                    FindObject(objectkey, true) as Operator;
                                    if (op != null)
                                    {
                                        bool existanceOfDSOToDelete = false;
                                        // Names of the layouts removed from this operator, in
                                        // container order, for the success report.
                                        List<string> removedShellsForOperator = new List<string>();

                                        // Counts the removed pairs seen so far in this operator's
                                        // container scan.
                                        int tempOrder = 0;
                                        // loop through all application layout pairs
                                        foreach (DataServiceObject dso in op.Container)
                                        {
                                            OperatorApplicationLayoutPair opAppLayoutPair = dso as OperatorApplicationLayoutPair;
                                            if (opAppLayoutPair == null)
                                                continue;

                                            // Each kept pair moves up by the number of removed
                                            // pairs seen before it in container order. Example:
                                            // orders 0,1,2,3 with 1 and 2 removed give the pair at
                                            // 3 a new order of 1, so the orders stay contiguous.
                                            opAppLayoutPair.Order_ = opAppLayoutPair.Order_ - tempOrder;

                                            // The key is rebuilt from the pair's layout ID so it
                                            // can be compared with the selected keys.
                                            ObjectKey shellKey = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout), opAppLayoutPair.ApplicationLayoutID);

                                            // This relies on ObjectKey equality between a key
                                            // built from the pair's layout ID and the keys
                                            // returned by the selection form.
                                            if (removeObjects.Contains(shellKey))
                                            {
                                                dso.MarkForDeletion = true;
                                                // Counted only after the shift above, so a removed
                                                // pair never shifts itself and only pairs after it
                                                // move up.
                                                tempOrder = tempOrder + 1;
                                                existanceOfDSOToDelete = true;
                                                // IndexOf uses the same equality as Contains, so it
                                                // finds the selected key whose Name tag goes into
                                                // the report.
                                                int indexOfRemovedShell = removeObjects.IndexOf(shellKey);
                                                if (removeObjects[indexOfRemovedShell] != null)
                                                {
                                                    removedShellsForOperator.Add(removeObjects[indexOfRemovedShell].Tag["Name"] as string);
                                                }
                                            }
                                        }

                                        // Persisted only when at least one pair matched; the
                                        // renumbered orders are sent along with the marked
                                        // deletions.
                                        if (existanceOfDSOToDelete)
                                        {
                                            // persist out the operator object
                                            ServerResult sr = ClientServerConnection.Instance.PersistObject(op, ClientComponentsManager.TheCurrentOperator);
                                            existanceOfDSOToDelete = false;

                                            if (sr != null)
                                            {
                                                if ((sr.Exception != null) || (sr.Fault != null))
                                                {
                                                    string errorLabel = string.Format(Properties.Resources.ErrorRemovingAppLayout, op.Name);
                                                    TreeNode errorNode = errorDialog.AddError(errorLabel);
                                                    string subString = sr.Fault != null ? sr.Fault.ToString() : sr.Exception.ToString();
                                                    errorNode.Nodes.Add(subString);
                                                    failedPersist = true;
                                                    // continue moves on to the next operator and skips
                                                    // the success node for this one.
                                                    continue;
                                                }
                                            }

                                            string removedLabel = string.Format(Properties.Resources.RemovedAppLayoutFromOperator, op.Name);
                                            TreeNode removedNode = errorDialog.AddError(removedLabel);

                                            foreach (string shName in removedShellsForOperator)
                                            {
                                                string reportName = string.Format(Properties.Resources.RemovedAppLayout, shName);
                                                removedNode.Nodes.Add(reportName);
                                            }
                                        }
                                        else
                                        {
                                            // No selected layout was found on this operator, so
                                            // nothing is persisted.
                                            string nothingToDeleteLabel = string.Format(Properties.Resources.NoAppLayoutsRemoved, op.Name);
                                            TreeNode nothingTodeleteNode = errorDialog.AddError(nothingToDeleteLabel);
                                        }
                                    }
                                }
                            }
                            catch (DataServiceException dse)
                            {
                                errorDialog.AddError(dse.Message);
                                if (!failedPersist)
                                    failedPersist = true;
                            }
                        }
                    }
                    Cursor.Current = Cursors.Default;
                    errorDialog.EnableCancelButton = false;
                    errorDialog.EnableOKButton = true;
                }
                return null;
            }

            #endregion
        }
        #endregion

        #region AssociateWithActiveTemplateExecutor
        /// <summary>
        /// Links each selected operator to one chosen template operator. For each, it marks every
        /// existing child of the operator for deletion, adds one OperatorPrivilegePair, sets
        /// ActiveTemplateID to the template's ObjectID and persists.
        /// </summary>
        public class AssociateWithActiveTemplateExecutor : BaseOperatorExecutor
        {
            /// <summary>
            /// Only operators flagged as active templates can be picked.
            /// </summary>
            private readonly string _whereClause = "ActiveTemplate = 1";

            #region Properties & Constructors

            /// <summary>
            /// Initializes a new instance of the AssociateWithActiveTemplateExecutor class.
            /// </summary>
            public AssociateWithActiveTemplateExecutor()
            {
            }

            /// <summary>
            /// Gets the icon that displays for this instance of the executor
            /// </summary>
            public override Icon DisplayIcon
            {
                get { return Resources.Operators; }
            }

            /// <summary>
            /// Gets the name that displays for this instance of the executor
            /// </summary>
            public override string DisplayName
            {
                get
                {
                    return Resources.AssociateWithActiveTemplateDisplayName;
                }
            }

            /// <summary>
            /// Flag value to indicate whether the executor is the last on a menu list,
            /// and to display a separator on the context menus
            /// </summary>
            public override bool Separator
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Gets a value indicating whether the executor is displayed on the context menu.
            /// </summary>
            public override bool ShowOnContextMenu
            {
                get
                {
                    // Unlike the base rule, template tags are not checked: any selection without a
                    // group is eligible, so operators already linked to a template still see the
                    // item.
                    bool returnFlag = false;

                    if (ClientComponent.DataObjectKeys != null && ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                    {
                        foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                        {
                            if (key.ClassType == typeof(Group))
                            {
                                returnFlag = false;
                                break;
                            }
                            returnFlag = true;
                        }
                    }

                    return returnFlag;
                }
            }

            #endregion
            #region Executor methods

            /// <summary>
            /// Called when an instance of the executor should be instantiated and executed
            /// </summary>
            /// <param name="args">EventArgs passed from the invoking call.</param>
            public override object Execute(System.EventArgs args)
            {
                if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                {
                    // The wait cursor is set before the picker opens, and it is reset at the end
                    // whether or not a template was chosen.
                    Cursor.Current = Cursors.WaitCursor;

                    MultipleErrorDialog errorDialog = new MultipleErrorDialog();

                    // template selection control
                    ObjectSelectionControl templateSelectionControl = new ObjectSelectionControl();

                    bool failedPersist = false;

                    Form mdiForm = null;
                    if (Application.OpenForms.Count > 0)
                        mdiForm = Application.OpenForms[0];

                    if (templateSelectionControl != null)
                    {
                        // Single selection, so newObjects holds at most one template key.
                        templateSelectionControl.AllowMultiSelect = false;
                        templateSelectionControl.GlobalOnlyOverride = false;
                        templateSelectionControl.LocalOnly = false;
                        templateSelectionControl.GroupsButtonEnabled = false;
                        templateSelectionControl.GlobalOnlyOverride = !GlobalOnly;
                        templateSelectionControl.WhereClause = _whereClause;
                        templateSelectionControl.SelectedType = typeof(Operator);
                        templateSelectionControl.SetValidTypes(new Type[] { typeof(Operator) });

                        ObjectSelectionControl.SelectionParam paramClient = new ObjectSelectionControl.SelectionParam(_whereClause, null, null);
                        templateSelectionControl.SetSelectionParam(typeof(Operator), paramClient);

                        List<ObjectKey> newObjects = templateSelectionControl.ShowObjectSelectionForm(null);
                        if (newObjects != null && newObjects.Count > 0)
                        {
                            errorDialog.EnableCancelButton = true;
                            errorDialog.CancelButtonText = Properties.Resources.Stop;
                            errorDialog.EnableOKButton = false;
                            errorDialog.OverLapCancelAndOKButtons = true;
                            errorDialog.Show(mdiForm);
                            errorDialog.ItemCount = Component.DataObjectKeys.Count;
                            errorDialog.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.AssociateActiveTemplateTitle, Component.ObjectClass.GetTranslatedNameFromType());

                            // The try wraps the template lookup and the whole loop, so one
                            // DataServiceException ends the run for the remaining operators.
                            try
                            {
                                // The template is loaded once, before the loop. If it cannot be
                                // found, no operator is changed and the dialog is left with no
                                // entries.
                                Operator templateOperator = ClientServerConnection.Instance.
                                FindObject(newObjects[0], false) as Operator;

                                if (templateOperator != null)
                                {
                                    foreach (ObjectKey objectkey in Component.DataObjectKeys)
                                    {
                                        Application.DoEvents();

                                        // Operators that cannot be found are skipped without a
                                        // report entry.
                                        Operator op = ClientServerConnection.Instance.
                                                        FindObject(objectkey, true)
                                                    as Operator;
                                        if (op != null)
                                        {
                                            foreach (DataServiceObject dso in op.Container)
                                            {
                                                // All existing container children are marked for
                                                // deletion, so the operator's own assignments are
                                                // dropped once it is linked to the template.
                                                dso.MarkForDeletion = true;
                                            }

                                            OperatorPrivilegePair privilege;

                                            privilege = ClientServerConnection.Instance.CreateObject(
                                                                                typeof(OperatorPrivilegePair))
                                                                                as OperatorPrivilegePair;
                                            // If CreateObject does not return an
                                            // OperatorPrivilegePair, the operator is still linked
                                            // and persisted without the new pair.
                                            if (privilege != null)
                                            {
                                                // The chained assignment sets PrivilegeID and
                                                // ScheduleID to the same value, 1.
                                                privilege.ScheduleID = privilege.PrivilegeID = 1;
                                                op.Container.Add(privilege);
                                            }

                                            // Only the first selected template is used; the
                                            // selection control allows a single choice.
                                            op.ActiveTemplateID = templateOperator.ObjectID;

                                            // One persist sends the deletions, the new pair and
                                            // the new ActiveTemplateID together.
                                            ServerResult sr = ClientServerConnection.Instance.PersistObject(
                                            op, ClientComponentsManager.TheCurrentOperator);
                                            if (sr != null)
                                            {
                                                if ((sr.Exception != null) || (sr.Fault != null))
                                                {
                                                    string errorLabel = string.Format(
                                                        Properties.Resources.ErrorAssociatingActiveTemplate,
                                                        templateOperator.Name, op.Name);
                                                    TreeNode errorNode = errorDialog.AddError(
                                                        errorLabel);
                                                    // The fault text is preferred; the exception text is
                                                    // used only when there is no fault.
                                                    string subString = sr.Fault != null ? sr.Fault.ToString() : sr.Exception.ToString();
                                                    errorNode.Nodes.Add(subString);
                                                    failedPersist = true;
                                                    // The continue moves on to the next operator, so no
                                                    // success entry is written for this one.
                                                    continue;
                                                }
                                            }

                                            string associatedLabel = string.Format(
                                                        Properties.Resources.AssociatingActiveTemplate,
                                                        templateOperator.Name, op.Name);
                                            // Success adds one top-level entry naming both the
                                            // template and the operator.
                                            TreeNode associatedNode = errorDialog.AddError(associatedLabel);
                                        }
                                    }
                                }
                            }
                            catch (DataServiceException dse)
                            {
                                errorDialog.AddError(dse.Message);
                                if (!failedPersist)
                                    failedPersist = true;
                            }
                        }
                    }

                    Cursor.Current = Cursors.Default;
                    errorDialog.EnableCancelButton = false;
                    errorDialog.EnableOKButton = true;
                }
                return null;
            }
            #endregion
        }
        #endregion
        #endregion

        #region OperatorCacheUpdateExecutor
        /// <summary>
        /// An executor that issues a cache remove request.
        /// </summary>
        [PrivilegeExecutor(false)]
        public class OperatorCacheUpdateExecutor : IExecutor
        {
            /// <summary>
            /// Identifier for the executor object.
            /// </summary>
            public static readonly string MenuID = typeof(CacheRemoveExecutor).FullName;

            #region IExecutor Members

            /// <summary>
            /// Gets the display name of the menu item.
            /// </summary>
            public string DisplayName
            {
                get
                {
                    return Resources.Executors_OperatorCacheUpdate;
                }
            }

            /// <summary>
            /// Gets or sets the client component.
            /// </summary>
            public IClientComponent ClientComponent { get; set; }

            /// <summary>
            /// Gets the display icon.
            /// </summary>
            public System.Drawing.Icon DisplayIcon
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Gets a value indicating whether the executor is displayed on the context menu for a component.
            /// </summary>
            public bool ShowOnContextMenu
            {
                get
                {
                    // Shown whatever keys are selected; this executor has no visibility rules of
                    // its own.
                    return true;
                }
            }

            /// <summary>
            /// Gets a value indicating whether the executor is the last on a menu list, and to display a separator on the context menus.
            /// </summary>
            public bool Separator
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Method for executing logic that returns a value.
            /// </summary>
            /// <param name="args">EventArgs passed from the invoking call.</param>
            /// <returns>An object specifying the return value of the executor.</returns>
            public object Execute(EventArgs args)
            {
                // Returns the arguments unchanged; the work is done in the sender overload below.
                return args;
            }

            #endregion

            #region IVerbExecutor Members

            /// <summary>
            /// Method for executing logic that does not return a value
            /// </summary>
            /// <param name="sender">The object raising the event.</param>
            /// <param name="args">EventArgs passed from the invoking call.</param>
            public void Execute(object sender, System.EventArgs args)
            {
                // The user must confirm with OK before any cache removal notification is sent.
                if (System.Windows.Forms.MessageBox.Show(Resources.Executors_OperatorCacheUpdateWarning,
                Resources.Executors_OperatorCacheUpdate, System.Windows.Forms.MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
                // Runs only after OK; an empty key list sends nothing.
                foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                {
                    // One exact notification per selected key, carrying the ID of the operator who
                    // asked for the removal.
                    ObjectRemoveCacheEventArgs eventArgs = new ObjectRemoveCacheEventArgs(key,
                        ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID);
                    // Each notification is sent on its own, so N selected keys lead to N Notify
                    // calls.
                    ClientServerConnection.Instance.Notify(key, eventArgs, true, NotificationType.Exact);
                }
            }

            #endregion
        }
        #endregion
    }
}
