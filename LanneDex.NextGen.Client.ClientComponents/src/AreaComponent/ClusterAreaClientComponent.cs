/*
 * Supplies the client-side behavior for cluster areas: it maps each area monitoring state to a
 * status image, registers the actions offered on an area, and hands out the area edit control. Two
 * StateImage overloads resolve the image, one from a state name and one from a numeric state
 * value, and they differ in how they fall back to the base component. Two static helpers build a
 * dynamic view of area-to-personnel-group links, filtered by a caller-supplied where clause, and
 * wrap it in a grid control that fills its parent. DisplayOccupancyGroupsExecutor calls them to
 * open a window listing the groups of one area or of every area in a group.
 */
namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// The cluster area client component.
    /// </summary>
    [ClientComponent(typeof(ClusterArea), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Area", CategoryLevel = "AreasAndZones", UseThisComponentImageForCategory = true)]
    public sealed class ClusterAreaClientComponent : AreaClientComponent
    {
        /// <summary>
        /// Static holders shared by every instance; each wraps a delegate returning a resource
        /// image, and both StateImage overloads return them where an Image is expected.
        /// </summary>
        private static readonly ImageHolder _imageAreasEmpty = new ImageHolder(delegate { return Properties.Resources.areasEmpty; });
        private static readonly ImageHolder _imageAreasMaxReached = new ImageHolder(delegate { return Properties.Resources.areasMaxReached; });
        private static readonly ImageHolder _imageAreasMinReached = new ImageHolder(delegate { return Properties.Resources.areasMinReached; });
        private static readonly ImageHolder _imageAreasNormal = new ImageHolder(delegate { return Properties.Resources.areasNormal; });
        private static readonly ImageHolder _imageAreasGroupMaxReached = new ImageHolder(delegate { return Properties.Resources.areasGroupMaxReached; });
        private static readonly ImageHolder _imageAreasGroupMinReached = new ImageHolder(delegate { return Properties.Resources.areasGroupMinReached; });
        private static readonly ImageHolder _imageAreasUnknown = new ImageHolder(delegate { return Properties.Resources.areasUnknown; });

        /// <summary>
        /// Initializes a new instance of the <see cref="ClusterAreaClientComponent"/> class.
        /// </summary>
        public ClusterAreaClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ClusterAreaClientComponent constructor");
        }

        /// <summary>
        /// Gets the image associated with
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns></returns>
        public override Image StateImage(string stateCode)
        {
            // A null stateCode, or one that is neither a member name nor a number, makes
            // Enum.Parse throw, and nothing here catches it; the parsed value goes through int and
            // back to the enum.
            int stateEnumValue = Convert.ToInt32(Enum.Parse(typeof(AreaMonitorState), stateCode), CultureInfo.InvariantCulture);
            AreaMonitorState state = (AreaMonitorState)stateEnumValue;
            if (state == AreaMonitorState.Empty)
            {
                return _imageAreasEmpty;
            }

            if (state == AreaMonitorState.Maximum)
            {
                return _imageAreasMaxReached;
            }

            if (state == AreaMonitorState.Minimum)
            {
                return _imageAreasMinReached;
            }

            if (state == AreaMonitorState.Normal)
            {
                return _imageAreasNormal;
            }

            if (state == AreaMonitorState.PGroupMaximum)
            {
                return _imageAreasGroupMaxReached;
            }

            if (state == AreaMonitorState.PGroupMinimum)
            {
                return _imageAreasGroupMinReached;
            }

            if (state == AreaMonitorState.Unknown)
            {
                return _imageAreasUnknown;
            }
                
            // Reached only when the parsed value is none of the seven states above, for example a
            // numeric string that names no member; the base component then decides.
            return base.StateImage(stateCode);
        }

        /// <summary>
        /// Gets the state image.
        /// </summary>
        /// <param name="stateEnumValue">The state enum value.</param>
        /// <param name="defaults">if set to <c>true</c> [defaults].</param>
        /// <returns>Image of enumerated value.</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            // With defaults false, the base lookup runs first and the local images serve only as a
            // fallback; with defaults true, the base is skipped entirely.
            Image image = null;
            if (!defaults)
            {
                // A negative value acts as a request for the live state: with exactly one data
                // object that is a ClusterArea, for example one whose MonitorState is Maximum, -1
                // becomes (int)Maximum before the base lookup.
                if ((DataObjects.Count == 1) && (stateEnumValue < 0))
                {
                    ClusterArea customArea = DataObjects[0] as ClusterArea;
                    if (customArea != null)
                    {
                        stateEnumValue = (int)customArea.MonitorState;
                    }
                }

                // The base receives the possibly replaced value, and any non-null image it returns
                // wins over the local images.
                image = base.StateImage(stateEnumValue, defaults);

                if (image != null)
                {
                    return image;
                }
            }

            // Either defaults is set or the base returned null, so this branch runs on every path
            // that gets here.
            if ((image == null) || defaults)
            {
                try
                {
                    // Casting an int to the enum does not fail for undefined values; such a value
                    // matches none of the checks below and ends at the null return.
                    AreaMonitorState state = (AreaMonitorState)stateEnumValue;
                    if (state == AreaMonitorState.Empty)
                    {
                        return _imageAreasEmpty;
                    }

                    if (state == AreaMonitorState.Maximum)
                    {
                        return _imageAreasMaxReached;
                    }

                    if (state == AreaMonitorState.Minimum)
                    {
                        return _imageAreasMinReached;
                    }

                    if (state == AreaMonitorState.Normal)
                    {
                        return _imageAreasNormal;
                    }

                    if (state == AreaMonitorState.PGroupMaximum)
                    {
                        return _imageAreasGroupMaxReached;
                    }

                    if (state == AreaMonitorState.PGroupMinimum)
                    {
                        return _imageAreasGroupMinReached;
                    }

                    if (state == AreaMonitorState.Unknown)
                    {
                        return _imageAreasUnknown;
                    }
                }
                catch
                {
                }
            }

            // Null when no state matched, e.g. stateEnumValue -1 with defaults true, or -1 when
            // there is no single ClusterArea to read the state from.
            return null;
        }

        /// <summary>
        /// Registers this instance for all relevant events
        /// </summary>
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ClusterAreaClientComponent RegisterExecutors");
            // Base executors are registered first; the keys added here are the executor type full
            // names, except the last two, which use their MenuID values.
            base.RegisterExecutors();
            this.Executors.Add(typeof(DisplayOccupancyGroupsExecutor).FullName, new DisplayOccupancyGroupsExecutor());
            this.Executors.Add(typeof(ClearAreaCount).FullName, new ClearAreaCount());
            this.Executors.Add(typeof(OccupancyModeCauseListExecutor).FullName, new OccupancyModeCauseListExecutor());
            this.Executors.Add(typeof(DeMusterAreaExecutor).FullName, new DeMusterAreaExecutor());
            this.Executors.Add(typeof(RemoveAllPersonnelFromAreaExecutor).FullName, new RemoveAllPersonnelFromAreaExecutor());
            this.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            this.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
            this.Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            this.Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
        }

        /// <summary>
        /// Gets the client component edit UI.
        /// </summary>
        /// <value>
        /// The client component edit UI.
        /// </value>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new control is built on every read, so a caller that reads the property twice
                // gets two separate controls.
                return new ClusterAreaEditControl();
            }
        }

        /// <summary>
        /// Gets the personnel groups dynamic view.
        /// </summary>
        /// <param name="whereClause">The where clause.</param>
        /// <param name="countColumnOnly">if set to <c>true</c> [count column only].</param>
        /// <returns>Dynamic view control displaying persnnel groups</returns>
        public static DynamicViewControl GetPersonnelGroupsDynamicViewControl(string whereClause, bool countColumnOnly)
        {
            // The view may be null when the server connection does not return a DynamicView; it is
            // still assigned as the control's DataObject below.
            DynamicView view = GetPersonnelGroupsDynamicViewObject(whereClause, countColumnOnly);
            DynamicViewControl dynamicViewControl = new DynamicViewControl();

            dynamicViewControl.SubstituteDefaultView = false;
            dynamicViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            dynamicViewControl.AutoSize = true;

            // These two buttons stay off in both modes; the block below repeats them while also
            // hiding the rest of the toolbar.
            dynamicViewControl.EnableCardViewButton = false;
            dynamicViewControl.EnableRecallQueryButton = false;

            // Count-only mode strips the header, group-by box, export and every toolbar button,
            // leaving a bare grid meant for embedding.
            if (countColumnOnly)
            {
                dynamicViewControl.EnableCardViewButton = false;
                dynamicViewControl.EnableFilterByButton = false;
                dynamicViewControl.EnableGroupByButton = false;
                dynamicViewControl.EnablePrintButton = false;
                dynamicViewControl.EnableRecallQueryButton = false;
                dynamicViewControl.EnableRefreshButton = false;
                dynamicViewControl.EnableViewButton = false;
                dynamicViewControl.DisplayGroupByBox = false;
                dynamicViewControl.DisplayHeader = false;
                dynamicViewControl.EnableExportToExcel = false;
            }

            dynamicViewControl.DataObject = view;
            return dynamicViewControl;
        }

        /// <summary>
        /// Shows the group dynamic view.
        /// </summary>
        /// <param name="whereClause">The where clause.</param>
        /// <returns>Returns object</returns>
        private static DynamicView GetPersonnelGroupsDynamicViewObject(string whereClause, bool countColumnOnly)
        {
            // The result is cast with as, so a null skips all setup and is returned unchanged.
            DynamicView newDynamicView = ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;

            if (newDynamicView != null)
            {
                newDynamicView.ViewObjectType = typeof(AreaPersonnelGroupLink).FullName;
                // The clause is used verbatim and WhereArgs is empty, so it must carry literal
                // values, such as "AreaID = 5 OR AreaID = 7" built by the occupancy groups
                // executor.
                newDynamicView.WhereClause = whereClause;
                newDynamicView.WhereArgs = new object[] { };

                List<SelectionColumn> selectionList = new List<SelectionColumn>();
                // The group key and the audited count status are selected in both modes; their
                // order here sets the column order in the grid.
                SelectionColumn columnToSelect = new SelectionColumn(typeof(AreaPersonnelGroupLink), "PersonnelGroupObjectKey");
                selectionList.Add(columnToSelect);

                columnToSelect = new SelectionColumn(typeof(AreaPersonnelGroupLink), "AudittedUserCountStatus");
                selectionList.Add(columnToSelect);

                // Full mode adds the maximum and minimum occupancy display values and the area
                // key, which tells rows apart when the clause spans several areas.
                if (!countColumnOnly)
                {
                    columnToSelect = new SelectionColumn(typeof(AreaPersonnelGroupLink), "MaximumOccupancyDisplay");
                    selectionList.Add(columnToSelect);

                    columnToSelect = new SelectionColumn(typeof(AreaPersonnelGroupLink), "MinimumOccupancyDisplay");
                    selectionList.Add(columnToSelect);

                    columnToSelect = new SelectionColumn(typeof(AreaPersonnelGroupLink), "AreaObjectKey");
                    selectionList.Add(columnToSelect);
                }

                // The columns are set only after the list is complete, as a single array.
                newDynamicView.SelectionColumns = selectionList.ToArray();
            }

            return newDynamicView;
        }
    }
}
