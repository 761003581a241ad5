using System.Collections.ObjectModel;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// The path of a node in the client's object tree, given by the key of the object the node holds.
    /// </summary>
    public class NodePath
    {
        public NodePath(ObjectKey objectKey)
        {
            ObjectKey = objectKey;
        }

        public ObjectKey ObjectKey { get; private set; }
    }

    /// <summary>
    /// Nodes under one node of the object tree.
    /// </summary>
    public class NodeCollection : Collection<Node>
    {
    }

    /// <summary>
    /// A node of the client's object tree: a group's children are its members.
    /// </summary>
    public class Node
    {
        private readonly ObjectKey _objectKey;

        public Node(ObjectKey objectKey)
        {
            _objectKey = objectKey;
        }

        /// <summary>
        /// The key of the object this node holds.
        /// </summary>
        public ObjectKey GetContainingObjectKey()
        {
            return _objectKey;
        }

        /// <summary>
        /// The children of the group at the path, read from the server when load is true; nothing is
        /// kept between calls, so without loading there are none.
        /// </summary>
        public static NodeCollection GetChildren(NodePath path, bool load)
        {
            NodeCollection children = new NodeCollection();
            if (!load)
            {
                return children;
            }
            using (IDataServiceCollection members = ClientServerConnection.Instance.FindCollection(typeof(GroupMember),
                "GroupID = ?", path.ObjectKey.Values[0]) as IDataServiceCollection)
            {
                if (members != null)
                {
                    foreach (GroupMember member in members)
                    {
                        children.Add(new Node(member.MemberKey));
                    }
                }
            }
            return children;
        }
    }
}
