/*
 * Builds a two-pane widget picker: a tree of category names, and beside it a list of widget
 * instances for the chosen category, labelled by display name. The catalogue is a static sorted
 * dictionary filled on the first construction by creating one instance of every type found for a
 * fixed base type name. Later WidgetLists reuse that dictionary and the same widget objects.
 * Selecting a tree node binds that category's list to the list view. GetSelectedType hands out the
 * selected instance, and a double click on a list item is forwarded through WidgetDoubleClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using LanneDex.CrossFire.Common.Core;
using System.Reflection;
using System.ComponentModel;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// WidgetList.xaml 的交互逻辑
    /// </summary>
    public partial class WidgetList : UserControl
    {
        public event EventHandler<MouseButtonEventArgs> WidgetDoubleClick;

        // Category <Widget Name, UserControl>
        static SortedDictionary<string, List<KeyValuePair<string, object>>> Categories = new SortedDictionary<string, List<KeyValuePair<string, object>>>();

        public WidgetList()
        {
            InitializeComponent();
            LoadWidget();
        }

        void LoadWidget()
        {
            try
            {
                // The catalogue is static, so only the first WidgetList pays for reflection and
                // instantiation; every later one shows the same widget objects.
                if (Categories.Count == 0)
                {
                    // Get All SmartUserControl Type
                    Type[] types = TypeManager.Instance.FindTypesByBase("CalmeLio.Common.Widget.SmartUserControl");

                    foreach (Type type in types)
                    {
                        // Instance SmartUserControl
                        dynamic control = Activator.CreateInstance(type);
                        string name = type.Name;
                        // Get Widget Display Name
                        try
                        {
                            MemberInfo info = type;
                            // A DisplayName attribute, inherited ones included, replaces the type
                            // name as the label; any failure while reading it keeps the type name.
                            object[] attributes = info.GetCustomAttributes(typeof(DisplayNameAttribute), true);
                            if (attributes.Length > 0)
                            {
                                DisplayNameAttribute attribute = attributes[0] as DisplayNameAttribute;
                                if (attribute != null)
                                {
                                    name = attribute.DisplayName;
                                }
                            }
                        }
                        catch
                        {
                        }
                        // Get Widget Category
                        string category = control.Category;

                        // Set Widget DesignMode Property as True
                        control.DesignMode = true;

                        // find in Catrgories
                        if (!Categories.ContainsKey(category))
                        {
                            List<KeyValuePair<string, object>> ulist = new List<KeyValuePair<string, object>>();
                            ulist.Add(new KeyValuePair<string, object>(name, control));
                            Categories.Add(control.Category, ulist);
                        }
                        else
                        {
                            Categories[control.Category].Add(new KeyValuePair<string, object>(name, control));
                        }

                    }

                    foreach (KeyValuePair<string, List<KeyValuePair<string, object>>> values in Categories)
                    {
                        // Each category's entries are put in display-name order by clearing and
                        // refilling the same list object, so the dictionary itself is not modified
                        // during its own enumeration; for example, Gauge, Chart becomes Chart,
                        // Gauge.
                        List<KeyValuePair<string, object>> sortedList = values.Value.OrderBy(p => p.Key).ToList();
                        values.Value.Clear();
                        values.Value.AddRange(sortedList);
                    }
                    
                }

                // Runs on every construction, even when the catalogue already exists, so each
                // control builds its own tree.
                InitTree();
            }
            catch (Exception)
            {
                throw;
            }
        }

        void InitTree()
        {
            tvCategory.Items.Clear();
            foreach (string name in Categories.Keys)
            {
                tvCategory.Items.Add(new TreeViewItem { Header = name });
            }

            if (tvCategory.Items.Count > 0)
            {
                // Selecting the first node raises SelectedItemChanged, which fills the list view,
                // so a category is already shown when the control appears; with no categories,
                // both panes stay empty.
                TreeViewItem item = tvCategory.Items[0] as TreeViewItem;
                item.IsSelected = true;
            }
        }

        private void tvCategory_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewItem item = e.NewValue as TreeViewItem;
            if (item != null)
            { 
                // Show Selected Items
                string categroy = item.Header.ToString();

                // Tree headers are the dictionary keys, so this lookup finds a loaded category.
                List<KeyValuePair<string, object>> usercontrol = Categories[categroy];

                lvUsercontrol.ItemsSource = usercontrol;

                if (lvUsercontrol.Items.Count > 0)
                {
                    // Preselecting the first widget lets GetSelectedType return one without a
                    // click.
                    lvUsercontrol.SelectedIndex = 0;
                    lvUsercontrol.Focus();
                }
            }
        }

        /// <summary>
        /// Get Selected Widget
        /// </summary>
        /// <returns></returns>
        public UserControl GetSelectedType()
        {
            try
            {
                // Items are pairs of display name and widget; with no selection, the dynamic
                // member access on null throws and the catch returns null.
                dynamic selectedItem = lvUsercontrol.SelectedItem;
                return selectedItem.Value as UserControl;
            }
            catch
            {
                return null;
            }
        }

        private void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The sender passed on is the clicked list item, not this control.
            if (WidgetDoubleClick != null)
                WidgetDoubleClick(sender, e);
        }
    }
}
