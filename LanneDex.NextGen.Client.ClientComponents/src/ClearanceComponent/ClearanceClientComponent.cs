using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    /// <summary>
    ///     What: Clearance Client
    ///     Why : Allows the operator to define a set of Products and state
    ///           that thesae products are visible, thus showing their
    ///           corresponding badges.
    ///     Where: There is one instance ofr each clearance that need
    ///            to be taken into account.
    /// </summary>
    [ClientComponentAttribute(typeof(LanneDex.NextGen.Common.SecurityObjects.Clearance),
     DefaultVerb="LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", 
     IconResourceName="clearance", 
     ImageResourceName="Clearance256",
     CategoryLevel="PersonnelCategory|PersonnelRelated")]
    public sealed class ClearanceClientComponent : ProductClientComponent
    {
        #region Methods

            /// <summary>
            /// Registers the standard set of alert executors that a client component can perform.
            /// </summary>
            public override void RegisterExecutors()
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ClearanceClientComponent RegisterExecutors");

                base.RegisterExecutors();
                // The view and journal log executors are removed so clearances offer only edit and
                // the executors added below.
                base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
                base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
                base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
                // Removing an executor that the base did not register is expected to do nothing.
                base.Executors.Remove(FindInJournalLogExecutor.MenuID);

                // Added after base registration, so registering twice on the same instance would
                // add a key that already exists.
                base.Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
                base.Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
            }

            /// <summary>
            /// Called by the main client components framework to determine if the new verb can be displayed for the currently selected component in the explorer panel.
            /// Allows the client component to control when a new verb is executed. This is called by ClientComponentUtilities. By default, new verbs are allowed.
            /// </summary>
            /// <returns>False on the master server of a multi server environment outside a global partition, otherwise True</returns>
            public override bool CanDoNew()
            {
                //If multi server environment is enabled then on the master server new clearances may only be created in a global partition
                if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized == true && LanneDex.CrossFire.Common.Objects.RouterUtilities.ProxyApplicationServer.IsMasterApplicationServer == true &&  TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains(LanneDex.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.ActivePartition) == false)
                {
                    return false;
                }
                return true;
            }

        #endregion

        #region Properties

            /// <summary>Gets an instance of a user control to allow the viewing or editing of an instance of the TObj.</summary>
            /// <value></value>
            [ClientComponentEditUIAttribute()]
            public Control ClientComponentEditUI
            {
                // Each read returns a new editor control, so callers must not expect the same
                // instance back.
                get { return new ClearanceEditControl(); }
            }

        #endregion

        #region Private Data

            private static TraceSwitch _traceSwitch = new TraceSwitch("ClearanceComponent", "ClearanceComponent Trace Switch");

        #endregion

        #region Constructors and Destructor

            public ClearanceClientComponent()
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ClearanceClientComponent constructor");
            }

        #endregion
    }
}
