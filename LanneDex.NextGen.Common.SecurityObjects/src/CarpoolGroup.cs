/*
 * Defines a carpool group, a group of Personnel that cannot be a template and whose members are
 * stored as CarpoolGroupMember objects. Validate first rejects any new member who already belongs
 * to a carpool group, then runs Group validation, then replaces each new plain GroupMember in
 * Container with a CarpoolGroupMember copy and marks the original for deletion. CarpoolGroupMember
 * adds nothing to GroupMember beyond its own class identity.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using System.Collections;
using System.Text;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Carpool group class
    /// </summary>
    [System.Runtime.InteropServices.Guid("E46066FF-7643-4667-BA1C-D7006089F9DD")]
    [CrossFire.Common.Shared.ClassDescription(typeof(CarpoolGroup), "CarpoolGroupDescription")]
    [System.CLSCompliant(false)]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.GroupMember", "ObjectID", "GroupID",37)]
    [System.Runtime.Serialization.DataContract(Namespace = "LanneDex.Nextgen.Common.SecurityObjects")]
    [CrossFire.Common.Shared.ConfigurableClass(IsGroupable = false, LocalityType = CrossFire.Common.Shared.ConfigurableClassLocalityType.PartitionCommon)]
    public class CarpoolGroup : LanneDex.CrossFire.Common.Objects.Group
    {
        #region Properties

        /// <summary>
        /// Name
        /// </summary>
        [SimpleQueryValueAdapter(PersistentClassType = typeof(CarpoolGroup))]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public override string Name
        {
            // Only delegates to Group.Name; the override adds nothing but the query adapter and
            // quick-search attributes above it.
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        #endregion

        #region Object Methods

        /// <summary>
        /// Initialize members
        /// </summary>
        /// <param name="loadAggregateCollection">Initialize aggregate collection</param>

        protected override void Initialize(bool loadAggregateCollection)
        {
            // A template carpool group is refused with a fatal error before base initialization
            // runs.
            if (Template)
            {
                DataServiceException ex = new DataServiceException("CarpoolGroupCannotBeTemplate", typeof(CarpoolGroup));
                ex.ReasonCode = DataServiceLayerExceptionCode.FatalError;
                throw ex;
            }
            base.Initialize(loadAggregateCollection);
            if (State == ObjectState.New)
            {
                // New groups take Personnel as their member type, the same type the membership
                // check queries by.
                this.GroupType = typeof(Personnel);
            }
            
           
        }

        /// <summary>
        /// Validate object before save
        /// </summary>
        protected override void Validate()
        {
            // The membership check runs first so a conflicting member aborts the save before any
            // validation or conversion; conversion runs only once base.Validate has returned.
            CheckExistingCarpoolGroupMembership();    
            base.Validate();
            CreateCarpoolGroupMembers();

        }

        private void CreateCarpoolGroupMembers()
        {
            // For new CarpoolGroups we need to move all the personnels to carpool members
            List<IDataServiceObject> uncommittedMembers = Container.Where(t => t.State == ObjectState.New && !t.MarkForDeletion).ToList();
            // ToList takes a snapshot before the loop adds copies to Container, so the loop never
            // walks the collection it changes and never copies its own new copies. Each original
            // stays in Container but is marked for deletion.
            uncommittedMembers.ForEach(m =>
            {
                Container.Add(CopyMemberToCarpoolMember(m as GroupMember));
                m.MarkForDeletion = true;
            });
                               

        }
        private CarpoolGroupMember  CopyMemberToCarpoolMember(GroupMember  member)
        {
            // The copy carries over only TargetObjectID, GroupType and GroupID; every other
            // property keeps the value CreateObject gave it.
            CarpoolGroupMember  newMember = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.CreateObject(typeof(CarpoolGroupMember)) as CarpoolGroupMember ;
            newMember.TargetObjectID = member.TargetObjectID;
            newMember.GroupType = member.GroupType;
            newMember.GroupID = member.GroupID;
            return newMember;
        }

        public void CheckExistingCarpoolGroupMembership()
        {

            // Only new members not marked for deletion are checked, so stored members and ones
            // removed in this edit never raise the error.
            List<IDataServiceObject> uncommittedMembers = Container.Where(t => t.State == ObjectState.New && !t.MarkForDeletion).ToList();

            if (uncommittedMembers.Count > 0)
            {
                // Collects the first key value of every CarpoolGroup as an int group ID.
                List<int> objectsInExistingCpGrp = (CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(CarpoolGroup), null) as IDataServiceCollection).Select(o => (o.ObjectKey.Values)[0]).Cast<int>().ToList();
                CollectionCriteria cc = new CollectionCriteria(typeof(GroupMember), "GroupType = ? AND TargetObjectID = ?");
                List<string> membersInCarpool = new List<string>();
                foreach (GroupMember g in uncommittedMembers)
                {
                    // Finds every Personnel membership of this member's target and intersects
                    // their GroupIDs with the carpool IDs; e.g. a target in groups 5 and 7, where
                    // 7 is a carpool group, matches. Only members with a non-empty
                    // TargetObjectName are reported, each as a new line ending in "; ".
                    cc.Arguments = new object[] { typeof(Personnel).FullName, g.TargetObjectID };
                    if ((CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(cc) as IDataServiceCollection).Cast<GroupMember>().Select(o => o.GroupID).Intersect(objectsInExistingCpGrp).Count() > 0
                           && !string.IsNullOrEmpty(g.TargetObjectName))
                        membersInCarpool.Add("\r\n" +((!string.IsNullOrEmpty(g.TargetObjectName))? g.TargetObjectName : ((g.TargetKey.ContainsProperty<string>("Name")) ? g.TargetKey.Tag["Name"]: Properties.Resources.NoNameValue)) + "; ");
                }
                if (membersInCarpool.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (string o in membersInCarpool)
                    {
                        sb.Append(o);
                    }
                    // All conflicting names are joined into one string, passed as the single
                    // argument of a fatal AlreadyCarpoolMember error.
                    DataServiceException ex = new DataServiceException("AlreadyCarpoolMember", typeof(CarpoolGroup), new object[] {sb.ToString()});
                    ex.ReasonCode = DataServiceLayerExceptionCode.FatalError;
                    throw ex;
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// CarpoolGroupMember class
    /// </summary>
    [System.Runtime.InteropServices.Guid("AFB70B01-6535-4127-8CE7-041F8ECEB248")]
    [CrossFire.Common.Shared.ClassDescription(typeof(CarpoolGroupMember), "CarpoolGroupMemberDescription")]
    [System.CLSCompliant(false)]
    [System.Runtime.Serialization.DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class CarpoolGroupMember : LanneDex.CrossFire.Common.Objects.GroupMember
    {
    }
}
