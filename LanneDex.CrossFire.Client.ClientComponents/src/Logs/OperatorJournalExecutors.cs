/*
 * Registers client components for the audit-log system tool, for audit logs and for journal
 * entries, and defines the context-menu executors that journal entries offer. For one selected
 * journal entry, three families of executors take one of the entry's four referenced objects by
 * role (primary, secondary, third or fourth). They then open that object in its own edit form,
 * show it alone in a popup query, or search the journal for entries about it during the previous
 * day. Each of these executors does its lookup, rights check and capture of state inside
 * ShowOnContextMenu, so that property must be read before DisplayName or Execute can reflect the
 * current selection. A separate map executor checks which selected entries have a location, pings
 * the map host, and shows those entries as pins in a modal map window.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.NetworkInformation;
using TORLEVO.Enterprise.Common.Journal;
using JournalLogBase = LanneDex.CrossFire.Common.Objects.JournalLogBase;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponents.Logs;


namespace LanneDex.CrossFire.Client.ClientComponents.Logs
{
    /// <summary>
    /// Unlike the two components below, this attribute gets two strings instead of a data type, and
    /// its default verb names the view executor rather than ReadOnly.
    /// </summary>
    [ClientComponent("SYSTEM_TOOLS_CLIENT_COMPONENT_AUDITLOG_SYSTEM_TOOL", "AuditLogSystemTool", DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor", IconResourceName = "audit", ImageResourceName = "SystemActivity256", CategoryLevel = "ToolsAndOptions")]
    public sealed class AuditLogSystemToolClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Registers no executors of its own.
        /// </summary>
        public override void RegisterExecutors()
        {
        }

    /// <summary>
    /// This component is bound to the AuditLog type and uses ReadOnly as its default verb.
    /// </summary>
    [ClientComponent(typeof(AuditLog), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly", IconResourceName = "audit", ImageResourceName = "SystemActivity256", CategoryLevel = "ToolsAndOptions")]
    public sealed class AuditLogClientComponent : PlatformClientComponent
    {
        public override void RegisterExecutors()
        {
            // Audit logs offer only export of the selection.
            Executors.Add(ExportSelectionExecutor.MenuID, new ExportSelectionExecutor());
        }
    }

    #region journal message related executors
    
    /// <summary>
    /// The using alias at the top fixes JournalLogBase to the type in the Objects namespace,
    /// whatever the other imported namespaces contain, so this component and every executor below
    /// work with that type.
    /// </summary>
    [ClientComponent(typeof(JournalLogBase), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly", IconResourceName = "journal", ImageResourceName = "SystemActivity256", CategoryLevel = "ToolsAndOptions")]
    public sealed class JournalLogClientComponent : PlatformClientComponent
	{
        /// <summary>
        /// Each key is an executor's MenuID, which is the full name of its own type, so every key
        /// added here is distinct. Export comes first, then one edit, find and find-in-journal
        /// group per role, then the map item.
        /// </summary>
        public override void RegisterExecutors()
        {
            // The export item takes no separator argument.
            Executors.Add(ExportSelectionExecutor.MenuID, new ExportSelectionExecutor());
            // Edit items are created with a separator, so each role's group of three menu items
            // starts a new section.
            Executors.Add(JournalLogEditPrimaryObjectExecutor.MenuID, new JournalLogEditPrimaryObjectExecutor(true));
            // Find and find-in-journal pass false, so they follow the edit item in the same
            // section.
            Executors.Add(JournalLogFindPrimaryObjectExecutor.MenuID, new JournalLogFindPrimaryObjectExecutor(false));
            Executors.Add(JournalLogFindInJournalPrimaryObjectExecutor.MenuID, new JournalLogFindInJournalPrimaryObjectExecutor(false));

            // This is the secondary role's group. The third and fourth groups below repeat the
            // pattern, each reading a different key and name pair from the entry.
            Executors.Add(JournalLogEditSecondaryObjectExecutor.MenuID, new JournalLogEditSecondaryObjectExecutor(true));
            Executors.Add(JournalLogFindSecondaryObjectExecutor.MenuID, new JournalLogFindSecondaryObjectExecutor(false));
            Executors.Add(JournalLogFindInJournalSecondaryObjectExecutor.MenuID, new JournalLogFindInJournalSecondaryObjectExecutor(false));

            Executors.Add(JournalLogEditThirdObjectExecutor.MenuID, new JournalLogEditThirdObjectExecutor(true));
            Executors.Add(JournalLogFindThirdObjectExecutor.MenuID, new JournalLogFindThirdObjectExecutor(false));
            Executors.Add(JournalLogFindInJournalThirdObjectExecutor.MenuID, new JournalLogFindInJournalThirdObjectExecutor(false));

            Executors.Add(JournalLogEditFourthObjectExecutor.MenuID, new JournalLogEditFourthObjectExecutor(true));
            Executors.Add(JournalLogFindFourthObjectExecutor.MenuID, new JournalLogFindFourthObjectExecutor(false));
            Executors.Add(JournalLogFindInJournalFourthObjectExecutor.MenuID, new JournalLogFindInJournalFourthObjectExecutor(false));

            // The map executor is keyed by its full type name and also starts its own section.
            Executors.Add(typeof(ShowLocationOnMapExecutor).FullName, new ShowLocationOnMapExecutor(true));
        }

        #region edit object executors
        /// <summary>
        /// This is the base for the per-role "edit referenced object" menu items. The role picks
        /// which of the entry's four object references is opened.
        /// </summary>
        public abstract class JournalLogEditObjectExecutor : IPromptExecutor
        {
            /// <summary>
            /// This is the journal component whose selection drives this item. ShowOnContextMenu
            /// reads its DataObjectKeys, and Execute(object, EventArgs) disposes it and clears this
            /// field.
            /// </summary>
            IClientComponent _component = null;
            /// <summary>
            /// This is the component for the referenced object's class type, resolved during the
            /// menu check. Execute runs the EditExecutor verb on it.
            /// </summary>
            IClientComponent _objectComponent = null;
            /// <summary>
            /// This is the reference copied from the entry for this executor's role. It is null
            /// when the entry has no object in that role, and then Execute does nothing.
            /// </summary>
            ObjectKey _objectKey;
            /// <summary>
            /// This is the short class name taken from the key's ClassType. It is null when the key
            /// or its class type is null.
            /// </summary>
            string _objectTypeName;
            /// <summary>
            /// DisplayName uses this name and the type name only when both are non-null. An empty
            /// name still produces the specific caption with a blank object name.
            /// </summary>
            string _objectName;
            bool _separator = false;
            /// <summary>
            /// This holds one of the four role strings. Every branch that reads it treats any value
            /// other than secondary, third or fourth as primary.
            /// </summary>
            string _journalRole = "primary";

            /// <summary>
            /// The role comparison is ordinal and case-sensitive. For example, passing "Secondary"
            /// with a capital S matches none of the branches, so the executor acts as primary.
            /// </summary>
            protected JournalLogEditObjectExecutor(string journalRole, bool separator)
            {
                this._separator = separator;

                // Any role other than secondary, third or fourth falls back to primary.
                if (journalRole == "secondary")
                    this._journalRole = "secondary";
                else if (journalRole == "third")
                    this._journalRole = "third";
                else if (journalRole == "fourth")
                    this._journalRole = "fourth";
                else
                    this._journalRole = "primary";
            }

            /// <summary>
            /// This always returns true. None of the derived classes shown override it, and this
            /// class's Execute does not consult it.
            /// </summary>
            protected virtual bool CanExecute()
            {
                return true;
            }

            #region IExecutor Members

            /// <summary>
            /// ShowOnContextMenu dereferences this property without a null check, so a component
            /// must be set before the menu asks whether to show the item.
            /// </summary>
            public IClientComponent ClientComponent
            {
                get { return this._component; }
                set
                {
                    this._component = value;
                    if (this._component == null)
                    {
                        // A null component is stored first and then rejected, so the field is
                        // already null when the exception is thrown.
                        throw new ArgumentException("ClientComponent");
                    }
                }
            }

            /// <summary>
            /// No icon is supplied, in this class or in the other executors here.
            /// </summary>
            public Icon DisplayIcon
            {
                get { return null; }
            }

            /// <summary>
            /// Suppose the menu check captured the type name Camera and the name Gate 1. The
            /// caption is then EditObjectInJournal formatted with Camera and Gate 1. If either
            /// value is null, the caption falls back to the role's generic text.
            /// </summary>
            public String DisplayName
            {
                get
                {
                    // String.Format with no arguments returns the resource text with doubled
                    // braces collapsed. This primary caption is also the result for the primary
                    // role once the specific caption is ruled out.
                    string dn = String.Format(Properties.Resources.JournalEditPrimaryObject);
                    // The object's type and name replace the generic role caption once the menu
                    // check has filled them in.
                    if (this._objectTypeName != null && this._objectName != null)
                    {
                        dn = string.Format(Properties.Resources.EditObjectInJournal, this._objectTypeName, this._objectName);
                    }
                    else if (this._journalRole == "secondary")
                    {
                        dn = string.Format(Properties.Resources.JournalEditSecondaryObject);
                    }
                    else if (this._journalRole == "third")
                    {
                        dn = string.Format(Properties.Resources.JournalEditThirdObject);
                    }
                    else if (this._journalRole == "fourth")
                    {
                        dn = string.Format(Properties.Resources.JournalEditFourthObject);
                    }

                    return dn;
                }
            }

            public bool Separator
            {
                get { return this._separator; }
            }

            /// <summary>
            /// The check fails at the first step that does not hold and returns false. Any fields
            /// assigned before that step keep the values from this check rather than from an
            /// earlier one.
            /// </summary>
            public bool ShowOnContextMenu
            {
                get
                {
                    bool enabled = false;
                    // The item is offered only when exactly one journal entry is selected. This
                    // check also stores the object key, type name, name and target component that
                    // DisplayName and Execute later read, so it must run before them.
                    if (this.ClientComponent.DataObjectKeys != null && this.ClientComponent.DataObjectKeys.Count == 1)
                    {
                        // The cast to ObjectKey sits outside the try block, so a selected key of
                        // another type throws here. An object that is not a journal entry yields
                        // null and hides the item.
                        JournalLogBase message = ClientServerConnection.Instance.FindObject((ObjectKey)this.ClientComponent.DataObjectKeys[0], false) as JournalLogBase;
                        if (message != null)
                        {
                            // The role picks which of the four key and name pairs is copied. The
                            // type name comes from the key's ClassType through null-conditional
                            // access, so a missing key gives a null type name instead of an
                            // exception.
                            if (this._journalRole == "secondary")
                            {
                                this._objectKey = message.SecondaryObjectKey;
                                this._objectTypeName = message.SecondaryObjectKey?.ClassType?.Name;
                                this._objectName = message.SecondaryObjectName;
                            }
                            else if (this._journalRole == "third")
                            {
                                this._objectKey = message.ThirdObjectKey;
                                this._objectTypeName = message.ThirdObjectKey?.ClassType?.Name;
                                this._objectName = message.ThirdObjectName;
                            }
                            else if (this._journalRole == "fourth")
                            {
                                this._objectKey = message.FourthObjectKey;
                                this._objectTypeName = message.FourthObjectKey?.ClassType?.Name;
                                this._objectName = message.FourthObjectName;
                            }
                            else
                            {
                                this._objectKey = message.PrimaryObjectKey;
                                this._objectTypeName = message.PrimaryObjectKey?.ClassType?.Name;
                                this._objectName = message.PrimaryObjectName;
                            }

                            // A key without a class type cannot be mapped to a component, so the
                            // item stays hidden and _objectComponent keeps its previous value.
                            if (this._objectKey != null && this._objectKey.ClassType != null)
                            {
                                // The component is looked up by the referenced object's class
                                // type, not by the journal entry's type. A null result hides the
                                // item.
                                this._objectComponent = ClientComponentsManager.GetComponent(this._objectKey.ClassType);
                                // Edit is offered only when the referenced object's component
                                // registers an EditExecutor.
                                bool executorExists = this._objectComponent != null && this._objectComponent.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"] is IExecutor;
                                if (this._objectComponent != null && executorExists)
                                {
                                    try
                                    {
                                        // Either read-only or edit rights on the object are
                                        // enough. An exception from the rights check or the lookup
                                        // is traced, and the item stays hidden.
                                        if (ClientComponentsManager.TheCurrentOperator.CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly", this._objectKey) ||
                                            ClientComponentsManager.TheCurrentOperator.CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", this._objectKey))
                                        {
                                            // The object is fetched from the server before it is
                                            // offered, so a key that no longer resolves to a
                                            // DataServiceObject leaves the item hidden even when
                                            // the rights check passed.
                                            DataServiceObject pmObject = ClientServerConnection.Instance.FindObject(this._objectKey, false) as DataServiceObject;
                                            if (pmObject != null)
                                            {
                                                // The key comes from the fetched object rather than
                                                // the stored reference, and it is appended to the
                                                // target component's own selection list.
                                                this._objectComponent.DataObjectKeys.Add(pmObject.ObjectKey);
                                                // The target component's own EditExecutor has the
                                                // final say on whether the item shows, now that it
                                                // holds the object key.
                                                executorExists=(this._objectComponent.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"] as IExecutor).ShowOnContextMenu;
                                                // The cast is safe here because executorExists was
                                                // already found true through the is-test on the same
                                                // Executors entry.
                                                if (executorExists)
                                                {
                                                    // These arguments describe a modal edit that saves
                                                    // on close. Execute builds its own arguments with
                                                    // ModelessForm set to true.
                                                    ExecutorEventArgs args = new ExecutorEventArgs();
                                                    args.ModelessForm = false;
                                                    args.SaveObjectOnClose = true;
                                                    enabled = true;      
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // Only the exception message is traced, not its stack, and
                                        // enabled stays false, so a failed rights check or lookup
                                        // only hides the item.
                                        Trace.WriteLine(string.Format("Error retriving privileges or object instance for journal message Edit executor.\n\nObjectKey: {0}\nObjectTypeName: {1}\nObjectName: {2}\n\nDetails: {3}", this._objectKey, this._objectTypeName, this._objectName, e.Message));
                                    }
                                }
                            }
                        }
                    }

                    // True only when every step passed: one selected journal entry, a reference
                    // with a class type, a component with an EditExecutor, read-only or edit
                    // rights, a resolvable object, and the target EditExecutor's approval.
                    return enabled;
                }
            }

            /// <summary>
            /// This is the menu entry point. After it runs, ClientComponent returns null, so the
            /// next menu check needs a component to be set again first.
            /// </summary>
            public void Execute(object sender, EventArgs args)
            {
                // After an edit is launched, the journal component is disposed and released. The
                // field is cleared directly because the property setter throws on null.
                this.Execute(args);
                if (this._component != null)
                {
                    // Disposing happens after the edit verb returns, so it runs once the modeless
                    // edit form has been launched.
                    this._component.Dispose();
                }
                this._component = null;
            }

            /// <summary>
            /// Always true for the edit, find and find-in-journal items in this file.
            /// </summary>
            public bool ShowElipsis
            {
                get { return true; }
            }

            /// <summary>
            /// Returns whatever the target component's EditExecutor verb returns, or null when no
            /// menu check has captured both a component and a key.
            /// </summary>
            public object Execute(EventArgs args)
            {
                object rValue = null;

                if (this._objectComponent != null && this._objectKey != null)
                {

                    ExecutorEventArgs display = new ExecutorEventArgs();
                    display.ModelessForm = true;
                    display.SaveObjectOnClose = true;
                    // The edit form opens modeless and saves the object when it is closed.
                    rValue = this._objectComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", display);
                }

                // This is null whenever the guard above was false.
                return rValue;
            }

            #endregion
        }

        /// <summary>
        /// Binds the edit base to the primary role. MenuID is this type's full name and serves as
        /// its Executors key in RegisterExecutors.
        /// </summary>
        public class JournalLogEditPrimaryObjectExecutor : JournalLogClientComponent.JournalLogEditObjectExecutor
	    {
            /// <summary>
            /// Because it is static and readonly, the key is computed once per type and cannot be
            /// reassigned.
            /// </summary>
            public static readonly string MenuID = typeof(JournalLogEditPrimaryObjectExecutor).FullName;

		    public JournalLogEditPrimaryObjectExecutor(bool separator) : base("primary", separator)
		    {}
	    }

        /// <summary>
        /// This is the secondary-role edit item. It differs from the primary one only in the role
        /// string passed to the base.
        /// </summary>
        public class JournalLogEditSecondaryObjectExecutor : JournalLogClientComponent.JournalLogEditObjectExecutor
        {
            public static readonly string MenuID = typeof(JournalLogEditSecondaryObjectExecutor).FullName;

            public JournalLogEditSecondaryObjectExecutor(bool separator)
                : base("secondary", separator)
            { }
        }

        /// <summary>
        /// This is the third-role edit item. It reads ThirdObjectKey and ThirdObjectName during the
        /// menu check.
        /// </summary>
        public class JournalLogEditThirdObjectExecutor : JournalLogClientComponent.JournalLogEditObjectExecutor
        {
            public static readonly string MenuID = typeof(JournalLogEditThirdObjectExecutor).FullName;

            public JournalLogEditThirdObjectExecutor(bool separator)
                : base("third", separator)
            { }
        }

        /// <summary>
        /// This is the fourth-role edit item. It reads FourthObjectKey and FourthObjectName during
        /// the menu check.
        /// </summary>
        public class JournalLogEditFourthObjectExecutor : JournalLogClientComponent.JournalLogEditObjectExecutor
        {
            public static readonly string MenuID = typeof(JournalLogEditFourthObjectExecutor).FullName;

            public JournalLogEditFourthObjectExecutor(bool separator)
                : base("fourth", separator)
            { }
        }
        #endregion

        #region find object executors
        /// <summary>
        /// This is the base for the per-role "find referenced object" menu items. It opens a popup
        /// query for that one object.
        /// </summary>
        public abstract class JournalLogFindObjectExecutor : IPromptExecutor
        {
            /// <summary>
            /// Unlike the edit executor, this field accepts null through its setter and is never
            /// disposed or cleared by Execute.
            /// </summary>
            IClientComponent _component = null;
            bool _separator = false;
            /// <summary>
            /// This is the component for the referenced object's class type. Execute requires it to
            /// be non-null but then shows the query through the query's own component.
            /// </summary>
            IClientComponent _objectComponent = null;
            ObjectKey _objectKey;
            string _objectTypeName;
            string _objectName;
            /// <summary>
            /// The constructor always overwrites this initial value, applying the same fallback to
            /// primary as the edit executor.
            /// </summary>
            string _journalRole = "primary";

            protected JournalLogFindObjectExecutor(string journalRole, bool separator)
            {
                this._separator = separator;

                // Any role other than secondary, third or fourth falls back to primary.
                if (journalRole == "secondary")
                    this._journalRole = "secondary";
                else if (journalRole == "third")
                    this._journalRole = "third";
                else if (journalRole == "fourth")
                    this._journalRole = "fourth";
                else
                    this._journalRole = "primary";
            }

            /// <summary>
            /// Execute consults this before doing anything. It returns true here and in every
            /// derived class shown.
            /// </summary>
            protected virtual bool CanExecute()
            {
                return true;
            }

            #region IExecutor Members

            /// <summary>
            /// If the type name is set but the object name is empty and the type is not
            /// ManualAction, no branch changes dn. The caption then stays the primary text even for
            /// the secondary, third or fourth role.
            /// </summary>
            public String DisplayName
            {
                get
                {
                    string dn = String.Format(Properties.Resources.JournalFindPrimaryObject);
                    // _objectTypeName is the short class name, so the ManualAction test below
                    // compares it with typeof(ManualAction).Name, which is also a short name.
                    if (!string.IsNullOrEmpty(this._objectTypeName))
                    {
                        // For ManualAction objects, the caption shows the translated resource text
                        // for the type instead of the stored object name. If that type cannot be
                        // resolved, the generic caption stays.
                        if (this._objectTypeName == typeof(LanneDex.CrossFire.Common.Objects.ManualAction).Name.ToString())
                        {
                            Type actionType;
                            // The type is looked up again by full name through TypeManager. A null
                            // result skips the translation and keeps the primary caption.
                            actionType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.ManualAction"];
                            if (actionType != null)
                            {
                                // The short type name itself serves as the resource id, and the
                                // translated text replaces the stored object name in the second
                                // format slot.
                                string displayName = CoreUtilities.GetTranslatedStringFromResourceId(actionType, this._objectTypeName);
                                dn = string.Format(Properties.Resources.FindObjectInJournal, this._objectTypeName, displayName);
                            }
                        }
                        else if (!string.IsNullOrEmpty(this._objectName))
                            dn = string.Format(Properties.Resources.FindObjectInJournal, this._objectTypeName, this._objectName);
                    }
                    else if (this._journalRole == "secondary")
                    {
                        dn = string.Format(Properties.Resources.JournalFindSecondaryObject);
                    }
                    else if (this._journalRole == "third")
                    {
                        dn = string.Format(Properties.Resources.JournalFindThirdObject);
                    }
                    else if (this._journalRole == "fourth")
                    {
                        dn = string.Format(Properties.Resources.JournalFindFourthObject);
                    }

                    return dn;
                }
            }

            /// <summary>
            /// Null is accepted here, but the next ShowOnContextMenu read would then throw a
            /// NullReferenceException, since it reads DataObjectKeys without a check.
            /// </summary>
            public IClientComponent ClientComponent
            {
                get { return this._component; }
                set
                {
                    this._component = value;
                }
            }

            public Icon DisplayIcon
            {
                get { return null; }
            }

            /// <summary>
            /// This only forwards to Execute(EventArgs). Unlike the edit executor, it leaves the
            /// journal component alive.
            /// </summary>
            public void Execute(object sender, EventArgs args)
            {
                this.Execute(args);
            }

            /// <summary>
            /// The return value is always null. The method shows a popup for the object captured by
            /// the last menu check, or does nothing if none was captured.
            /// </summary>
            public virtual object Execute(EventArgs args)
            {
                object rValue = null;

                if (this.CanExecute() && this._objectComponent != null && this._objectKey != null)
                {
                    Guid guid = this._objectKey.Guid;
                    try
                    {
                        // The wait cursor is reset in finally, even if building or showing the
                        // query throws.
                        Cursor.Current = Cursors.WaitCursor;
                        
                        // Both criteria use the referenced object's class type as their criteria
                        // type, so the query searches that class rather than journal entries.
                        List<CriteriaExpression> criteriaExpressions = new List<CriteriaExpression>();
                        // The class type full name and GUID together limit the result to the one
                        // referenced object.
                        CriteriaExpression coonectionCriteria = new CriteriaExpression(CriteriaOperator.UnaryCriteria, this._objectKey.ClassType, "ClassType", QueryOperator.Equals, (this._objectKey.ClassType.FullName.ToString()));
                        criteriaExpressions.Add(coonectionCriteria);
                        // The GUID criterion joins the class criterion with And. For a key of
                        // class type T and GUID g, the filter reads ClassType = T's full name and
                        // GUID = g.
                        coonectionCriteria = new CriteriaExpression(CriteriaOperator.And, this._objectKey.ClassType, "GUID", QueryOperator.Equals, (this._objectKey.Guid));
                        criteriaExpressions.Add(coonectionCriteria);
                        // The resulting QueryExpression is rooted at the referenced class, so the
                        // popup lists instances of that class.
                        QueryExpression queryFilter = new QueryExpression(this._objectKey.ClassType, criteriaExpressions.ToArray());

                        // The first format argument is left empty, so the prompt names only the
                        // object or its role.
                        string prompt = String.Format(Properties.Resources.FindObjectInJournal, "", Properties.Resources.PrimaryObjectString);
                        // Unlike DisplayName, the prompt gives ManualAction no special text, and
                        // it uses the stored name whenever both names are non-empty.
                        if (!string.IsNullOrEmpty(this._objectTypeName) && !string.IsNullOrEmpty(this._objectName))
                        {
                            prompt = string.Format(Properties.Resources.FindObjectInJournal, "", this._objectName);
                        }
                        else if (this._journalRole == "secondary")
                        {
                            prompt = string.Format(Properties.Resources.FindObjectInJournal, "", Properties.Resources.SecondaryObjectString);
                        }
                        else if (this._journalRole == "third")
                        {
                            prompt = string.Format(Properties.Resources.FindObjectInJournal, "", Properties.Resources.ThirdObjectString);
                        }
                        else if (this._journalRole == "fourth")
                        {
                            prompt = string.Format(Properties.Resources.FindObjectInJournal, "", Properties.Resources.FourthObjectString);
                        }

                        // The prompt text becomes the query's caption, paired with the class and
                        // GUID filter built above.
                        IQuery query = LanneDex.CrossFire.Common.Objects.Query.CreateQuery(prompt, queryFilter);
                        // The object query runs at once with no prompt, because class and GUID
                        // already identify a single object.
                        query.PromptForQuery = false;

                        // The query is shown through whatever component handles its runtime type.
                        // If there is none, nothing is shown.
                        IClientComponent component = ClientComponentsManager.GetComponent(query.GetType());
                        // If no component handles the query's runtime type, nothing is shown and
                        // no message is given. The cursor is still reset.
                        if (component != null)
                        {
                            component.DataObjects.Add(query);
                            // The query is added to the component's DataObjects just before the
                            // verb runs, so the popup works on that query. No event arguments are
                            // passed.
                            component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", null);
                        }
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                return rValue;
            }

            /// <summary>
            /// This is virtual, so a derived executor could replace the visibility rules. The four
            /// role classes shown keep this version.
            /// </summary>
            public virtual bool ShowOnContextMenu
            {
                get
                {
                    bool enabled = false;
                    // The item is offered only when exactly one journal entry is selected. This
                    // check also stores the key, names and target component that DisplayName and
                    // Execute depend on; until it runs, Execute does nothing.
                    if (this.ClientComponent.DataObjectKeys != null && this.ClientComponent.DataObjectKeys.Count == 1)
                    {
                        // As in the edit executor, a selected key that is not an ObjectKey throws
                        // here, outside the try block.
                        JournalLogBase message = ClientServerConnection.Instance.FindObject((ObjectKey)this.ClientComponent.DataObjectKeys[0], false) as JournalLogBase;
                        if (message != null)
                        {
                            // The role picks which key and name pair is copied. Each value
                            // overwrites whatever the previous menu check stored.
                            if (this._journalRole == "secondary")
                            {
                                this._objectKey = message.SecondaryObjectKey;
                                this._objectTypeName = message.SecondaryObjectKey?.ClassType?.Name;
                                this._objectName = message.SecondaryObjectName;
                            }
                            else if (this._journalRole == "third")
                            {
                                this._objectKey = message.ThirdObjectKey;
                                this._objectTypeName = message.ThirdObjectKey?.ClassType?.Name;
                                this._objectName = message.ThirdObjectName;
                            }
                            else if (this._journalRole == "fourth")
                            {
                                this._objectKey = message.FourthObjectKey;
                                this._objectTypeName = message.FourthObjectKey?.ClassType?.Name;
                                this._objectName = message.FourthObjectName;
                            }
                            else
                            {
                                this._objectKey = message.PrimaryObjectKey;
                                this._objectTypeName = message.PrimaryObjectKey?.ClassType?.Name;
                                this._objectName = message.PrimaryObjectName;
                            }

                            if (this._objectKey != null && this._objectKey.ClassType != null)
                            {
                                // The component is looked up by the referenced object's class
                                // type. Find then needs only this component and the
                                // user-selectable test, not an EditExecutor.
                                this._objectComponent = ClientComponentsManager.GetComponent(this._objectKey.ClassType);
                                // Find is offered only for types the user can select. Read-only or
                                // edit rights are also required, and the object must still resolve
                                // on the server.
                                bool showOnContextMenu = DataUtilities.IsUserSelectable(this._objectKey.ClassType);
                                // A type that is not user-selectable hides the item before any
                                // server call for rights or the object.
                                if (this._objectComponent != null && showOnContextMenu)
                                {
                                    try
                                    {
                                        if (ClientComponentsManager.TheCurrentOperator.CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly", this._objectKey) ||
                                            ClientComponentsManager.TheCurrentOperator.CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", this._objectKey))
                                        {
                                            DataServiceObject pmObject = ClientServerConnection.Instance.FindObject(this._objectKey, false) as DataServiceObject;
                                            if (pmObject != null)
                                            {
                                                // The key of the fetched object is appended to the
                                                // target component's selection, as the edit executor
                                                // does.
                                                this._objectComponent.DataObjectKeys.Add(pmObject.ObjectKey);
                                                enabled = true;
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // The message is traced, the exception is not rethrown,
                                        // and enabled stays false, so the item is hidden.
                                        Trace.WriteLine(string.Format("Error retriving privileges or object instance for journal message Find executor.\n\nObjectKey: {0}\nObjectTypeName: {1}\nObjectName: {2}\n\nDetails: {3}", this._objectKey, this._objectTypeName, this._objectName, e.Message));
                                    }
                                }
                            }
                        }
                    }

                    // True only when one journal entry is selected, its reference has a
                    // user-selectable class with a component, the operator has rights, and the
                    // object resolves.
                    return enabled;
                }
            }

            public bool Separator
            {
                get { return this._separator; }
            }

            public bool ShowElipsis
            {
                get { return true; }
            }

            #endregion
        }

        /// <summary>
        /// Binds the find base to the primary role, keyed in RegisterExecutors by this type's full
        /// name.
        /// </summary>
        public class JournalLogFindPrimaryObjectExecutor : JournalLogClientComponent.JournalLogFindObjectExecutor
        {
            public static readonly string MenuID = typeof(JournalLogFindPrimaryObjectExecutor).FullName;

            public JournalLogFindPrimaryObjectExecutor(bool separator)
                : base("primary", separator)
            { }
        }

        /// <summary>
        /// This is the secondary-role find item. It uses the secondary caption until a menu check
        /// captures names.
        /// </summary>
        public class JournalLogFindSecondaryObjectExecutor : JournalLogClientComponent.JournalLogFindObjectExecutor
        {
            public static readonly string MenuID = typeof(JournalLogFindSecondaryObjectExecutor).FullName;

            public JournalLogFindSecondaryObjectExecutor(bool separator)
                : base("secondary", separator)
            { }
        }

        /// <summary>
        /// This is the third-role find item, with the third caption as its fallback.
        /// </summary>
        public class JournalLogFindThirdObjectExecutor : JournalLogClientComponent.JournalLogFindObjectExecutor
        {
            public static readonly string MenuID = typeof(JournalLogFindThirdObjectExecutor).FullName;

            public JournalLogFindThirdObjectExecutor(bool separator)
                : base("third", separator)
            { }
        }

        /// <summary>
        /// This is the fourth-role find item, with the fourth caption as its fallback.
        /// </summary>
        public class JournalLogFindFourthObjectExecutor : JournalLogClientComponent.JournalLogFindObjectExecutor
        {
            public static readonly string MenuID = typeof(JournalLogFindFourthObjectExecutor).FullName;

            public JournalLogFindFourthObjectExecutor(bool separator)
                : base("fourth", separator)
            { }
        }
        #endregion

        #region find in journal executors
        /// <summary>
        /// This is the base for the per-role "find in journal" menu items. It searches journal
        /// entries about the referenced object near the selected entry's time.
        /// </summary>
        public abstract class JournalLogFindInJournalObjectExecutor : IPromptExecutor
        {
            IClientComponent _component = null;
            bool _separator = false;
            /// <summary>
            /// This component must be non-null for Execute to run, although the journal query is
            /// shown through the component found for the query's type.
            /// </summary>
            IClientComponent _objectComponent = null;
            ObjectKey _objectKey;
            string _objectTypeName;
            string _objectName;
            string _journalRole = "primary";
            /// <summary>
            /// This starts at the construction time in UTC and is replaced by the entry's ServerUTC
            /// on each menu check that finds a journal entry.
            /// </summary>
            DateTime _msgTime = DateTime.UtcNow;

            protected JournalLogFindInJournalObjectExecutor(string journalRole, bool separator)
            {
                this._separator = separator;

                // Any role other than secondary, third or fourth falls back to primary.
                if (journalRole == "secondary")
                    this._journalRole = "secondary";
                else if (journalRole == "third")
                    this._journalRole = "third";
                else if (journalRole == "fourth")
                    this._journalRole = "fourth";
                else
                    this._journalRole = "primary";
            }

            protected virtual bool CanExecute()
            {
                return true;
            }

            #region IExecutor Members

            /// <summary>
            /// This follows the same caption rules as the find executor, but uses the
            /// FindInJournalObjectInJournal text and the find-in-journal role captions. A type name
            /// with an empty object name also keeps the primary caption here.
            /// </summary>
            public String DisplayName
            {
                get
                {
                    string dn = String.Format(Properties.Resources.JournalFindInJournalPrimaryObject);
                    if (!string.IsNullOrEmpty(this._objectTypeName))
                    {
                        // For ManualAction objects, the caption shows translated resource text. If
                        // the type cannot be resolved, the generic caption stays.
                        if (this._objectTypeName == typeof(LanneDex.CrossFire.Common.Objects.ManualAction).Name.ToString())
                        {
                            Type actionType;
                            // The ManualAction type is resolved by full name. Null leaves dn as
                            // the primary find-in-journal caption.
                            actionType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.ManualAction"];
                            if (actionType != null)
                            {
                                string displayName = CoreUtilities.GetTranslatedStringFromResourceId(actionType, this._objectTypeName);
                                dn = string.Format(Properties.Resources.FindInJournalObjectInJournal, this._objectTypeName, displayName);
                            }
                        }
                        else if (!string.IsNullOrEmpty(this._objectName))
                            dn = string.Format(Properties.Resources.FindInJournalObjectInJournal, this._objectTypeName, this._objectName);
                    }
                    else if (this._journalRole == "secondary")
                    {
                        dn = string.Format(Properties.Resources.JournalFindInJournalSecondaryObject);
                    }
                    else if (this._journalRole == "third")
                    {
                        dn = string.Format(Properties.Resources.JournalFindInJournalThirdObject);
                    }
                    else if (this._journalRole == "fourth")
                    {
                        dn = string.Format(Properties.Resources.JournalFindInJournalFourthObject);
                    }

                    return dn;
                }
            }

            public IClientComponent ClientComponent
            {
                get { return this._component; }
                set
                {
                    this._component = value;
                }
            }

            public Icon DisplayIcon
            {
                get { return null; }
            }

            /// <summary>
            /// This only forwards. The journal component is neither disposed nor cleared.
            /// </summary>
            public void Execute(object sender, EventArgs args)
            {
                this.Execute(args);
            }

            /// <summary>
            /// The return value is always null. The method builds a query over JournalLogBase for
            /// the captured object's GUID within one day before the captured entry time.
            /// </summary>
            public virtual object Execute(EventArgs args)
            {
                object rValue = null;

                if (this.CanExecute() && this._objectComponent != null && this._objectKey != null)
                {
                    Guid guid = this._objectKey.Guid;
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // Every criterion below uses JournalLogBase as its type, so the search
                        // spans journal entries rather than the referenced object's class.
                        Type type = typeof(JournalLogBase);
                        // The journal search covers the 24 hours before the selected entry, ending
                        // at its own time. For an entry at 10:00 UTC on day 2, the range is 10:00
                        // UTC on day 1 to 10:00 UTC on day 2.
                        DateTime startTime = this._msgTime.AddDays(-1);
                        DateTime endTime = this._msgTime;
                        // The range is the operand of the Between criterion on ServerUTC below, so
                        // it filters on server time, not on client time.
                        CustomDateRange cdr = new CustomDateRange(startTime, endTime);

                        List<CriteriaExpression> criteriaExpressions = new List<CriteriaExpression>();
                        // The date criterion is first and unary. The ObjectIdentity criterion then
                        // joins it with And.
                        CriteriaExpression coonectionCriteria = new CriteriaExpression(CriteriaOperator.UnaryCriteria, type, "ServerUTC", QueryOperator.Between, (cdr));
                        criteriaExpressions.Add(coonectionCriteria);
                        // The date range is marked required so it stays part of the query when the
                        // operator is prompted to change the criteria.
                        criteriaExpressions[criteriaExpressions.Count - 1].Required = true;
                        // Journal entries are matched on ObjectIdentity against the referenced
                        // object's GUID, whichever role the object held in those entries.
                        coonectionCriteria = new CriteriaExpression(CriteriaOperator.And, type, "ObjectIdentity", QueryOperator.Equals, (this._objectKey.Guid));
                        criteriaExpressions.Add(coonectionCriteria);
                        // Only entries that fall in the time window and name the referenced
                        // object's GUID as their ObjectIdentity match the query.
                        QueryExpression queryFilter = new QueryExpression(type, criteriaExpressions.ToArray());

                        // This default uses the FindObjectInJournal text. The branches below
                        // switch to FindInJournalObjectInJournal.
                        string prompt = String.Format(Properties.Resources.FindObjectInJournal, "", Properties.Resources.PrimaryObjectString);
                        // Both names must be non-empty for the object name to appear. Otherwise
                        // the role string is used, and the primary role keeps the default
                        // FindObjectInJournal text.
                        if (!string.IsNullOrEmpty(this._objectTypeName) && !string.IsNullOrEmpty(this._objectName))
                        {
                            prompt = string.Format(Properties.Resources.FindInJournalObjectInJournal, "", this._objectName);
                        }
                        else if (this._journalRole == "secondary")
                        {
                            prompt = string.Format(Properties.Resources.FindInJournalObjectInJournal, "", Properties.Resources.SecondaryObjectString);
                        }
                        else if (this._journalRole == "third")
                        {
                            prompt = string.Format(Properties.Resources.FindInJournalObjectInJournal, "", Properties.Resources.ThirdObjectString);
                        }
                        else if (this._journalRole == "fourth")
                        {
                            prompt = string.Format(Properties.Resources.FindInJournalObjectInJournal, "", Properties.Resources.FourthObjectString);
                        }

                        // The prompt becomes the query's caption, and the filter holds the
                        // required date criterion and the identity criterion.
                        IQuery query = LanneDex.CrossFire.Common.Objects.Query.CreateQuery(prompt, queryFilter);
                        // The operator sees the query prompt first and can widen the one-day
                        // window before it runs.
                        query.PromptForQuery = true;

                        // As in Find, the popup is shown through the component for the query's
                        // runtime type. If there is none, nothing is shown.
                        IClientComponent component = ClientComponentsManager.GetComponent(query.GetType());
                        if (component != null)
                        {
                            component.DataObjects.Add(query);
                            component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", null);
                        }
                    }
                    finally
                    {
                        // This restores the default cursor whether the query was shown, no
                        // component existed, or an exception escaped.
                        Cursor.Current = Cursors.Default;
                    }
                }
                return rValue;
            }

            public virtual bool ShowOnContextMenu
            {
                get
                {
                    bool enabled = false;
                    // The item is offered only when exactly one entry is selected. This check
                    // stores the entry time, key, names and target component used by DisplayName
                    // and Execute.
                    if (this.ClientComponent.DataObjectKeys != null && this.ClientComponent.DataObjectKeys.Count == 1)
                    {
                        // A selected key that is not an ObjectKey throws here, outside the try
                        // block. A non-journal object hides the item.
                        JournalLogBase message = ClientServerConnection.Instance.FindObject((ObjectKey)this.ClientComponent.DataObjectKeys[0], false) as JournalLogBase;
                        if (message != null)
                        {
                            // The entry's server time is kept here because Execute builds its date
                            // range from it. Until a menu check has run, the value is the time
                            // this executor was constructed.
                            this._msgTime = message.ServerUTC;

                            // The role picks the key and name pair, the same way as in the other
                            // two executor families.
                            if (this._journalRole == "secondary")
                            {
                                this._objectKey = message.SecondaryObjectKey;
                                this._objectTypeName = message.SecondaryObjectKey?.ClassType?.Name;
                                this._objectName = message.SecondaryObjectName;
                            }
                            else if (this._journalRole == "third")
                            {
                                this._objectKey = message.ThirdObjectKey;
                                this._objectTypeName = message.ThirdObjectKey?.ClassType?.Name;
                                this._objectName = message.ThirdObjectName;
                            }
                            else if (this._journalRole == "fourth")
                            {
                                this._objectKey = message.FourthObjectKey;
                                this._objectTypeName = message.FourthObjectKey?.ClassType?.Name;
                                this._objectName = message.FourthObjectName;
                            }
                            else
                            {
                                this._objectKey = message.PrimaryObjectKey;
                                this._objectTypeName = message.PrimaryObjectKey?.ClassType?.Name;
                                this._objectName = message.PrimaryObjectName;
                            }

                            if (this._objectKey != null && this._objectKey.ClassType != null)
                            {
                                // A null component hides the item, even though Execute shows the
                                // journal query through a different component.
                                this._objectComponent = ClientComponentsManager.GetComponent(this._objectKey.ClassType);
                                // This uses the same visibility rules as Find: the type must be
                                // user-selectable, the operator needs read-only or edit rights,
                                // and the object must still resolve.
                                bool showOnContextMenu = DataUtilities.IsUserSelectable(this._objectKey.ClassType);
                                if (this._objectComponent != null && showOnContextMenu)
                                {
                                    try
                                    {
                                        if (ClientComponentsManager.TheCurrentOperator.CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly", this._objectKey) ||
                                            ClientComponentsManager.TheCurrentOperator.CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", this._objectKey))
                                        {
                                            DataServiceObject pmObject = ClientServerConnection.Instance.FindObject(this._objectKey, false) as DataServiceObject;
                                            if (pmObject != null)
                                            {
                                                // The fetched object's key is appended to the target
                                                // component's selection before the item is enabled.
                                                this._objectComponent.DataObjectKeys.Add(pmObject.ObjectKey);
                                                enabled = true;
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // The message is traced with the key and names, and the
                                        // item stays hidden.
                                        Trace.WriteLine(string.Format("Error retriving privileges or object instance for journal message Find in journal executor.\n\nObjectKey: {0}\nObjectTypeName: {1}\nObjectName: {2}\n\nDetails: {3}", this._objectKey, this._objectTypeName, this._objectName, e.Message));
                                    }
                                }
                            }
                        }
                    }

                    // True under the same conditions as Find. The entry time was already captured
                    // whenever the selected object was a journal entry.
                    return enabled;
                }
            }

            public bool Separator
            {
                get { return this._separator; }
            }

            public bool ShowElipsis
            {
                get { return true; }
            }

            #endregion
        }

        /// <summary>
        /// Binds the find-in-journal base to the primary role. This executor is the third item in
        /// the primary group.
        /// </summary>
        public class JournalLogFindInJournalPrimaryObjectExecutor : JournalLogClientComponent.JournalLogFindInJournalObjectExecutor
        {
            public static readonly string MenuID = typeof(JournalLogFindInJournalPrimaryObjectExecutor).FullName;

            public JournalLogFindInJournalPrimaryObjectExecutor(bool separator)
                : base("primary", separator)
            { }
        }

        /// <summary>
        /// This is the secondary-role find-in-journal item, matching journal entries on the
        /// secondary object's GUID.
        /// </summary>
        public class JournalLogFindInJournalSecondaryObjectExecutor : JournalLogClientComponent.JournalLogFindInJournalObjectExecutor
        {
            public static readonly string MenuID = typeof(JournalLogFindInJournalSecondaryObjectExecutor).FullName;

            public JournalLogFindInJournalSecondaryObjectExecutor(bool separator)
                : base("secondary", separator)
            { }
        }

        /// <summary>
        /// This is the third-role find-in-journal item, matching on the third object's GUID.
        /// </summary>
        public class JournalLogFindInJournalThirdObjectExecutor : JournalLogClientComponent.JournalLogFindInJournalObjectExecutor
        {
            public static readonly string MenuID = typeof(JournalLogFindInJournalThirdObjectExecutor).FullName;

            public JournalLogFindInJournalThirdObjectExecutor(bool separator)
                : base("third", separator)
            { }
        }

        /// <summary>
        /// This is the fourth-role find-in-journal item, matching on the fourth object's GUID.
        /// </summary>
        public class JournalLogFindInJournalFourthObjectExecutor : JournalLogClientComponent.JournalLogFindInJournalObjectExecutor
        {
            public static readonly string MenuID = typeof(JournalLogFindInJournalFourthObjectExecutor).FullName;

            public JournalLogFindInJournalFourthObjectExecutor(bool separator)
                : base("fourth", separator)
            { }
        }
        #endregion

        /// <summary>
        /// This shows the selected journal entries that have a location on a map.
        /// </summary>
        public class ShowLocationOnMapExecutor : IExecutor
        {
           /// <summary>
           /// The separator flag is fixed at construction. RegisterExecutors passes true, so the
           /// map item starts its own section.
           /// </summary>
           public ShowLocationOnMapExecutor(bool separator)
           {
               Separator = separator;
           }

            public string DisplayName
            {
                // Unlike the other executors, the caption is a fixed resource string and does not
                // depend on the selection.
                get { return Properties.Resources.ShowLocationOnMap; }
            }

            public Icon DisplayIcon
            {
                get { return null; }
            }

            public bool ShowOnContextMenu
            {
                get
                {
                    // The null-conditional access makes a missing ClientComponent hide the item
                    // instead of throwing.
                    if (ClientComponent?.DataObjectKeys != null)
                    {
                        // More than 50 selected entries hide the map item. This also bounds the
                        // GUID list sent in the IN query that checks for locations.
                        if (ClientComponent.DataObjectKeys.Count > 50)
                            return false;

                        // Showing the menu costs one server query, and it asks for the first
                        // matching entry only.
                        return AtLeastOneLocation();
                    }
                    // This is reached only when there is no component or no selection list.
                    return false;
                }
            }

            /// <summary>
            /// This is get-only and set only by the constructor.
            /// </summary>
            public bool Separator { get; }

            /// <summary>
            /// The map's queries read DataObjectKeys from this component, so it must be set before
            /// the menu check or Execute.
            /// </summary>
            public IClientComponent ClientComponent { get; set; }

            public void Execute(object sender, EventArgs args)
            {
                // This forwards to Execute(EventArgs) and discards its result, which is always
                // null.
                Execute(args);
            }

            /// <summary>
            /// The ping runs on every call, before the database query. If the operator declines the
            /// warning, no query runs and nothing is shown.
            /// </summary>
            public object Execute(EventArgs args)
            {
                // Without a reply from the map host, the operator is warned and can still choose
                // Yes to open the map anyway.
                if(!ConnectedToInternet())
                {
                    var res = MessageBox.Show(Properties.Resources.NoInternetWarning, Properties.Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    // Answering Yes, or closing the box in any way that does not return No,
                    // continues to the query.
                    if (res == DialogResult.No)
                        return null;
                }

                // This queries the server again rather than reusing the menu check's result, so
                // the pin list matches the database at click time.
                var journalLogObjects = GetJournalLogObjectsWithLocations();

                // The result is null only without a selection, or when FindCollection returns
                // something other than an IDataServiceCollection. The as-casts give null text and
                // location for items that are not JournalLogBase.
                if(journalLogObjects != null)
                {
                    // Each pin pairs an entry's message text with its location.
                    var mapForm = new JournalMap(from IDataServiceObject jobj in journalLogObjects
                                                 select new System.Tuple<string, Location>((jobj as JournalLogBase)?.MessageText, (jobj as JournalLogBase)?.Location));

                    // The map is modal. It is disposed right after it closes because the form is
                    // not reused.
                    mapForm.ShowDialog();
                    // Dispose runs after ShowDialog returns, releasing the form's resources once
                    // the operator closes the map.
                    mapForm.Dispose();
                }

                return null;
            }

            /// <summary>
            /// This returns the selected entries that have a location, or null when no selection is
            /// set.
            /// </summary>
            IDataServiceCollection GetJournalLogObjectsWithLocations()
            {
                // The guard matches ShowOnContextMenu, so a selection that passed the menu check
                // reaches the query.
                if (ClientComponent?.DataObjectKeys != null)
                {
                    // The GUIDs are collected as objects, because the IN statement takes an object
                    // array built from this list.
                    List<object> journalLogGuids = new List<object>();
                    // Every selected key is assumed to be an ObjectKey. Only its GUID is sent in
                    // the IN list.
                    foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                        journalLogGuids.Add(key.Guid);

                    System.Type type = typeof(JournalLogBase);
                    string typeName = type.FullName;
                    // For three selected entries with GUIDs a, b and c, this describes
                    // JournalLogBase GUID in (a, b, c), addressed by the type's full name.
                    InStatementInfo InInfo = new InStatementInfo(typeName, "GUID", journalLogGuids.ToArray(), InStatementInfo.InStatmentOperator.In);

                    // Only entries that have a location are fetched, so every pin handed to the
                    // map has coordinates.
                    CollectionCriteria cc = new CollectionCriteria(typeof(JournalLogBase), "Location is not null");
                    // The IN list is attached after construction, so the fetch combines the
                    // location filter with the selected GUIDs.
                    cc.InStatementInfo = InInfo;

                    // Returns null if FindCollection's result is not an IDataServiceCollection.
                    // The caller then skips the map.
                    return (ClientServerConnection.Instance.FindCollection(cc)) as IDataServiceCollection;
                }
                return null;
            }

            /// <summary>
            /// This reports true when at least one selected entry has a location.
            /// </summary>
            bool AtLeastOneLocation()
            {
                // This mirrors GetJournalLogObjectsWithLocations, but fetches at most one entry.
                if (ClientComponent?.DataObjectKeys != null)
                {
                    List<object> journalLogGuids = new List<object>();
                    // Every selected key must be an ObjectKey, or the foreach cast throws during
                    // the menu check.
                    foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                        journalLogGuids.Add(key.Guid);

                    System.Type type = typeof(JournalLogBase);
                    string typeName = type.FullName;
                    // This builds the same GUID IN list as the fetch used for the map.
                    InStatementInfo InInfo = new InStatementInfo(typeName, "GUID", journalLogGuids.ToArray(), InStatementInfo.InStatmentOperator.In);

                    // ReturnFirstObjectOnly stops the query at the first entry that has a
                    // location, because only the presence of one matters here.
                    CollectionCriteria cc = new CollectionCriteria(typeof(JournalLogBase), "Location is not null", null, null, CollectionOptions.ReturnFirstObjectOnly);
                    // This combines the IN list with the location filter and the first-object
                    // option from the line above.
                    cc.InStatementInfo = InInfo;

                    var items = (ClientServerConnection.Instance.FindCollection(cc)) as IDataServiceCollection;
                    // When items is null, the lifted comparison null > 0 is false, so a failed or
                    // mistyped result hides the item.
                    return items?.Count > 0;
                }
                return false;
            }

            /// <summary>
            /// The ping is synchronous and blocks the calling thread for up to 4000 ms while it
            /// waits for a reply.
            /// </summary>
            bool ConnectedToInternet()
            {
                try
                {
                    // The wait cursor is reset in finally, so it is restored even if the ping
                    // throws.
                    Cursor.Current = Cursors.WaitCursor;
                    // The ping waits up to 4000 ms with a 32-byte buffer. Any exception, such as a
                    // failed name lookup, counts as offline.
                    var reply = new Ping().Send("openstreetmap.org", 4000, new byte[32], new PingOptions());
                    // Any reply status other than Success, such as TimedOut, counts as offline. A
                    // null reply does too.
                    return reply?.Status == IPStatus.Success;
                }
                catch (Exception)
                {
                    // Every exception from creating or sending the ping is treated as no
                    // connection. Nothing is traced.
                    return false;
                }
                finally
                {
                    // This restores the default cursor on each of the three exits: success, a
                    // non-success reply, or an exception.
                    Cursor.Current = Cursors.Default;
                }
            }
        }

	    #endregion
	}
    }
}
