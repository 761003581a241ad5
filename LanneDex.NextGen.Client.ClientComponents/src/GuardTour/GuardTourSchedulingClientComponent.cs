/*
 * Acts as the client component registered, through its attribute, for GuardTourScheduling objects,
 * with EditExecutor as the default verb plus an icon and a category. It keeps the executors that
 * the base class registers, except the view, popup view, current-tab view, property set,
 * add-to-group and journal search commands. CanDoNew blocks creating new schedules on the master
 * application server of an authorised multi-server setup unless the operator's active partition is
 * one of the global partitions. The edit UI property hands out a newly built
 * GuardTourSchedulingEditControl.
 */
namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    #region Using Directives

    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    using TORLEVO.Enterprise.Common.Services;

    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjects;
    #endregion

    /// <summary>
    /// Summary description for GuardTourSchedulingClientComponent .
    /// </summary>
    [ClientComponent(typeof(GuardTourScheduling), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "GuardTourScheduling", CategoryLevel = "GuardTour")]
    public sealed class GuardTourSchedulingClientComponent : ProductClientComponent
    {
        #region Trace Switches

        /// <summary>
        /// Named "GuardTourSchedulingComponent", so its verbose constructor and registration traces
        /// can be turned on from configuration.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("GuardTourSchedulingComponent", "GuardTourSchedulingComponent Trace Switch");

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="GuardTourSchedulingClientComponent"/> class.
        /// </summary>
        public GuardTourSchedulingClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTourSchedulingClientComponent constructor");
        }

        /// <summary>
        /// Called to register custom executors.  The base component has registered
        /// the default executors; the ones that do not apply are removed here.
        /// </summary>
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTourSchedulingClientComponent RegisterExecutors");

            // The base call must come first, because the removals below only work on executors
            // that it has already added.
            base.RegisterExecutors();
            //
            // We need to remove Executors (which were added in RegisterExecutors())
            //
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            // The journal search executor is removed by its MenuID rather than by a type-name
            // string.
            this.Executors.Remove(FindInJournalLogExecutor.MenuID);
        }

        public override bool CanDoNew()
        {
            // All three conditions must hold to refuse. In an authorised multi-server environment,
            // on the master server, an operator whose active partition is not in GlobalPartitions
            // gets false. In every other case the method returns true.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
                RouterUtilities.ProxyApplicationServer.IsMasterApplicationServer &&
                !Array.Exists<int>(TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions, partition => partition == ClientComponentsManager.TheCurrentOperator.ActivePartition))
            {
                return false;
            }
            return true;
        }

        #region Properties

        /// <summary>
        /// Each read builds a new GuardTourSchedulingEditControl instance. Nothing is cached, so
        /// the caller receives a separate control each time.
        /// </summary>
        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            get
            {
                GuardTourSchedulingEditControl editControl = new GuardTourSchedulingEditControl();

                return editControl;
            }
        }
        #endregion
    }
}
