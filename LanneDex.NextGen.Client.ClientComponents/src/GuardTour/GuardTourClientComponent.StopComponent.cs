using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using static LanneDex.CrossFire.Common.Objects.RouterUtilities;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    /// <summary>
    /// Edit is the default verb, so opening a stop goes through the replacement EditExecutor even
    /// though that executor is hidden from the context menu.
    /// </summary>
    [ClientComponent(typeof(GuardTourStop), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "GuardTourStop", CategoryLevel = "GuardTour")]
    public sealed class GuardTourStopClientComponent : ProductClientComponent
    {
        private static TraceSwitch _traceSwitch = new TraceSwitch("GuardTourStopComponent", "GuardTourComponent Trace Switch"); //sets tracing level based on .config file


        /// <summary>
        /// Standard constructor
        /// </summary>
        public GuardTourStopClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTourStopClientComponent constructor");
        }

        /// <summary>
        /// Registers the Componenet executors
        /// </summary>
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTourClientComponent RegisterExecutors");
            base.RegisterExecutors();

            // The framework's New, Delete and Edit executors are removed before this namespace's
            // own executors are added under the same keys, since adding a key that is still
            // present would throw.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor");

            // These replacements report ShowOnContextMenu as false, so edit and delete stay
            // reachable through the default verb but never appear as menu items.
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", new EditExecutor());
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", new NewExecutor());
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor", new DeleteExecutor());

            // The view, property set, group, log search and export actions are dropped, so a guard
            // tour stop offers only new, edit and delete.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            Executors.Remove(FindInJournalLogExecutor.MenuID);
            Executors.Remove(FindInAuditLogExecutor.MenuID);
            Executors.Remove(ExportSelectionExecutor.MenuID);
        }

        /// <summary>
        /// Determines whether the component can do a new operation. If current operator's current partition is not global
        /// and the application server is a master appilcation server then new is disabled on Guard Tour stops
        /// </summary>
        public override bool CanDoNew()
        {
            // New is refused only when all three conditions hold: a multi-server environment is
            // authorized, this is the master server, and the operator's active partition is not a
            // global partition. Any other combination allows New.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ProxyApplicationServer.IsMasterApplicationServer && !CoreAppServerPartitions.GlobalPartitions.Contains(ClientComponentsManager.TheCurrentOperator.ActivePartition))
                return false;
            return true;
        }

        // Gets the client component UI
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // A new edit control is created on every read, so callers own the returned instance.
            get { return new GuardTourStopEditControl(); }
        }

    }

    /// <summary>
    /// Provides the ability to delete a guard tour stop
    /// </summary>
    public class DeleteExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor
    {
        /// <summary>
        /// Returns true if the menu item should show
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get { return false; }
        }
    }

    /// <summary>
    /// Provides the ability to edit a guard tour stop
    /// </summary>
    public class EditExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor
    {
        /// <summary>
        /// Returns true if the menu item should show
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get { return false; }
        }
    }
}
