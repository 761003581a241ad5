/*
 * Models an operator that lives only in memory. Callers grant read, write and custom verb access
 * per component or type, plus named roles, and CanDo answers from those sets instead of stored
 * records. Administrators are the exception and get the base class check. Temporary identities use
 * negative object IDs from a shared counter, and privilege pairs built by
 * NewTempOperatorPrivilegePair join the object's container, where LoadPrivilegePairs later
 * collects them. Validate always throws, so the object cannot be saved.
 */
using System;
using LanneDex.CrossFire.Common.Shared;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using System.Windows.Forms;

using LanneDex.CrossFire.Common.Core;

using LanneDex.CrossFire.Common.Objects;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Extensions;
using DSO = LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    [Guid("5B3A6F16-E82C-433D-8101-A16D3F223EDC")]
    [ClassDescription(typeof(PersonAsOperator), "PersonAsOperatorDescription")]
    [UserSelectable(CrossAudit = true)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [CLSCompliant(false)]
    public class PersonAsOperator : Operator
    {
        /// <summary>
        /// Schedule object ID given to every temporary privilege pair created here.
        /// </summary>
        public const Int32 SCHEDULE_ALWAYS_OBJECTID = 2;

        /// <summary>
        /// Shared by all instances and only decremented, so the first generated ID is -10001, then
        /// -10002, and so on.
        /// </summary>
        static Int32 s_negativeObjectID = -10000;
        static object s_negativeObjectIDLock = new object();
        internal static int GenerateNegativeObjectID()
        {
            Int32 newID;
            // The decrement and the read happen under one lock, so two threads cannot receive the
            // same ID.
            lock (s_negativeObjectIDLock)
            {
                s_negativeObjectID--;
                newID = s_negativeObjectID;
            }
            return newID;
        }

        public void InitializeTempObjectID(int objectID)
        {
            int negativeId = objectID;
            // A negative caller ID is kept as it is, while zero or positive IDs are replaced; for
            // example, 5 becomes the next generated value, such as -10001.
            if (negativeId >= 0)
            {
                negativeId = GenerateNegativeObjectID();
            }
            this["ObjectID"] = negativeId;
            this.Reset(false);
        }

        protected override void LoadPrivilegePairs()
        {
            // Only container entries that implement IOperatorPrivilegePair are collected; other
            // data service objects are skipped.
            foreach (DSO.IDataServiceObject obj in this.Container)
            {
                IOperatorPrivilegePair opp = obj as IOperatorPrivilegePair;
                if (opp != null)
                    _operatorPrivPairObjects.Add(opp);
            }
        }

        /// <summary>
        /// Component name sets read by CanDo; write grants also add to the read set, and custom
        /// grants are stored as component||verb strings.
        /// </summary>
        readonly HashSet<string> m_readAccessToComponents = new HashSet<string>();
        readonly HashSet<string> m_writeAccessToComponents = new HashSet<string>();
        readonly HashSet<string> m_customAccessToComponents = new HashSet<string>();
        /// <summary>
        /// Role names compare without regard to case, so adding both Admin and admin keeps one
        /// entry, and HasRole matches either spelling.
        /// </summary>
        readonly SortedSet<string> m_allowedRoles = new SortedSet<string>(StringComparer.InvariantCultureIgnoreCase);

        public bool AddReadAccessToType(Type typeToAdd)
        {
            // A type with no component name is rejected with false, and nothing is recorded.
            string typeAsChildComponent = Operator.ConvertTypeToComponentName(typeToAdd.FullName);
            if (typeAsChildComponent == null)
                return false;

            m_readAccessToComponents.Add(typeAsChildComponent);
            return true;
        }
        public void AddReadAccessToComponent(string clientComponentName)
        {
            m_readAccessToComponents.Add(clientComponentName);
        }

        public bool AddWriteAccessToType(Type typeToAdd)
        {
            string typeAsChildComponent = Operator.ConvertTypeToComponentName(typeToAdd.FullName);
            if (typeAsChildComponent == null)
                return false;

            // Write access implies read access, so the NoAccess verb check in CanDo also passes
            // for this component.
            m_readAccessToComponents.Add(typeAsChildComponent);
            m_writeAccessToComponents.Add(typeAsChildComponent);

            return true;
        }
        public void AddWriteAccessToComponent(string clientComponentName)
        {
            m_readAccessToComponents.Add(clientComponentName);
            m_writeAccessToComponents.Add(clientComponentName);
        }

        public bool AddCustomAccessToType(Type typeToAdd, string componentVerbName)
        {
            string typeAsChildComponent = Operator.ConvertTypeToComponentName(typeToAdd.FullName);
            if (typeAsChildComponent == null)
                return false;

            // Stored as one key, so component X with verb Run becomes X||Run, which matches the
            // lookup at the end of CanDo.
            m_customAccessToComponents.Add(typeAsChildComponent + "||" + componentVerbName);

            return true;
        }

        public void AddAllowedRole(string allowedRole)
        {
            m_allowedRoles.Add(allowedRole);
        }

        public string[] GetAllowedRoles()
        {
            // Returns a new array in sorted, case-insensitive order; changing the array does not
            // touch the stored roles.
            string[] roles = new string[m_allowedRoles.Count];
            m_allowedRoles.CopyTo(roles);
            return roles;
        }

        public bool HasRole(string role)
        {
            return m_allowedRoles.Contains(role);
        }

        public override bool CanDo(string componentFullName, string componentVerbName, ObjectKey objectKey)
        {
            // Administrators skip the local sets entirely and get the base class answer.
            if (IsAdministrator)
            {
                return base.CanDo(componentFullName, componentVerbName, objectKey);
            }

            // The NoAccess verb is granted when the component has read access, including read
            // access added by write grants.
            if (componentVerbName == "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess")
            {
                if (m_readAccessToComponents.Contains(componentFullName))
                    return true;
                return false;
            }
            else if ((componentVerbName == "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor" ||
                componentVerbName == "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor" ||
                componentVerbName == "LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor"))
            {
                // The Edit, New and Delete executors all need write access to the component.
                return m_writeAccessToComponents.Contains(componentFullName);
            }

            // Any other verb needs an exact component||verb grant from AddCustomAccessToType.
            return m_customAccessToComponents.Contains(componentFullName + "||" + componentVerbName);
        }

        public override bool IsSignatureValid()
        {
            // Always reports a valid signature.
            return true;
        }

        public IOperatorPrivilegePair NewTempOperatorPrivilegePair(Int32 privID, Int32 groupID)
        {
            try
            {
                // The pair gets this operator's ID, the given privilege and group, the always
                // schedule and a temporary ID before it joins the container, so a later
                // LoadPrivilegePairs picks it up.
                OperatorPrivilegePair operatorPrivilegePair = (OperatorPrivilegePair)ClientServerConnection.Instance.CreateObject(typeof(OperatorPrivilegePair));
                operatorPrivilegePair.PrivilegeID = privID;
                operatorPrivilegePair.OperatorID = this.ObjectID;
                operatorPrivilegePair.GroupID = groupID;
                operatorPrivilegePair.ScheduleID = SCHEDULE_ALWAYS_OBJECTID;
                operatorPrivilegePair.InitializeTempObjectID();
                this.Container.Add(operatorPrivilegePair);

                return operatorPrivilegePair;
            }
            catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// PersonAsOperator should not be saved.
        /// </summary>
        protected override void Validate()
        {
            throw new System.InvalidOperationException(Properties.Resources.PersonAsOperatorIllegalSave);
        }
    }
}
