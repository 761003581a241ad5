/*
 * Fills a dropdown with application server objects, limiting and filtering them by partition and
 * version compatibility. RefreshObjectList clears the items, pulls servers from SelectedObjects,
 * drops incompatible ones, widens the control to fit the longest label and restores the earlier
 * selection if it is still listed. SelectedObjects narrows the base query through the WhereClause,
 * WhereArgs and sort state it sets before calling the base query.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public class ServerDropdownList : ObjectDropdownList
    {
        public ServerDropdownList()
        {
            // Sets which object type the base list queries.
            ObjectListType =  typeof(ApplicationServer).FullName;
        }
        #region Overrides

        protected override IEnumerable<LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject> SelectedObjects()
        {
            try
            {
                // The query runs inside a router switch context built with redirection off, which
                // is disposed when the block ends.
                using (new ContextActivator<IRouterSwitchContext>(new UnconditionalRouterSwitchContext(doRedirection: false)))
                {
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                    {
                        int currentPartitionId = Operator.GetCurrentOperator().PartitionID;
                        // The filter applies only when the operator's partition is outside the
                        // global partitions; the filter state set here is not cleared in this
                        // method.
                        if (!CoreAppServerPartitions.GlobalPartitions.Contains(currentPartitionId))
                        {
                            //If current active partition does not belong to the first application server then show only the available ones
                            WhereArgs = new object[] {ApplicationServerClient.Instance.FindResponsibleApplicationServer(currentPartitionId).GUID};
                            WhereClause = "GUID = ?";
                            // Sorting this by name
                            SetSortProperty("Name ASC");
                        }
                    }
                    var serverList = base.SelectedObjects().ToArray();

                    foreach (ApplicationServer server in serverList)
                    {
                        int temp = server.DefaultPartitionId;
                    }

                    return serverList;
                }
            }
            catch (Exception)
            {
                // Any exception yields an empty list rather than propagating to the caller.
                return new LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject[0];
            }
        }

        public override void RefreshObjectList(bool resetDefaultSelection)
        {
            // When resetDefaultSelection is true, nothing is restored after the refresh.
            object previousSelectedItem = resetDefaultSelection ? null : SelectedItem;
            Items.Clear();
            // Text measurement needs a control; if neither ComboBox nor Parent exists, the list
            // stays empty.
            Control control = (Control)ComboBox ?? Parent;
            if (control != null)
            {
                using (Graphics graphics = control.CreateGraphics())
                {
                    float width = Size.Width;
                    foreach (var item in SelectedObjects())
                    {
                        //Check if server can be used
                        if (MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
                        {
                            var applicationServer = item as ApplicationServer;
                            // Only ApplicationServer items are checked; any other item passes
                            // through.
                            if (applicationServer != null && !MultiVersionEnvironmentHelper.IsServerCompatible(applicationServer.ApplicationServerUri))
                            {
                                continue;
                            }
                        }
                        // Width never shrinks: with Size.Width 120 and a label measuring 150,
                        // width becomes 150. The "WW" adds padding.
                        width = Math.Max(width, graphics.MeasureString(item + "WW", control.Font).Width);
                        Items.Add(new LabeledItem(item.ToString(), item));
                        Size = new Size((int)width, Size.Height);
                    }
                }
            }

            // The old selection is restored only if it is still among the items.
            if (previousSelectedItem != null && Items.Contains(previousSelectedItem))
            {
                SelectedItem = previousSelectedItem;
            }
            OnListRefreshed();
        }

        #endregion
    }
}
