/*
 * Supplies the desktop client's presentation and actions for guard tour objects: status icons,
 * menu executors, an edit control and a runtime details executor. A state name passed to
 * StateImage(string) is parsed to a GuardTourMonitorState and handed to StateImage(int, bool).
 * That method first asks the base component for an image and otherwise falls back to a static
 * state-to-image table. The table is shared by all instances and filled once, under a lock, on
 * first use. RegisterExecutors asks the server whether the guard tour option is licensed and
 * registers no executors at all when it is not.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using Properties = LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    /// <summary>
    /// Class for attaching image to ClientComponent for UI purposes.
    /// </summary>
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.GuardTour),
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "GuardTourIcon",
        CategoryLevel = "GuardTour",
        OtherRelatedCategories =
            "LanneDex.CrossFire.Common.Objects.TimeZone,LanneDex.CrossFire.Common.Objects.Documents,LanneDex.CrossFire.Common.Objects.XFEvent,LanneDex.CrossFire.Common.Objects.PredefinedMessage," +
            "LanneDex.CrossFire.Common.Objects.TimeSpec,LanneDex.CrossFire.Common.Objects.Group,LanneDex.CrossFire.Common.Objects.RecurringSchedule,LanneDex.NextGen.Common.SecurityObjects.Personnel," +
            "LanneDex.NextGen.Common.SecurityObjects.ApcDoor,LanneDex.NextGen.Common.SecurityObjects.iStarDoor,LanneDex.NextGen.Common.SecurityObjects.ApcInput,LanneDex.NextGen.Common.SecurityObjects.iStarInput,LanneDex.NextGen.Common.SecurityObjects.Elevator",
        UseThisComponentImageForCategory = true)]
    public sealed class GuardTourClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Static holders, one per monitor state, shared by every instance; each is built from a
        /// delegate that reads a project resource, not from an already loaded image.
        /// </summary>
        private static readonly ImageHolder
            _imageGuardTourUnknown = new ImageHolder(() => Properties.Resources.GuardTour_Unknown),
            _imageGuardTourDisabled = new ImageHolder(() => Properties.Resources.GuardTour_Disabled),
            _imageGuardTourInactive = new ImageHolder(() => Properties.Resources.GuardTour_Inactive),
            _imageGuardTourActive = new ImageHolder(() => Properties.Resources.GuardTour_Active),
            _imageGuardTourActive_Error = new ImageHolder(() => Properties.Resources.GuardTour_Active_Error),
            _imageGuardTourSuspended = new ImageHolder(() => Properties.Resources.GuardTour_Suspended),
            _imageGuardTourSuspendedTooLong = new ImageHolder(() => Properties.Resources.GuardTour_SuspendedTooLong),
            _imageGuardTourResumed = new ImageHolder(() => Properties.Resources.GuardTour_Resumed),
            _imageGuardTourCanceled = new ImageHolder(() => Properties.Resources.GuardTour_Cancelled),
            _imageGuardTourCompleted = new ImageHolder(() => Properties.Resources.GuardTour_Completed),
            _imageGuardTourCompleted_Error = new ImageHolder(() => Properties.Resources.GuardTour_Completed_WithError),
            _imageGuardTourCompletedEarly = new ImageHolder(() => Properties.Resources.GuardTour_Completed_Early),
            _imageGuardTourCompletedLate = new ImageHolder(() => Properties.Resources.GuardTour_CompletedLate),
            _imageGuardTourStartedOnTime = new ImageHolder(() => Properties.Resources.GuardTour_Started_OnTime),
            _imageGuardTourStartedOnTime_Error = new ImageHolder(() => Properties.Resources.GuardTour_Started_OnTime_Error),
            _imageGuardTourStartedEarly = new ImageHolder(() => Properties.Resources.GuardTour_Started_Early),
            _imageGuardTourStartedLate = new ImageHolder(() => Properties.Resources.GuardTour_Started_Late),
            _imageGuardTourFailedToStart = new ImageHolder(() => Properties.Resources.GuardTour_FailedToStart),
            _imageGuardTourNotCompletedOnTime = new ImageHolder(() => Properties.Resources.GuardTour_NotCompletedOnTime),
            _imageGuardTourDuress = new ImageHolder(() => Properties.Resources.GuardTour_Duress),
            _imageGuardTourCanceledDueToError = new ImageHolder(() => Properties.Resources.GuardTour_CanceledDueToError);

        /// <summary>
        /// Maps each monitor state to its holder. It stays empty until StateImage first needs the
        /// fallback path, and is then filled exactly once by InitStateImages.
        /// </summary>
        private static readonly Dictionary<GuardTourMonitorState, ImageHolder> _stateImages =
            new Dictionary<GuardTourMonitorState, ImageHolder>();

        /// <summary>
        /// Controls whether the XFTrace calls in the constructor and RegisterExecutors are written;
        /// both log at Verbose level.
        /// </summary>
        static private TraceSwitch _traceSwitch = new TraceSwitch("GuardTourComponent", "GuardTourComponent Trace Switch");


        /// <summary>
        /// Default GuardTourClientComponent class constructor.
        /// </summary>
        public GuardTourClientComponent()
        {
            // Only traces; no image or executor state is set up here, since images are loaded
            // lazily in StateImage and executors in RegisterExecutors.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTourClientComponent constructor");
        }


        /// <summary>
        /// Adds 21 entries, one per listed state. Dictionary.Add throws on a duplicate key, so this
        /// must run only once, which the double-checked lock in StateImage ensures. Any state value
        /// not listed here makes the later dictionary lookup throw KeyNotFoundException.
        /// </summary>
        private static void InitStateImages()
        {
            _stateImages.Add(GuardTourMonitorState.Unknown, _imageGuardTourUnknown);
            _stateImages.Add(GuardTourMonitorState.Disabled, _imageGuardTourDisabled);
            _stateImages.Add(GuardTourMonitorState.Inactive, _imageGuardTourInactive);
            _stateImages.Add(GuardTourMonitorState.Active, _imageGuardTourActive);
            _stateImages.Add(GuardTourMonitorState.Active_Error, _imageGuardTourActive_Error);
            _stateImages.Add(GuardTourMonitorState.Suspended, _imageGuardTourSuspended);
            _stateImages.Add(GuardTourMonitorState.SuspendedTooLong, _imageGuardTourSuspendedTooLong);
            _stateImages.Add(GuardTourMonitorState.Resumed, _imageGuardTourResumed);
            _stateImages.Add(GuardTourMonitorState.Canceled, _imageGuardTourCanceled);
            _stateImages.Add(GuardTourMonitorState.Completed, _imageGuardTourCompleted);
            _stateImages.Add(GuardTourMonitorState.Completed_Error, _imageGuardTourCompleted_Error);
            _stateImages.Add(GuardTourMonitorState.CompletedEarly, _imageGuardTourCompletedEarly);
            _stateImages.Add(GuardTourMonitorState.CompletedLate, _imageGuardTourCompletedLate);
            _stateImages.Add(GuardTourMonitorState.StartedOnTime, _imageGuardTourStartedOnTime);
            _stateImages.Add(GuardTourMonitorState.StartedOnTime_Error, _imageGuardTourStartedOnTime_Error);
            _stateImages.Add(GuardTourMonitorState.StartedEarly, _imageGuardTourStartedEarly);
            _stateImages.Add(GuardTourMonitorState.StartedLate, _imageGuardTourStartedLate);
            _stateImages.Add(GuardTourMonitorState.FailedToStart, _imageGuardTourFailedToStart);
            _stateImages.Add(GuardTourMonitorState.NotCompletedOnTime, _imageGuardTourNotCompletedOnTime);
            _stateImages.Add(GuardTourMonitorState.Duress, _imageGuardTourDuress);
            _stateImages.Add(GuardTourMonitorState.CanceledDueToError, _imageGuardTourCanceledDueToError);
        }

        /// <summary>
        /// Returns the image to be displayed for GuardTour ClientComponent.
        /// </summary>
        /// <param name="stateCode">GuardTour status state.</param>
        /// <returns></returns>
        public override Image StateImage(string stateCode)
        {
            GuardTourMonitorState stateEnum;
            // Parsing ignores case, so "duress" and "Duress" give the same value. The return value
            // is ignored: an unparsable code leaves stateEnum at default(GuardTourMonitorState),
            // numeric 0, so it never reaches the negative "not set" path below.
            Enum.TryParse(stateCode, true,out stateEnum);
            // The parsed value is always 0 or more here, so the single-selection lookup in the
            // overload is skipped and the given state is used.
            return StateImage((int)stateEnum, false);
        }

        /// <summary>
        /// Returns the image to be displayed for GuardTour ClientComponent.
        /// </summary>
        /// <returns></returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            // Stays null when defaults is true, which sends control straight to the local table
            // below.
            Image img = null;

            //indicate that we are not searching for default image
            if (!defaults)
            {
                //One GuardTour object is selected and parameter "stateEnumValue" hasn't been initialized. If it was the case we would create a second overloaded initialization method.
                if (DataObjects.Count == 1 && stateEnumValue < 0)
                {
                    Common.SecurityObjects.GuardTour guardTour = DataObjects[0] as Common.SecurityObjects.GuardTour;
                    if (guardTour != null)
                    {
                        stateEnumValue = (int)guardTour.MonitorState;
                    }
                }

                // The base component's image takes priority; the local table is only consulted
                // when it yields null.
                img = base.StateImage(stateEnumValue, defaults);

                if (img != null)
                {
                    return img;
                }
            }

            // Reached either when the base returned null or when defaults is true.
            if (img == null || defaults)
            {
                //if the state images aren't already there, load them
                if (_stateImages.Count == 0)
                {
                    // The outer Count check avoids locking once the table is filled. The inner
                    // check stops a second waiting thread from calling InitStateImages again,
                    // which would throw on the duplicate keys.
                    lock (_stateImages)
                    {
                        if (_stateImages.Count == 0)
                        {
                            InitStateImages();
                        }
                    }
                }

                //if we've been given a datastate index for the state image, return that one straight away.
                if (stateEnumValue >= 0)
                {
                    // The int is cast back to the enum for the lookup. For example, the code
                    // "SuspendedTooLong" parses to that member and returns its image. A
                    // non-negative value with no table entry throws KeyNotFoundException.
                    return _stateImages[(GuardTourMonitorState)stateEnumValue];
                }
                
                //otherwise return the default disabled image
                return _stateImages[GuardTourMonitorState.Disabled];
            }

            //if we've not got a state image, return the default one.
            return (_stateImages[GuardTourMonitorState.Disabled]);
        }

        /// <summary>
        /// Default method to register all executors with ClientComponent for GuardTour module.
        /// </summary>
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTourClientComponent RegisterExecutors");

            // Asks the server's IConsentAuthority service whether the guard tour licence option is
            // enabled. Every executor below depends on the answer.
            CrossFire.Common.Core.ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsOptionLicensed", new object[] { Common.SecurityObjects.GuardTour.GuardTourLicense });

            // The bool cast is evaluated only after both the Exception and Fault checks pass,
            // because && short-circuits. Any failure or a false answer leaves the component with
            // no executors, not even the base ones.
            if (result.Exception == null && result.Fault == null && (bool)result.OperationResult)
            {
                // The base executors must be registered first so that the Remove calls below have
                // entries to take out. Reversing the order would leave the base view and group
                // executors in place.
                base.RegisterExecutors();

                // Drops the generic view, popup view, current-tab view and add-to-group actions
                // inherited from the base registration.
                Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
                Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
                Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
                Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");

                // Guard tour actions are keyed by their full type name, like the base executors.
                // The two after these are keyed by localized resource strings, and the last two by
                // their own MenuID.
                Executors.Add("LanneDex.NextGen.Client.ClientComponents.GuardTour.StartGuardTourExecutor", new StartGuardTourExecutor());
                Executors.Add("LanneDex.NextGen.Client.ClientComponents.GuardTour.SuspendGuardTourExecutor", new SuspendGuardTourExecutor());
                Executors.Add("LanneDex.NextGen.Client.ClientComponents.GuardTour.ResumeGuardTourExecutor", new ResumeGuardTourExecutor());
                Executors.Add("LanneDex.NextGen.Client.ClientComponents.GuardTour.CancelGuardTourExecutor", new CancelGuardTourExecutor());
                Executors.Add("LanneDex.NextGen.Client.ClientComponents.GuardTour.GuardTourDetailExecutor", new GuardTourDetailExecutor());
                Executors.Add(Properties.Resources.LogMessageToGuardTour, new GuardTourLogMessage());
                Executors.Add(Properties.Resources.ViewGuardTourDocuments, new GuardTourViewDocuments());
                // The partition change executor is added explicitly under its full type name
                // alongside the guard tour actions.
                Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor());

                Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
                Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
            }
        }

        /// <summary>
        /// Returns false only when all three hold: multi-server operation is authorized, this
        /// application server is the master, and the operator's active partition is not one of the
        /// global partitions. For example, on a master server with the operator in a non-global
        /// partition, creating a new guard tour is refused; outside a multi-server setup it is
        /// always allowed.
        /// </summary>
        public override bool CanDoNew()
        {
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
                CrossFire.Common.Objects.RouterUtilities.ProxyApplicationServer.IsMasterApplicationServer &&
                !CoreAppServerPartitions.GlobalPartitions.Contains(ClientComponentsManager.TheCurrentOperator.ActivePartition))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the name of the custom edit control used for editing and creating new instances
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new control is created on every get, so each caller receives its own instance
                // and owns it.
                return new GuardTourEditControl();
            }
        }

        public override IExecutor GetRunTimeDetailsExecutor()
        {
            // Returns a fresh instance of the same executor type that RegisterExecutors adds,
            // separate from the registered one.
            return new GuardTourDetailExecutor();
        }
    }
}
