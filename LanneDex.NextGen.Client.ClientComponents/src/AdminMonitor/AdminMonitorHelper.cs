using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.AdminMonitor
{
    /// <summary>
    /// What the admin monitor may show: a class's CanMonitor attribute says whether its objects,
    /// and their children, can be monitored (a class without one can, as the monitor verb takes it).
    /// </summary>
    internal static class AdminMonitorHelper
    {
        private static CanMonitorAttribute GetMonitoring(object dso)
        {
            return Attribute.GetCustomAttribute(dso.GetType(), typeof(CanMonitorAttribute), true) as CanMonitorAttribute;
        }

        /// <summary>
        /// True for an object that can be monitored, or whose class lets its children be
        /// monitored and holds at least one child that is (to any depth).
        /// </summary>
        internal static bool IsMonitorableOrChildrenMonitorable(object dso)
        {
            if (dso == null)
                return false;

            CanMonitorAttribute monitoring = GetMonitoring(dso);
            if (monitoring == null || monitoring.AllowMonitoring)
                return true;

            IDataServiceObject parent = dso as IDataServiceObject;
            return monitoring.AllowChildMonitoring && parent != null && parent.Container != null
                && parent.Container.Any(IsMonitorableOrChildrenMonitorable);
        }

        /// <summary>
        /// True for an object that is not monitored itself but only stands for its children
        /// (a class marked CanMonitor(false, AllowChildMonitoring = true)).
        /// </summary>
        internal static bool IsLinkObjectOnly(DataServiceObject dso)
        {
            CanMonitorAttribute monitoring = dso == null ? null : GetMonitoring(dso);
            return monitoring != null && !monitoring.AllowMonitoring && monitoring.AllowChildMonitoring;
        }

        /// <summary>
        /// The objects that a group holds, read from the server by their keys.
        /// </summary>
        internal static List<DataServiceObject> GetGroupMembers(Group group)
        {
            List<DataServiceObject> members = new List<DataServiceObject>();
            if (group == null)
                return members;

            foreach (IDataServiceObject member in group.Container)
            {
                DataServiceObject memberObject = member as DataServiceObject;
                if (memberObject == null)
                    continue;
                // a member held through a group link is read from the server by its own key
                GroupMember link = memberObject as GroupMember;
                memberObject = link == null ? memberObject : ClientServerConnection.Instance.FindObject(link.MemberKey, false) as DataServiceObject;
                if (memberObject != null)
                    members.Add(memberObject);
            }
            return members;
        }
    }
}
