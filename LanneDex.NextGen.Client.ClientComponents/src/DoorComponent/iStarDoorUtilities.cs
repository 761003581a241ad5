/*
 * Builds data-service queries about an iStar door's inputs from its iStarDoorInputLink records.
 * LockReleasesWhereClause and MonitoringInputsWhereClause scan a door's link rows and return " OR
 * ObjectID = n" fragments. GetInputsCollection appends one of these to an owner filter, so its
 * result also includes linked inputs that the owner filter alone would miss. HasMonitoringInputs
 * and HasMonitoringInputsByType count the same links, without or with a link-type filter. Every
 * method queries the server through ClientServerConnection.Instance and disposes each collection
 * it opens; none keeps state between calls.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public class iStarDoorUtilities
    {
        // Gets all the User Selectable inputs for a given Door
        public static IDataServiceCollection GetInputsCollection(int doorID)
        {
            // Collects the names of iStarInput properties marked user-selectable. These become the
            // only properties requested from the server.
            List<string> sbField = new System.Collections.Generic.List<string>();
            CollectionCriteria colInput = new CollectionCriteria();
            // The type is resolved through TypeManager by its full name. If it is not registered
            // there, nothing is queried and callers get null.
            Type tInput = LanneDex.CrossFire.Common.Core.TypeManager.Instance[typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput).FullName];
            if (tInput == null)
                return null;
            PropertyInfo[] piInput = tInput.GetProperties();
            foreach (PropertyInfo pi in piInput)
            {
                Attribute[] aa = System.Attribute.GetCustomAttributes(pi, false);
                foreach (Attribute a in aa)
                {
                    CrossFire.Common.Shared.UserSelectableAttribute usa = a as CrossFire.Common.Shared.UserSelectableAttribute;
                    // Any UserSelectable value other than False qualifies. The Contains check
                    // keeps a property listed once even if it carries several such attributes.
                    if (usa != null && usa.UserSelectableParam != CrossFire.Common.Shared.UserSelectableParams.False)
                    {
                        if (!sbField.Contains(pi.Name))
                        {
                            sbField.Add(pi.Name);
                        }
                    }
                }
            }

            Dictionary<Type, Type> substitutionTypes = new Dictionary<Type, Type>();
            substitutionTypes.Add(typeof(Enum), typeof(string));

            CrossFire.Common.Core.CollectionOptions colOptions = (CrossFire.Common.Core.CollectionOptions)27;

            colInput.TypeFullName = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput).FullName;
            // The owner filter's two placeholders take the Arguments below in order. Example: door
            // 12 has a held-open link to input 5 and a link of another type to input 9. This
            // produces " ( OwnerClassType=? and OwnerID=? ) OR ObjectID  = 5", so input 5 is
            // returned even if another object owns it, while input 9 depends on the owner filter.
            colInput.WhereClause = " ( OwnerClassType=? and OwnerID=? )" + LockReleasesWhereClause(doorID);
            colInput.Arguments = new object[] { typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor).FullName, doorID };
            colInput.CollectionOptions = colOptions;
            colInput.Properties = sbField.ToArray();

            return ClientServerConnection.Instance.FindCollection(colInput, substitutionTypes) as IDataServiceCollection;
        }

        /// Gets true when the given Door has any monitoring inputs
        public static bool HasMonitoringInputs(int doorID)
        {
            // Only the count of this collection is read. If the result does not cast to
            // IDataServiceCollection it is null, and the method returns false.
            using (IDataServiceCollection doorInputLinkColl =
                        ClientServerConnection.Instance.FindCollection(typeof(iStarDoorInputLink),
                                                                    "DoorID = ? ",
                                                                    new object[] { doorID },
                                                                    null,
                                                                    CrossFire.Common.Core.CollectionOptions.OptimiseCollection) as IDataServiceCollection)
            {
                if (doorInputLinkColl != null && doorInputLinkColl.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// Gets the where clause for any monitoring inputs on the given door
        public static string MonitoringInputsWhereClause(int doorID)
        {
            // Every link for the door is included, whatever its type. Each fragment starts with "
            // OR ", so the result must be appended after an existing condition. With no links it
            // is empty, which leaves that condition unchanged.
            String WhereClause = "";
            
            using (IDataServiceCollection doorInputLinkColl = ClientServerConnection.Instance.FindCollection(typeof(iStarDoorInputLink), "DoorID = ? ", new object[] { doorID }, null)
                                                                         as IDataServiceCollection)
            {
                if (doorInputLinkColl != null)
                {
                    foreach (IDataServiceObject dso in doorInputLinkColl)
                    {
                        iStarDoorInputLink link = dso as iStarDoorInputLink;
                        if (link != null)
                        {
                            WhereClause += " OR ObjectID  = " + link.InputID.ToString(System.Globalization.CultureInfo.CurrentCulture);
                        }
                    }
                }
            }

            return WhereClause;
        }

        ///  Gets the Where clause for the door's inputs linked as forced open, held open, locked open, entrance security or exit security.
        public static string LockReleasesWhereClause(int doorID)
        {
            // Runs the same scan as MonitoringInputsWhereClause, but only the five link types
            // below contribute. A door whose links are all of other types yields an empty string,
            // and GetInputsCollection then falls back to the owner filter alone.
            String WhereClause = "";

            using (IDataServiceCollection doorInputLinkColl =
                            ClientServerConnection.Instance.FindCollection(typeof(iStarDoorInputLink), "DoorID = ? ", new object[] { doorID }, null) as IDataServiceCollection)
            {
                if (doorInputLinkColl != null)
                {
                    foreach (IDataServiceObject dso in doorInputLinkColl)
                    {
                        iStarDoorInputLink link = dso as iStarDoorInputLink;
                        if (link != null)
                        {
                            if (link.LinkType == InputTypes.InputDoorForcedOpen ||    //InputDoorForcedOpen
                                link.LinkType == InputTypes.InputDoorHeldOpen ||    //InputDoorHeldOpen
                                link.LinkType == InputTypes.InputDoorLockedOpen ||  //InputDoorLockedOpen
                                link.LinkType == InputTypes.InputEntranceSecurity || //InputEntranceSecurity
                                link.LinkType == InputTypes.InputExitSecurity        //InputExitSecurity
                        )
                            {
                                WhereClause += " OR ObjectID  = " + link.InputID.ToString(System.Globalization.CultureInfo.CurrentCulture);
                            }
                        }
                    }
                }
            }

            return WhereClause;
        }

        /// Gets the number of inputs of the given InputType mapped to the given Door (REX, etc)
        public static int HasMonitoringInputsByType(int doorID, InputTypes inputType)
        {
            // Holds the number of link rows that match both the door and the link type; the method
            // returns this count rather than a yes/no answer. It stays zero when nothing matches
            // or the query returns no collection. Example: a door with two links of the requested
            // type returns 2.
            int numDoors = 0;
            using (IDataServiceCollection doorInputLinkColl = ClientServerConnection.Instance.FindCollection(typeof(iStarDoorInputLink),
                                                                                            "DoorID = ? AND LinkType = ?",
                                                                                            new object[] { doorID, inputType },
                                                                                            null,
                                                                                            CrossFire.Common.Core.CollectionOptions.OptimiseCollection) as IDataServiceCollection)
            {
                if (doorInputLinkColl != null && doorInputLinkColl.Count > 0)
                {
                    numDoors = doorInputLinkColl.Count;
                    return numDoors;
                }
            }
            return numDoors;
        }
    }
}
