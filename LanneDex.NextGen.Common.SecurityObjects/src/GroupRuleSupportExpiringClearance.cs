namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// Rule, which specifies whether group supports a collection of expiring cleaearnces and Person-level Expiring Clearance settings
    /// </summary>
    public class GroupRuleSupportExpiringClearance : IGroupRule
    {
        #region Implementation of IGroupRule
        /// <summary>
        /// Gets the name of the Group Rule.
        /// </summary>
        public string Name
        {
            get
            {
                return Properties.Resources.GroupRuleSupportExpiringClearances;
            }
        }

        /// <summary>
        /// Gets the parameter for the where clause for group. Internal action to find objects
        /// </summary>
        /// <param name="t">The type of the group.</param>
        /// <param name="whereClause">The where clause for the rule.</param>
        /// <returns>
        /// The parameter for the where clause
        /// </returns>
        public object[] WhereClause(Type t, ref string whereClause)
        {
            whereClause = string.Empty;
            // Door and Elevator subclasses are filtered on the support flag. The clause has no
            // placeholders, so the parameter array is empty rather than null.
            if (typeof(Door).IsAssignableFrom(t) || typeof(Elevator).IsAssignableFrom(t))
            {
                object[] parameters = new object[] { };
                whereClause = @"( IsExpiringClearanceSupported = 1 )";
                return parameters;
            }

            return null;
        }

        /// <summary>
        /// Determines whether object can be added to group.
        /// To object can be added to group object need to implement IExpiringClearanceSupport(Door, Elevator and iStarDoor) 
        /// and IsExpiringClearanceSupported should return true.
        /// </summary>
        /// <param name="key">group can be added to group</param>
        /// <returns>true if can be added to group false in other case</returns>
        public bool CanBeAddedToGroup(ObjectKey key)
        {
            // Null keys and keys without a class type are rejected before any lookup.
            if (key == null || key.ClassType == null)
            {
                return false;
            }

            if (typeof(Door).IsAssignableFrom(key.ClassType))
            {
                Door door = ClientServerConnection.Instance.FindObject(key, false) as Door;
                if (door != null && door.IsExpiringClearanceSupported)
                {
                    return true;
                }
            }
            else if (typeof(Elevator).IsAssignableFrom(key.ClassType))
            {
                Elevator elevator = ClientServerConnection.Instance.FindObject(key, false) as Elevator;
                if (elevator != null && elevator.IsExpiringClearanceSupported)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether rule can support type
        /// </summary>
        /// <param name="t">type which need to be checked</param>
        /// <returns>true if can be added to group false in other case</returns>
        public bool CanSupportType(Type t)
        {
            if (t == null)
            {
                return false;
            }

            // Requires an exact type match, unlike WhereClause and CanBeAddedToGroup, which accept
            // any subclass. Other subclasses of Door or Elevator are not supported here.
            if (t == typeof(Door) || t == typeof(iStarDoor) || t == typeof(Elevator))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Validates the type of the group.
        /// </summary>
        public void ValidateGroupRule()
        {
            return;
        }

        /// <summary>
        /// Determines whether can change rule for group. This method would be called when the rule is about to be disabled for the given group.
        /// The responsibility of the method is to determine whether the group can safely remove rule
        ///  </summary>
        /// <param name="groupType">group for which rule disabled</param>
        /// <param name="groupKey">The group key.</param>
        /// <returns>true if rule can be disabled false in other case</returns>
        public bool AllowToChangeRule(Type groupType, ObjectKey groupKey)
        {
            // A group that has no key yet has no clearance items to block it, so the rule can
            // always be turned off.
            if (groupKey == null)
            {
                return true;
            }

            string clause = string.Empty;
            IDataServiceCollection clearanceItems = null;
            // Assumes the group key is an ObjectIdentifier whose first value is the integer group
            // ID. Any other key shape fails on the cast.
            int groupID = (int)groupKey.Values[0];
            object[] parameters = new object[] { groupID };

            if (typeof(Door).IsAssignableFrom(groupType))
            {
                clause = "DoorGroupID = ? ";
            }
            else if (typeof(Elevator).IsAssignableFrom(groupType))
            {
                clause = "ElevatorGroupID = ? ";
            }
            else
            {
                return true;
            }

            clearanceItems = ClientServerConnection.Instance.FindCollection(typeof(ClearanceItem), clause, parameters) as IDataServiceCollection;
            if (clearanceItems == null)
            {
                return true;
            }

            // Loading on enumeration is set so that each item's Parent can be reached inside the
            // loop.
            clearanceItems.LoadContainerOnEnumeration = true;
            foreach (ClearanceItem item in clearanceItems)
            {
                // The rule cannot be disabled while any clearance that uses this group has
                // per-person expiring clearance turned on. The first such clearance found decides
                // the result.
                if (item.Parent.ExpiringClearancePerPerson)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}
