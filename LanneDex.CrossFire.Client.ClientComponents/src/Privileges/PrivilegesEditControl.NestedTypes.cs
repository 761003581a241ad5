/*
 * Defines the nested helper types used by the privileges editor: an enum that fixes the order of
 * its tabs, a comparer for sorting tree nodes that pushes the referenced-objects node to the end,
 * and small value structs that carry category, node-permission and related-category data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.Privileges
{
    public partial class PrivilegesEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        //used to define order of tabs in this controlls
        #region Private Enum PRIVILEGE_CONTROL_TABS
        private enum PRIVILEGE_CONTROL_TABS
        {
            /// <summary>
            /// Each value is a zero-based tab position, so LAST_NEVER_USED_TAB (10) equals the
            /// number of tabs listed before it.
            /// </summary>
            DEFAULTS_TAB = 0,
            EXCEPTIONS_TAB = 1,
            PARTITIONS_TAB = 2,
            SYSTEM_TOOLS_TAB = 3,
            VIEWABLE_MESSAGES_TAB = 4,
            MANUAL_ACTIONS_TAB = 5,
            OPERATOR_TAB = 6,
            CLIENTS_TAB = 7,
            ACTIVE_TEMPLATE_TAB = 8,
            GROUPS_TAB = 9,
            LAST_NEVER_USED_TAB = 10
        };
        #endregion

        #region NODE SORTER
        // Used for sorting TreeViews
        public class NodeSorter : IComparer
        {
            /// <summary>
            /// Holds the localized text of the referenced-objects node, which Compare matches
            /// against node text exactly.
            /// </summary>
            internal string _related_Objects = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.ReferencedObjects;

            public int Compare(object aNodeName, object bNodeName)
            {
                // Both arguments must be TreeNodes; anything else becomes null here and throws
                // when Text is read.
                TreeNode nodex = aNodeName as TreeNode;
                TreeNode nodey = bNodeName as TreeNode;

                string x = nodex.Text;
                string y = nodey.Text;

                // Replacing the referenced-objects text with "ZZZZ" sorts that node after most
                // names, e.g. comparing "Alpha" with it becomes Compare("Alpha", "ZZZZ"), which is
                // negative.
                if (y.CompareTo(_related_Objects) == 0)
                    y = "ZZZZ";

                if (x.CompareTo(_related_Objects) == 0)
                    x = "ZZZZ";

                // String.Compare with no options is culture-sensitive and case-sensitive.
                return String.Compare(x, y);
            }
        }
        #endregion
     
        #region header string info struct
        // used to identify group info for the various categories
        internal struct CategoryInfo
        {
            internal CategoryInfo(string name, string translatedName, int index, string other)
            {
                CategoryTranslatedName = translatedName;
                CategoryName = name;
                indexOfImage = index;
                OtherRelatedCategories = other;
            }

            internal string CategoryName;
            internal string CategoryTranslatedName;
            internal int indexOfImage;
            internal string OtherRelatedCategories;
        }
        #endregion

        #region NodePermissionInfo
        // used to identify permission info for each node.
        internal struct NodePermissionInfo
        {
            internal NodePermissionInfo(string permissionString, Type compType)
            {
                componentType = compType;
                nodePermissionString = permissionString;
            }

            /// <summary>
            /// Pairs the permission string of a node with the component type it belongs to.
            /// </summary>
            internal string nodePermissionString;
            internal Type componentType;
        }

        // used to identify group info for each "other Realted category" so we show more node types in given category.
        internal struct OtherRelatedCategoryInfo
        {
            internal OtherRelatedCategoryInfo(string name, int index, string componentName)
            {
                CategoryName = name;
                indexOfImage = index;
                ComponentName = componentName;
                // The constructor leaves Component null, so code reading it must handle null until
                // it is assigned.
                Component = null;
            }

            internal string CategoryName;
            internal int indexOfImage; 
            internal string ComponentName;
            internal IClientComponent Component;
        }
        #endregion
    }
}
