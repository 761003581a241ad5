/*
 * Lets an operator check or uncheck a tree of maintenance-mode items and send each choice to the
 * server. Select and deselect walk the tree bound to parentChildObjectsTreeView and set IsChecked
 * on every node. Saving sends updates for the first root item's descendants first, then for that
 * root. Only items with ShowCheckmark set are sent, each with the current operator's ObjectID as
 * LastModifiedByID and IsChecked as MaintenanceMode.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;


namespace LanneDex.CrossFire.Client.ClientComponents.MaintenanceMode
{
    /// <summary>
    /// Interaction logic for MaintenanceModeChildConfigViewerControl.xaml
    /// </summary>
    public partial class MaintenanceModeChildConfigViewerControl
    {
        public MaintenanceModeChildConfigViewerControl()
        {
            InitializeComponent();
        }

        private void SelectAll_Click(object sender, RoutedEventArgs e)
        {

            var monitorGroups = parentChildObjectsTreeView.ItemsSource as IEnumerable<MaintenanceModeItem>;
            SetAllMonitorItemsCheckedProperty(monitorGroups, true);
        }

        private void DeselectAll_Click(object sender, RoutedEventArgs e)
        {
            var monitorGroups = parentChildObjectsTreeView.ItemsSource as IEnumerable<MaintenanceModeItem>;
            SetAllMonitorItemsCheckedProperty(monitorGroups, false);
        }

        /// <summary>
        /// A parent is set before its children, and every level of Children is visited, so every
        /// item in the tree ends with the same IsChecked value.
        /// </summary>
        private void SetAllMonitorItemsCheckedProperty(IEnumerable<MaintenanceModeItem> maintinanceItems, bool isChecked)
        {
            foreach (var maintinanceItem in maintinanceItems)
            {
                maintinanceItem.IsChecked = isChecked;
                SetAllMonitorItemsCheckedProperty(maintinanceItem.Children, isChecked);
            }
        }

        private void Save_OnClick(object sender, RoutedEventArgs e)
        {
            var monitorGroups = parentChildObjectsTreeView.ItemsSource as IEnumerable<MaintenanceModeItem>;
            // Only the first root item is saved, so ItemsSource must hold at least one
            // MaintenanceModeItem; First throws on an empty sequence.
            var monitorGroup = monitorGroups.First();

            SaveChildObjects(monitorGroup.Children);

            if (monitorGroup.ShowCheckmark)
            {
                var operatorCurrent = ClientComponentsManager.TheCurrentOperator.DataServiceObject;

                var changedProperties = new string[] { "LastModifiedByID", "MaintenanceMode" };
                // The two arrays are paired by position, so LastModifiedByID gets the operator's
                // ObjectID and MaintenanceMode gets the checkbox state.
                var changedValues = new object[] { operatorCurrent.ObjectID, monitorGroup.IsChecked };

                ClientServerConnection.Instance.UpdateObject(monitorGroup.ObjectKey, changedProperties, changedValues);
            }
        }

        private void SaveChildObjects(ObservableCollection<MaintenanceModeItem> items)
        {
            var operatorCurrent = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
            foreach (var item in items)
            {
                if (item.ShowCheckmark)
                {
                    var changedProperties = new string[] { "LastModifiedByID", "MaintenanceMode" };
                    var changedValues = new object[] { operatorCurrent.ObjectID, item.IsChecked };

                    ClientServerConnection.Instance.UpdateObject(item.ObjectKey, changedProperties, changedValues);
                }

                // Children are visited even when their parent has no checkmark, so a hidden parent
                // does not hide its subtree from saving.
                SaveChildObjects(item.Children);
            }
        }

        private void Cancel_OnClick(object sender, RoutedEventArgs e)
        { }
    }
}
