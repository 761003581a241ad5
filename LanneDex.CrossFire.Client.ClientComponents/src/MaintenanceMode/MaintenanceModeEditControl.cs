using System.Windows.Forms;
using System.Windows.Forms.Integration;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.MaintenanceMode
{
    /// <summary>
    /// The maintenance mode editor of one object: the object as a checkable item in the
    /// <see cref="MaintenanceModeChildConfigViewerControl"/>, checked when the object is in
    /// maintenance mode; that control's Save writes the check state back.
    /// </summary>
    public class MaintenanceModeEditControl : UserControl
    {
        public MaintenanceModeEditControl(DataServiceObject targetObject)
        {
            MaintenanceModeChildConfigViewerControl viewer = new MaintenanceModeChildConfigViewerControl();
            if (targetObject != null)
            {
                IMaintenanceMode maintenanceObject = targetObject as IMaintenanceMode;
                MaintenanceModeItem item = new MaintenanceModeItem();
                item.ObjectKey = targetObject.ObjectKey;
                item.Name = targetObject.Property["Name"] as string;
                // Only an object that has a maintenance mode can be switched.
                item.ShowCheckmark = maintenanceObject != null;
                item.IsChecked = maintenanceObject != null && maintenanceObject.MaintenanceMode;
                viewer.parentChildObjectsTreeView.ItemsSource = new[] { item };
            }

            ElementHost host = new ElementHost();
            host.Dock = DockStyle.Fill;
            host.Child = viewer;
            Controls.Add(host);
            Size = new System.Drawing.Size(400, 300);
        }
    }
}
