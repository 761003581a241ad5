using System.Collections;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.AdminMonitor
{
    /// <summary>
    /// The admin monitor's window: each chosen object as a tree of what can be monitored in it.
    /// The objects' linked children are added and the tree is cleaned (nothing that cannot be
    /// monitored, no object under itself) by the container cleaner before it is shown.
    /// </summary>
    public class AdminMonitorViewForm : Form
    {
        private readonly TreeView _treeView = new TreeView();
        private readonly ContainerCleaner _cleaner = new ContainerCleaner();

        public AdminMonitorViewForm(IList objectKeys)
        {
            Width = 500;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            _treeView.Dock = DockStyle.Fill;
            Controls.Add(_treeView);

            if (objectKeys == null)
            {
                return;
            }
            foreach (object key in objectKeys)
            {
                ObjectKey objectKey = key as ObjectKey;
                DataServiceObject dso = objectKey == null ? null : ClientServerConnection.Instance.FindObject(objectKey, true) as DataServiceObject;
                if (dso == null)
                {
                    continue;
                }
                if (Text.Length == 0)
                {
                    Text = NameOf(dso);
                }
                Prepare(dso, 0);
                _cleaner.CleanDuplicateObjects(dso);
                _treeView.Nodes.Add(CreateNode(dso, 0));
            }
            _treeView.ExpandAll();
        }

        /// <summary>Adds the linked children and drops what cannot be monitored, to the tree's depth.</summary>
        private void Prepare(DataServiceObject dso, int depth)
        {
            _cleaner.AddChildrenToContainerByHardCode(dso);
            _cleaner.CleanContainer(dso);
            // the objects link back to one another (a door's area holds the door), so the tree
            // is built a few levels deep only
            if (depth >= 3)
            {
                return;
            }
            foreach (object child in dso.Container)
            {
                Prepare((DataServiceObject)child, depth + 1);
            }
        }

        private static TreeNode CreateNode(DataServiceObject dso, int depth)
        {
            TreeNode node = new TreeNode(NameOf(dso)) { Tag = dso.ObjectKey };
            if (depth < 4)
            {
                foreach (object child in dso.Container)
                {
                    node.Nodes.Add(CreateNode((DataServiceObject)child, depth + 1));
                }
            }
            return node;
        }

        private static string NameOf(DataServiceObject dso)
        {
            string name = dso["Name"] as string;
            return string.IsNullOrEmpty(name) ? dso.ToString() : name;
        }
    }
}
