using System;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class iStarDoorEditControl : CC8xDoorEditControl
    {
        /// <summary>
        /// Returns a fragment that the caller appends to an input query, so it is either empty or
        /// starts with " AND ". For Edge and EdgeEvolution controllers it excludes inputs on
        /// iStarGCBoard boards; every other controller, or a controller that is not an
        /// iStarController, adds no condition.
        /// </summary>
        private string AddInputWhereClauseExclusions()
        {
            iStarController ctlr = _door.Controller as iStarController;

            if(ctlr != null)
            {
                if(ctlr.ControllerType == ControllerTypes.Edge || ctlr.ControllerType == ControllerTypes.EdgeEvolution)
                {
                    return " AND (BoardClassType <> 'LanneDex.NextGen.Common.SecurityObjects.iStarGCBoard') ";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds one " AND ObjectID &lt;&gt; n" term per linked input so that inputs already in
        /// the grid are not offered again. With an empty grid, or no tagged rows, it returns an
        /// empty string.
        /// </summary>
        private string GetWhereClauseForMonitoringInputs()
        {
            string whereClause = "";
            foreach (DataGridViewRow monitorInput in dgvDoorInputLink.Rows)
            {
                // Rows whose Tag is null are skipped, so a row only counts once a link has been
                // attached to it.
                if (monitorInput.Tag == null)
                {
                    continue;
                }
                ObjectKey objKey = dgvDoorInputLink.Rows[monitorInput.Index].Cells[0].Tag as ObjectKey;
                if (objKey == null)
                {
                    continue;
                }
                // This assumes the first key value is an int; any other type throws an
                // InvalidCastException here.
                int inputInUseID = (int)objKey.Values[0];
                // For example, IDs 12 and 40 produce " AND ObjectID  <> 12 AND ObjectID  <> 40".
                whereClause += " AND ObjectID  <> " + inputInUseID.ToString(CultureInfo.CurrentCulture);
            }
            return whereClause;
        }
    }

    [ClientComponent(typeof(RandomScreening),
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        CategoryLevel = "Hardware|apCAndiStar|iStarCategory|iStarDoorCategory",
        IconResourceName = "Door",
        ImageResourceName = "doorNormal",
        OtherRelatedCategories = "LanneDex.NextGen.Common.SecurityObjects.iStarDoor")]
    public class RandomScreeningClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Register exectors with the client component factory.
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base executors are registered first so that the removals below have entries to
            // remove.
            base.RegisterExecutors();
            //Custom executors.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");

            // Dictionary-style Add throws if the key already exists, so this method expects to run
            // once per component.
            Executors.Add(typeof(iStarDoorRandomScreeningDisableExecutor).FullName, new iStarDoorRandomScreeningDisableExecutor());
            Executors.Add(typeof(iStarDoorRandomScreeningEnableExecutor).FullName, new iStarDoorRandomScreeningEnableExecutor());
        }
    }

    /// <summary>
    /// Abstract base class for CardAdmitted (Accept) and CardRejected (Reject)
    /// </summary>
    public abstract class DoorActivityExtension
    {
        /// <summary>
        /// Abstract data member to be supplied by the derived class
        /// </summary>
        public abstract string MessageName { get; }

        /// <summary>
        /// Show Door only, or show all setting for the extension.
        /// </summary>
        private bool _showAll = true;

        /// <summary>
        /// String representation of _showAll.
        /// The settings is stored as a string -
        ///     the semantics are not clear from a Show all equal true
        /// </summary>
        private string Mode
        {
            // Anything other than "DoorOnly", in any case, reads back as ShowAll, so an unknown
            // stored value falls back to showing all.
            get
            {
                return _showAll ? "ShowAll" : "DoorOnly";
            }
            set
            {
                // A null value throws a NullReferenceException here.
                _showAll = !value.ToUpper().Equals("DOORONLY");
            }
        }

        /// <inheritdoc/>
        public void Edit(object o)
        {
            Reject_Options dialog = new Reject_Options();
            Control ui = o as Control;
            // Mode is only written back when the dialog returns OK, so a cancelled dialog leaves
            // the setting unchanged.
            dialog.Mode = Mode;
            dialog.CardType = MessageName;
            if (dialog.ShowDialog(ui) == DialogResult.OK)
            {
                Mode = dialog.Mode;
            }
        }

        /// <inheritdoc/>
        public string Configuration
        {
            get
            {
                return Mode;
            }
            set
            {
                Mode = value;
            }
        }

        /// <inheritdoc/>
        public bool CheckPriv(
            CoreDSO d1, 
            CoreDSO d2, 
            IObjectFilter filter)
        {
            // if the message with a door or elevator, then 
            //       check privledge and filters and return result
            //       use Mode to work out if only the door sources are shown or all are shown
            // if the source is a door or an elevator then use that as the door, otherwise
            // else use either m1 or m2.

            // Filters apply to any object that we display in the message box (!HACK - this is a CC limitation)
            // eg card and personnel filters will be applied - but not license ids.
            CoreDSO door = null;
            // d2 is checked before d1, so when both are doors or elevators, d2 is the one used.
            if (d2 != null && IsDoorOrElevator(d2))
            {
                door = d2;
            }
            else if (d1 != null && IsDoorOrElevator(d1))
            {
                door = d1;
            }

            // In DoorOnly mode the door's visibility alone decides the result, even if the
            // operator could see the other object.
            if (door != null && !_showAll)
            {
                // if we got a door object, then only look at the privledges for that
                return ClientComponentsManager.TheCurrentOperator.CanShowObject(door, filter);
            }

            // Without a door, or in ShowAll mode, the message is shown if either object is
            // visible. If both objects are null it is hidden.
            if (d1 != null)
            {
                if (ClientComponentsManager.TheCurrentOperator.CanShowObject(d1, filter))
                {
                    return true;
                }
            }
            if (d2 != null)
            {
                if (ClientComponentsManager.TheCurrentOperator.CanShowObject(d2, filter))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsDoorOrElevator(CoreDSO dataObj)
        {
            // A type name that cannot be resolved counts as neither a door nor an elevator.
            Type t = DataUtilities.FindTypeByName(dataObj.ObjectIdentifier.TypeFullName);
            return t != null && (typeof(Door).IsAssignableFrom(t) || typeof(Elevator).IsAssignableFrom(t));
        }
    }

    /// <summary>
    /// Filtering and Configuration for the CardAdmitted (access granted) messages in the Message viewer
    /// </summary>
    public class AdmitActivityExtension : DoorActivityExtension, IActivityMessageViewerCustomization, IActivityMessageViewPrivCustomization
    {
        /// <inheritdoc/>
        public override string MessageName { get { return "CardAdmitted"; } } 
    }

    /// <summary>
    /// Filtering and Configuration for the CardRejected (access rejected) messages in the Message viewer
    /// </summary>
    public class RejectActivityExtension : DoorActivityExtension, IActivityMessageViewerCustomization, IActivityMessageViewPrivCustomization
    {
        /// <inheritdoc/>
        public override string MessageName { get { return "CardRejected"; } } 
    }
}
