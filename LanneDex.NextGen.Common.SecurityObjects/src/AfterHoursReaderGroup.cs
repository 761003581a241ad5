/*
 * Models an after-hours reader group: a set of normal readers tied to one enabling reader, which
 * points back to the group through its AfterHoursGroupID. Validate rejects template groups. It
 * then gathers the new, non-deleted members into _newMembers, which ValidateEnablingReader and
 * ValidateMembershipUniqueness read, so those two must run after that assignment. The checks
 * reject enabling readers as members, reject readers already in another after-hours group, and
 * require every member to share one time zone, including the enabling reader's zone when one
 * exists. Delete is refused while any iStarReader still references the group.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics.Contracts;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;

    using TimeZone = LanneDex.CrossFire.Common.Objects.TimeZone;

    #endregion

    /// <summary>
    /// Represents an afterhourse reader group. This grouping mechanism allows
    /// a single reader that acts as a afterhours enabling reader to be selected
    /// and associated with a set of normal readers that are grouped together under
    /// this object.
    /// </summary>
    [Guid("335B0D2F-D3FC-4C3B-84E0-7D08FC26E60E")]
    [DataContract(Namespace = "LanneDex.Nextgen.Common.SecurityObjects")]
    [ConfigurableClass(IsGroupable = false, LocalityType = ConfigurableClassLocalityType.Both)]
    [ClassDescription(typeof(AfterHoursReaderGroup), "AfterHoursReaderGroupDescription")]
    [CLSCompliant(false)]

    [ShowAssociation(typeof(iStarReader), "AfterHoursGroupID", "ObjectID")]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.GroupMember", "ObjectID", "GroupID", 25)]
    public class AfterHoursReaderGroup : Group
    {
        #region Fields

        /// <summary>
        /// New members collected by Validate. It stays null until Validate runs, and only the two
        /// private checks called from Validate read it.
        /// </summary>
        private List<GroupMember> _newMembers;

        #endregion

        #region Overridden Properties

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        [SimpleQueryValueAdapter(PersistentClassType = typeof(AfterHoursReaderGroup))]
        public override string Name
        {
            get
            {
                // Delegates straight to the base; the override only adds the query adapter
                // attribute shown above.
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this group is a template.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.AlwaysVisible)]
        [Configurable(ConfigurableParams.HWAdd | ConfigurableParams.HWEdit)]
        public override bool Template
        {
            get
            {
                // The indexer yields null for a never-set value, which is read as false rather
                // than cast.
                object template = this["Template"];

                if (template == null)
                {
                    return false;
                }

                return (bool)template;
            }
            set
            {
                this["Template"] = value;
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Overridden Initialize method from the base class.
        /// </summary>
        /// <param name="loadAggregateCollection">Flag indicating whether the aggregate collection should be loaded</param>
        protected override void Initialize(bool loadAggregateCollection)
        {
            // Checked before base.Initialize, so a template group is rejected before anything is
            // loaded.
            if (this.Template)
            {
                DataServiceException ex = new DataServiceException("AHRGroupCannotBeTemplate", this.ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidOperation;
                throw ex;
            }

            base.Initialize(loadAggregateCollection);

            // GroupType is forced only for new objects; loaded groups keep their stored value.
            if (this.State == ObjectState.New)
            {
                // For a new object the GroupType is always a Reader
                this.GroupType = typeof(iStarReader);
            }
        }

        /// <summary>
        /// Overridden Validate methodfrom the base class
        /// </summary>
        /// <exception>Throws a data service exception if the name is unsupported or already used</exception>
        protected override void Validate()
        {
            // Base validation runs first, so its errors take precedence over the after-hours
            // rules.
            base.Validate();

            if (this.Template)
            {
                DataServiceException ex = new DataServiceException("AHRGroupCannotBeTemplate", this.ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidOperation;
                throw ex;
            }

            // Only members added in this edit are collected; existing members are not rechecked
            // for enabling-reader or uniqueness conflicts.
            _newMembers = Container.OfType<GroupMember>()
                         .Where(m => m.State == ObjectState.New && !m.MarkForDeletion)
                         .ToList();
            
            this.ValidateEnablingReader();
            this.ValidateMembershipUniqueness();
            this.ValidateTimeZones();
        }

        /// <summary>
        /// Validates the group members are all in the same timezone and if there is an enabling reader
        /// they are all in the same timezone.
        /// </summary>
        /// <param name="timeZoneID">Timezone ID of the enabling reader</param>
        public void ValidateTimeZones(int timeZoneID = -1)
        {
            // -1 means no zone was passed in. The enabling reader is queried here, and a second
            // time on the next line when found. A new group gets null, so the reference zone then
            // comes from the members.
            if (timeZoneID == -1 && AfterHoursEnablingReader() != null)
            {
                timeZoneID = AfterHoursEnablingReader().TimeZoneID;
            }

            // Zone 0 is mapped to the host zone, so a reader set to 0 and one set explicitly to
            // the host zone compare equal.
            timeZoneID = timeZoneID == 0 ? TimeZone.GetHostTimeZone() : timeZoneID;

            // Unlike the other checks, this covers every non-deleted member, old and new.
            foreach (GroupMember member in Container.OfType<GroupMember>().Where(m => !m.MarkForDeletion).ToList())
            {
                var reader = ClientServerConnection.Instance.FindObject(typeof(Reader), member.TargetObjectID, false) as Reader;

                // With no reference zone yet, the first member with a non-negative zone sets it.
                // Example: enabling reader 0 and host zone 5 give a reference of 5; a member at 0
                // maps to 5 and passes, while a member at 7 throws with that reader's name.
                if (timeZoneID == -1 && reader.TimeZoneID >= 0)
                {
                    timeZoneID = reader.TimeZoneID == 0 ? TimeZone.GetHostTimeZone() : reader.TimeZoneID;
                }

                // The same 0-to-host mapping is applied to each member before comparing.
                int readerTimezoneId = reader.TimeZoneID == 0 ? TimeZone.GetHostTimeZone() : reader.TimeZoneID;

                if (readerTimezoneId != timeZoneID)
                {
                    DataServiceException ex = new DataServiceException("AHRGroupMemberWrongTimezone", this.ClassType, reader.Name);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InvalidOperation;
                    throw ex;
                }
            }
        }

        #endregion

        #region Private Methods

        private void ValidateEnablingReader()
        {
            // Target IDs of the new members only, for comparison against every reader flagged as
            // enabling.
            List<int> memberIDs = _newMembers.Select(i => i.TargetObjectID).ToList();

            // Fetches only the ObjectID and Name columns of all enabling readers system-wide.
            DataServiceCollection enablingReaders = ClientServerConnection.Instance.FindCollection(typeof(Reader), "IsEnablingReader = 1", null, new string[] { "ObjectID", "Name" }) as DataServiceCollection;

            if (enablingReaders.Count == 0)
            {
                return;
            }

            foreach (DataRow readerRow in enablingReaders.DataTable.Rows)
            {
                // Throws at the first enabling reader found among the new members, naming it.
                if (memberIDs.Contains((int)readerRow["ObjectID"]))
                {
                    DataServiceException ex = new DataServiceException("AHRGroupMemberExcludeEnabling", this.ClassType, (string)readerRow["Name"]);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InvalidOperation;
                    throw ex;
                }
            }
        }

        private void ValidateMembershipUniqueness()
        {
            // Every other after-hours group, excluding this one by ObjectID so the group does not
            // conflict with itself.
            DataServiceCollection afterHoursReaderGroups = ClientServerConnection.Instance.FindCollection(typeof(AfterHoursReaderGroup), "ObjectID <> ?", new object[] { ObjectID }, new string[] { "ObjectID", "Name" }) as DataServiceCollection;
            DataServiceCollection members = null;
            
            foreach (DataRow afterHoursReaderGroupRow in afterHoursReaderGroups.DataTable.Rows)
            {
                foreach (GroupMember member in _newMembers)
                {
                    // One query per pair of group and new member; for example, 10 groups and 3 new
                    // members issue 30 queries.
                    members = ClientServerConnection.Instance.FindCollection(typeof(GroupMember), "TargetObjectID = ? AND GroupID = ?", new object[] { member.TargetObjectID, (int)afterHoursReaderGroupRow["ObjectID"] }, new string[] { "ObjectID" }, CollectionOptions.DisableUpdateDeleteQuery) as DataServiceCollection;
               
                    if (members.Count > 0)
                    {
                        string targetName = string.Empty;

                        // Falls back to loading the iStarReader when the member carries no usable
                        // name in its target key tag.
                        if (string.IsNullOrEmpty(member.TargetObjectName) || member.TargetKey == null || member.TargetKey.Tag == null || !member.TargetKey.Tag.ContainsKey("Name"))
                        {
                            iStarReader targetReader = ClientServerConnection.Instance.FindObject(typeof(iStarReader), member.TargetObjectID, false) as iStarReader;
                            targetName = targetReader.Name;
                        }
                        else
                        {
                            targetName = member.TargetObjectName;
                        }
                      
                        // The message carries both the conflicting group's name and the reader's
                        // name.
                        DataServiceException ex = new DataServiceException("AHRGroupMembersUniqueness", this.ClassType, (string)afterHoursReaderGroupRow["Name"], targetName);
                        ex.ReasonCode = DataServiceLayerExceptionCode.InvalidOperation;
                        throw ex;
                    }
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Return the Afterhours enabling reader for this group
        /// </summary>
        /// <exception cref="System.Exception">Occurs when the query fails</exception>
        /// <returns>The enabling reader object</returns>
        public iStarReader AfterHoursEnablingReader()
        {
            if (this.State == ObjectState.New)
            {
                // At this stage the ObjectId won't resolve
                return null;
            }

            try
            {
                string query = "AfterHoursGroupID = ?";
                object[] parameters = new object[] { ObjectID };

                // Finds the reader whose AfterHoursGroupID points at this group.
                iStarReader reader = ClientServerConnection.Instance.FindObject(typeof(iStarReader), query, parameters, true) as iStarReader;

                return reader;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Return the ObjectID of the afterhours enabling reader for this group
        /// </summary>
        public int AfterHoursEnablingReaderID
        {
            get
            {
                // Each read of this property runs a fresh query through AfterHoursEnablingReader.
                iStarReader enablingReader = AfterHoursEnablingReader();

                if (enablingReader == null)
                {
                    // 0 stands for no enabling reader, which includes every new group.
                    return 0;
                }

                return enablingReader.ObjectID;
            }
        }

        /// <inheritdoc/>
        protected override void Delete()
        {
            // Check there is no afterhours enabling reader linked
            IDataServiceCollection readersUsingThisGroup = ClientServerConnection.Instance.FindCollection(typeof(iStarReader), "AfterHoursGroupID = ?", new object[] { ObjectID }, null, CollectionOptions.DisableUpdateDeleteQuery | CollectionOptions.DisableCaching) as IDataServiceCollection;

            // A null result is treated the same as no linked readers.
            if (readersUsingThisGroup != null && readersUsingThisGroup.Count > 0)
            {
                DataServiceException ex = new DataServiceException("GroupLinkedToAfterHoursReader", this.ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidOperation;
                throw ex;
            }

            // Base deletion runs only once no reader references the group.
            base.Delete();
        }

        #endregion
    }
}
