namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Linq;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// Definition of the behavior of Group. 
    /// If should determine what types of object can belong to group and what search expression should be performed on the groups
    /// </summary>
    public class GroupsBehavior : IGroupBehavior
    {
        #region IGroupBehavior members

        /// <summary>
        /// Performs an audit when an instruction for the group is received.
        /// </summary>
        /// <param name="t">The type of the associated object.</param>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="ObjectID">The object ID.</param>
        void IGroupBehavior.PerformAudit(Type t, string messageType, int ObjectID)
        {
            return;
        }
        
        /// <summary>
        /// Determines the where clause for the associated object
        /// </summary>
        /// <param name="t">The type of the associated object.</param>
        /// <param name="whereClause">The where clause.</param>
        /// <returns>
        /// The parameter for the where clause
        /// </returns>
        object[] IGroupBehavior.WhereClause(Type t, ref string whereClause)
        {
            // Returns null, with an empty clause, for any type that is not an Input, meaning this
            // behavior adds no filter for that type.
            whereClause = string.Empty;
            Type[] doorInterfaces = TypeManager.Instance.FindConstructableDerivations(typeof(IDoor));

            // exclude all inputs associated to iStar Doors
            if (typeof(Input).IsAssignableFrom(t))
            {
                // exclude iStar Doors inputs
                object[] whereClauseParam;
                if (typeof(IiStarInput).IsAssignableFrom(t))
                {
                    whereClauseParam = new object[] { InputTypes.DoorRex, 
                        InputTypes.DoorInput, 
                        InputTypes.DoorLockCoverSense,
                        InputTypes.DoorReader1Tamper,
                        InputTypes.DoorReader2Tamper };

                    // Parameter order must follow the placeholders: first one class per door type
                    // and one for Elevator, then the five input types. Changing either list
                    // without the other shifts every binding.
                    object[] inputclassParams = doorInterfaces.Concat(new Type[] { typeof(Elevator) }).Concat<object>(whereClauseParam).ToArray();

                    // For example, with 2 door types there are 3 owner terms and 5 input-type
                    // terms, so 8 placeholders and 8 parameters.
                    int parameterCount = doorInterfaces.Length + 1; // door count and elevator 

                    whereClause = "NOT (";
                    for (int i = 0; i < parameterCount; i++)
                    {
                        // Each owner term ends in " OR ". This is correct only because at least
                        // one InputType term always follows; an empty whereClauseParam would leave
                        // a dangling OR.
                        whereClause += "(OwnerID > 0 AND OwnerClassType = ?) OR ";
                    }

                    for (int i = 0; i < whereClauseParam.Length; i++)
                    {
                        whereClause += "(InputType = ?)";

                        if (i < whereClauseParam.Length - 1)
                        {
                            whereClause += " OR ";
                        }
                    }

                    whereClause += ")";
                    return inputclassParams;
                }

                // exlude all other input associated with an owner
                string[] classes = (doorInterfaces.Concat(new[] { typeof(Elevator), typeof(Button) }).Select(type => type.FullName)).ToArray();

                whereClause = "NOT (";
                for (int i = 0; i < classes.Length; i++)
                {
                    whereClause += "(OwnerID > 0 AND OwnerClassType = ?)";

                    if (i < classes.Length - 1)
                    {
                        whereClause += " OR ";
                    }
                }

                whereClause += ")";
                return classes;
            }

            return null;
        }

        /// <summary>
        /// Determines whether object can be added to group that has locks behavior.
        /// </summary>
        /// <param name="key">group can be added to group</param>
        /// <returns>true if can be added to group false in other case</returns>
        bool IGroupBehavior.CanBeAddedToGroup(ObjectKey key)
        {
            // iStar inputs get an extra rejection for door-related input types, on top of the
            // owner check that every Input goes through below. The iStar check lists only
            // iStarDoor among door types, while WhereClause excludes every constructable IDoor
            // type.
            if (key.ClassType == typeof(iStarInput))
            {
                IiStarInput input = ClientServerConnection.Instance.FindObject(key) as IiStarInput;
                if (input == null)
                {
                    return false;
                }

                if (input.OwnerID > 0)
                {
                    if (input.OwnerClassType == typeof(iStarDoor)
                        || input.OwnerClassType == typeof(Elevator)
                        || input.OwnerClassType == typeof(Button))
                    {
                        return false;
                    }
                }

                if (input.InputType == InputTypes.DoorRex
                    || input.InputType == InputTypes.DoorInput
                    || input.InputType == InputTypes.DoorLockCoverSense
                    || input.InputType == InputTypes.DoorReader1Tamper
                    || input.InputType == InputTypes.DoorReader2Tamper)
                {
                    return false;
                }
            }

            if (typeof(Input).IsAssignableFrom(key.ClassType))
            {
                Input input = ClientServerConnection.Instance.FindObject(key) as Input;
                if (input == null)
                {
                    return false;
                }

                if (input.OwnerID > 0)
                {
                    if (input.OwnerClassType == typeof(iStarDoor)
                        || input.OwnerClassType == typeof(Elevator)
                        || input.OwnerClassType == typeof(Button))
                    {
                        return false;
                    }
                }
            }

            // Only the exact Output class is checked here; subclasses of Output are not matched
            // and fall through to true.
            if (key.ClassType == typeof(Output))
            {
                IOutput output = ClientServerConnection.Instance.FindObject(key) as IOutput;
                if (output == null)
                {
                    return false;
                }

                if (output.OwnerID > 0)
                {
                    if (output.OwnerClassType == typeof(iStarDoor)
                        || output.OwnerClassType == typeof(Elevator)
                        || output.OwnerClassType == typeof(Button))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
