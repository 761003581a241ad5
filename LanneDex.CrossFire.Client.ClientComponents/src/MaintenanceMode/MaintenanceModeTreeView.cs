using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace LanneDex.CrossFire.Client.ClientComponents.MaintenanceMode
{
    /// <summary>
    /// The tree of maintenance mode items: each item shows a check box bound to its maintenance
    /// mode (hidden where the item offers none) beside its name, and its children below it.
    /// </summary>
    public class MaintenanceModeTreeView : TreeView
    {
        public MaintenanceModeTreeView()
        {
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);

            FrameworkElementFactory check = new FrameworkElementFactory(typeof(CheckBox));
            check.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsChecked") { Mode = BindingMode.TwoWay });
            check.SetBinding(UIElement.VisibilityProperty, new Binding("ShowCheckmark") { Converter = new BooleanToVisibilityConverter() });
            check.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 0, 4, 0));
            panel.AppendChild(check);

            FrameworkElementFactory name = new FrameworkElementFactory(typeof(TextBlock));
            name.SetBinding(TextBlock.TextProperty, new Binding("Name"));
            panel.AppendChild(name);

            HierarchicalDataTemplate template = new HierarchicalDataTemplate(typeof(MaintenanceModeItem));
            template.ItemsSource = new Binding("Children");
            template.VisualTree = panel;
            ItemTemplate = template;
        }
    }
}
