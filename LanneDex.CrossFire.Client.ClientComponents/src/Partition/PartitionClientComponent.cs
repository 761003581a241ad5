/*
 * Supplies the client-side component for partition objects and the executors it works with. When
 * executors are registered, the component takes the base set, strips the view, template and
 * journal-log entries, and swaps in a new-partition executor whose context points at the active
 * server's default partition. It adds the two grace-all executors only when the area type can be
 * resolved, and adds a dynamic-view executor in every case. The dynamic-view executor reads a
 * target type and template flag from DisplayDynamicViewEventArgs, builds a where clause limited to
 * the single selected partition, and opens the result in a modeless form. Trace output from the
 * component goes through one static switch and is checked level by level.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using LanneDex.CrossFire.Common.Interfaces;
using TORLEVO.Enterprise.Common.Services;



namespace LanneDex.CrossFire.Client.ClientComponents.Partition
{
	using System.Linq;
	using System.Windows.Forms;
	using global::LanneDex.CrossFire.Client.Core;
	using global::LanneDex.CrossFire.Client.ClientComponentsFramework;
	using global::LanneDex.CrossFire.Common.Shared;

	[ClientComponent(typeof(global::LanneDex.CrossFire.Common.Objects.Partition), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "partition", CategoryLevel = "Configuration")]
	public sealed class PartitionClientComponent : PlatformClientComponent
	{

        /// <summary>
        /// Shared by all instances. Its level comes from the "PartitionComponent" entry in the
        /// application's trace switch configuration, and both trace helpers test it before writing
        /// anything.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("PartitionComponent", "PartitionComponent Trace Switch");


        public PartitionClientComponent()
            : base()
        {
            XFTrace(TraceLevel.Verbose, "In PartitionClientComponent constructor");
        }

        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In PartitionClientComponent RegisterExecutors");

            // The base call must come first, because the removals and the NewExecutor replacement
            // below act on the executor set it fills. In the reverse order, base registration
            // would put those entries back.
            base.RegisterExecutors();
            // UI does not need a "View" executor
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            // Partitions can not be created from templates
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            // Removed by its MenuID constant rather than a type-name string, because that is the
            // key it was registered under.
            this.Executors.Remove(FindInJournalLogExecutor.MenuID);
                       
            // We need a custom new executor 
            this.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"] = new NewPartitionExecutor();

            //  if the Area object is loaded, then this is an NGIO system, and register the GraceAll executor
            if (TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Area"] != null)
            {
                // Reached only when the type manager resolves the area type by name. Both grace
                // executors then build their actions from further types looked up by name in the
                // same way.
                this.Executors.Add(typeof(GraceAllExecutor).FullName, new GraceAllExecutor());
                this.Executors.Add(typeof(GraceAllPartitionsExecutor).FullName, new GraceAllPartitionsExecutor());
            }

            // Added on every system and keyed by its full type name. It stays off the context menu
            // and runs only when it is called with DisplayDynamicViewEventArgs.
            this.Executors.Add(typeof(DisplayDynamicExecutor).FullName, new DisplayDynamicExecutor());
        }

        /// <summary>
        /// Override this to present User Interface differently, e.g. embedded into existing one.
        /// </summary>
        [ClientComponentEditUI()]
        public new Control ClientComponentEditUI
        {
            // Each read builds a fresh control. Because the property is declared with new, it
            // hides the base member, so code that reads it through the base type gets the base
            // version instead.
            get
            {
                return new PartitionEditControl();
            }
        }

        public new Control ClientComponentViewUI
        {
            // Like the edit UI, this returns a new control on every read and hides, rather than
            // overrides, the base property.
            get
            {
                return new PartitionViewControl();
            }
        }


        /// <summary>
        /// Maps the level to the matching switch flag, and Off or any other value leaves receive
        /// false so nothing is written. Arguments are formatted with the invariant culture, so
        /// numbers come out the same on every machine.
        /// </summary>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool receive = false;
            switch (level)
            {
                case TraceLevel.Info:
                    receive = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    receive = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    receive = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    receive = _traceSwitch.TraceVerbose;
                    break;
                default:
                    break;
            }
            if (receive)
            {
                // Format string comes first
                string line = string.Format(CultureInfo.InvariantCulture, format, args);
                Trace.WriteLine(line);
            }
        }

        /// <summary>
        /// Unlike the formatted helper, this joins the ToString of each argument with no separator.
        /// For example, ("Count ", 3) writes "Count 3".
        /// </summary>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            bool receive = false;
            switch (level)
            {
                case TraceLevel.Info:
                    receive = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    receive = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    receive = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    receive = _traceSwitch.TraceVerbose;
                    break;
                default:
                    break;
            }
            if (receive)
            {
                StringBuilder line = new StringBuilder();
                foreach (object obj in source)
                {
                    line.Append(obj.ToString());
                }
                Trace.WriteLine(line.ToString());
            }
        }



        /// <summary>
        /// Blocks creation only when the client is authorized for a multi-server environment and
        /// the operator's active partition is one of the global partitions. In every other case new
        /// partitions may be made.
        /// </summary>
        public override bool CanDoNew()
        {
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && CoreAppServerPartitions.GlobalPartitions.Contains(ClientComponentsManager.TheCurrentOperator.ActivePartition))
            {
                return false;
            }
            return true;
        }

    }

	/// <summary>
	/// Stands in for the stock new executor so that a new partition starts from a preset selection
	/// context.
	/// </summary>
	public class NewPartitionExecutor : NewExecutor, IContextExecutor
	{
        [CLSCompliant(false)]
		public ISelectedObjectContext CustomContext
		{
			get
			{
				ISelectedObjectContext context = null;

				// The server is looked up again on each read. With no active default application
				// server the property yields null; otherwise it returns a new-operation context
				// keyed to that server's default partition.
				IDefaultApplicationServer server = ContextManager.GetActiveContext<IDefaultApplicationServer>();
				if (server != null)
				{
					context = new SelectedObjectContext(server.DefaultPartitionID, ObjectSelectionOperation.NewOperation);
				}

				return context;
			}
		}
	}

    /// <summary>
    /// The constructor creates the action by reflection on a type found by name, allowing
    /// non-public constructors. If the created object is not an ICauseListAction, the as-cast
    /// passes null to the base constructor.
    /// </summary>
    public class GraceAllExecutor : ManualActionExecutor
    {
        public GraceAllExecutor() : base(
            LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.GraceAll,
            TypeManager.Instance["LanneDex.NextGen.Common.Actions.GraceAll"].
                InvokeMember(null, BindingFlags.CreateInstance |
                                    BindingFlags.Instance |
                                    BindingFlags.Public |
                                    BindingFlags.NonPublic,
                                    null, null, null) as LanneDex.CrossFire.Common.Interfaces.ICauseListAction, DateTime.Now, DateTime.Now, true)
        {
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // Always hidden on the master application server.
                if (RouterUtilities.ProxyApplicationServer.IsMasterApplicationServer)
                {
                    return false;
                }

                // Shown only when the key list exists and no key is a Group or a subclass of
                // Group. An empty list skips the loop and shows the item, while a null list hides
                // it.
                if (base.ClientComponent.DataObjectKeys != null)
                {
                    foreach (ObjectKey key in this.ClientComponent.DataObjectKeys)
                    {
                        if (typeof(LanneDex.CrossFire.Common.Objects.Group).IsAssignableFrom(key.ClassType))
                        {
                            return false;
                        }
                    }

                    return true;
                }

                return false;
            }
        }
    }

    public class GraceAllPartitionsExecutor : ManualActionExecutor
    {

        /// <summary>
        /// Compared with the first value of the first selected key.
        /// </summary>
        private const int PARTITION_ALL_GROUP_ID = 1800;

        public GraceAllPartitionsExecutor() : base(
            LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.GraceAllPartitions,
            TypeManager.Instance["LanneDex.NextGen.Common.Actions.GraceAllPartitions"].
                InvokeMember(null, BindingFlags.CreateInstance |
                                    BindingFlags.Instance |
                                    BindingFlags.Public |
                                    BindingFlags.NonPublic,
                                    null, null, null) as LanneDex.CrossFire.Common.Interfaces.ICauseListAction, DateTime.Now, DateTime.Now, false)
        {
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // Only the first selected key is checked. It must carry at least one value, and
                // that value is unboxed as an int before the comparison.
                if (base.ClientComponent.DataObjectKeys != null && base.ClientComponent.DataObjectKeys.Count > 0)
                {
                    ObjectKey objKey = (ObjectKey)base.ClientComponent.DataObjectKeys[0];
                    //According to the GraceAllPartition rule - its is applicable only for partiton 'All'
                    if (objKey != null && objKey.Values.Count() > 0 && ((int)objKey.Values[0]) == PARTITION_ALL_GROUP_ID)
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
                    return false;
                }
            }
        }
    }

    /// <summary>
    /// Carries the type whose objects the view lists, whether to list templates, and whether that
    /// type has a Template column the filter can use.
    /// </summary>
    public class DisplayDynamicViewEventArgs : EventArgs
    {
        private Type _typeToDisplay;
        private bool _template;
        private bool _typeHasTemplateField;

        public DisplayDynamicViewEventArgs(Type typeToDisplay, bool template, bool typeHasTemplateField)
            : base()
        {
            this._typeToDisplay = typeToDisplay;
            this._template = template;
            this._typeHasTemplateField = typeHasTemplateField;
        }

        public Type TypeToDisplay
        {
            get { return _typeToDisplay; }
            set { _typeToDisplay = value; }
        }

        public bool Template
        {
            get { return _template; }
            set { _template = value; }
        }

        public bool TypeHasTemplateField
        {
            get { return _typeHasTemplateField; }
            set { _typeHasTemplateField = value; }
        }
    }

    /// <summary>
    /// Opens a filtered dynamic view for the one partition held by its client component. Because
    /// ShowOnContextMenu is false, it runs only when callers invoke it with explicit arguments.
    /// </summary>
    public class DisplayDynamicExecutor : IPromptExecutor
    {
        #region IExecutor Members
        private IClientComponent _component;
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public string DisplayName
        {
            get { return "Display Dynamic View"; }
        }

        /// <summary>
        /// Any args that are not DisplayDynamicViewEventArgs, including null, return null and show
        /// nothing.
        /// </summary>
        public object Execute(EventArgs args)
        {
            if (args != null)
            {
                DisplayDynamicViewEventArgs ddVEA = args as DisplayDynamicViewEventArgs;
                if (ddVEA != null)
                {
                    return Execute(ddVEA);
                }
            }

            return null;
        }

        public object Execute(DisplayDynamicViewEventArgs args)
        {
            // Requires exactly one selected key, so zero or several keys open nothing.
            if (_component == null || _component.DataObjectKeys == null ||
                _component.DataObjectKeys.Count != 1)
            {
                return null;
            }

            Type typeToDisplay = args.TypeToDisplay;
            bool template = args.Template;
            bool typeHasTemplateField = args.TypeHasTemplateField;

            ObjectKey key = (ObjectKey)this.ClientComponent.DataObjectKeys[0];

            try
            {
                // If the first data object is not a Partition, the ID stays 0 and the name stays
                // empty. The filter then targets partition 0 and the title shows no partition
                // name.
                global::LanneDex.CrossFire.Common.Objects.Partition thePartition = _component.DataObjects[0] as global::LanneDex.CrossFire.Common.Objects.Partition;

                string partitionName = string.Empty;
                string whereClause = string.Empty;
                object[] whereArgs = null;
                int thePartitionID = 0;
                if (thePartition != null)
                {
                    thePartitionID = thePartition.ObjectID;
                    partitionName = thePartition.Name;
                }

                // The branches are tested in order. This first test matches any type whose full
                // name contains "Folder", namespace included, before any of the name checks run.
                if (typeToDisplay.FullName.Contains("Folder"))
                {
                    if (template)
                    {
                        whereClause = "PartitionID = ? and Template = ? and ClassType = ?";
                        whereArgs = new object[] { thePartitionID, template, typeToDisplay.FullName };
                    }
                    else
                    {
                        whereClause = "PartitionID = ? and ClassType = ?";
                        whereArgs = new object[] { thePartitionID, typeToDisplay.FullName };
                    }
                }
                else if (typeToDisplay.Name == "CCureSystemVariables")
                {
                    // System variables are filtered by a fixed VariableType value instead of by
                    // class type.
                    if (template)
                    {
                        whereClause = "PartitionID = ? and VariableType = ? and Template = ?";
                        whereArgs = new object[] { thePartitionID, "SystemVariable", template };
                    }
                    else
                    {
                        whereClause = "PartitionID = ? and VariableType = ?";
                        whereArgs = new object[] { thePartitionID, "SystemVariable" };
                    }
                }
                else if (typeToDisplay.Name == "Group")
                {
                    // Groups are limited to Protected = 0. For example, partition 5 with templates
                    // gives "PartitionID = ? and Template = ? and Protected = ?" with the args {5,
                    // true, 0}.
                    int protectedVar = 0;
                    if (template)
                    {
                        whereClause = "PartitionID = ? and Template = ? and Protected = ?";
                        whereArgs = new object[] { thePartitionID, template, protectedVar };
                    }
                    else
                    {
                        whereClause = "PartitionID = ? and Protected = ?";
                        whereArgs = new object[] { thePartitionID, protectedVar };
                    }
                }
                else if (typeHasTemplateField)
                {
                    // A Template term is added only for types flagged as having that field; all
                    // other types are filtered by partition alone.
                    whereClause = "PartitionID = ? and Template = ?";
                    whereArgs = new object[] { thePartitionID, template };
                }
                else
                {
                    whereClause = "PartitionID = ?";
                    whereArgs = new object[] { thePartitionID };
                }

                // The filter is applied only when a default view exists for the type. Otherwise
                // the control below receives a null data object.
                DynamicView view = DynamicView.GetDefaultDynamicView("DynamicView", typeToDisplay.FullName);
                if (view != null)
                {
                    view.ViewObjectType = typeToDisplay.FullName;
                    view.WhereClause = whereClause;
                    view.WhereArgs = whereArgs;
                }

                ClientComponents.DynamicViews.DynamicViewControl dynView = new ClientComponents.DynamicViews.DynamicViewControl();
                dynView.SubstituteDefaultView = false;
                dynView.Dock = DockStyle.Fill;
                dynView.AutoSize = true;
                dynView.EnablePrintButton = true;
                dynView.EnableRefreshButton = true;
                dynView.EnableFilterByButton = true;
                dynView.EnableViewButton = true;
                dynView.EnableGroupByButton = false;
                dynView.EnableCardViewButton = false;
                dynView.EnableRecallQueryButton = false;
                dynView.DataObject = view;

                ContextForm dynViewForm = new ContextForm();
                dynViewForm.Size = new System.Drawing.Size(800, 600);
                dynViewForm.MinimumSize = new System.Drawing.Size(50, 50);

                // The title combines the translated type name with the partition name, and uses a
                // separate resource string when listing templates.
                String formType = CoreUtilities.GetTranslatedNameFromType(typeToDisplay);
                if (!template)
                {
                    dynViewForm.Text = string.Format(CultureInfo.CurrentCulture, ClientComponents.Properties.Resources.DisplayDynamicViewTitle, formType, partitionName);
                }
                else
                {
                    dynViewForm.Text = string.Format(CultureInfo.CurrentCulture, ClientComponents.Properties.Resources.DisplayDynamicViewTitleTemplates, formType, partitionName);
                }
                dynViewForm.Controls.Add(dynView);
                // The component is fetched only for its icon and is disposed right after.
                IClientComponent component = ClientComponentsManager.GetComponent(typeToDisplay, false);
                if (component != null)
                {
                    Icon icon = component.DisplayIcon;
                    if (icon != null)
                    {
                        dynViewForm.Icon = icon;
                    }
                    component.Dispose();
                }

                Form dialogOwner = null;
                // The first open form, if there is one, becomes the owner. Show is modeless, so
                // the method returns as soon as the window appears.
                if (Application.OpenForms.Count > 0)
                {
                    dialogOwner = Application.OpenForms[0];
                }

                dynViewForm.Show(dialogOwner);
            }
            catch (DataServiceException)
            {
            }

            // A DataServiceException raised while building the view is caught and dropped, so that
            // path also returns null without showing a form.
            return null;
        }

        /// <summary>
        /// This is the event-handler form. It opens the view, then disposes and clears the client
        /// component, so later calls return null until a new ClientComponent is assigned.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);

            if (_component != null)
            {
                _component.Dispose();
            }
            _component = null;
        }

        #endregion

        #region IExecutor Members

        /// <summary>
        /// Separator and ShowElipsis are fixed true and only shape how a menu would present this
        /// executor.
        /// </summary>
        public bool Separator
        {
            get { return true; }
        }

        public bool ShowOnContextMenu
        {
            get { return false; }
        }

        #endregion

        #region IPromptExecutor Members

        public bool ShowElipsis
        {
            get { return true; }
        }

        #endregion
    }

}
