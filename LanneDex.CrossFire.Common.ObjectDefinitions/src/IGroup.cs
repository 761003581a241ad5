using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    #region IGroup Interface
    /// <summary>
    /// The interface definition for the Group data object.
    /// This interface contains definition of generated and common methods.
    /// </summary>
    [ComVisible(true), Guid("56FF4C6C-7670-45e4-AEC1-53F2744FA3D5")]
    public interface IGroup : IObject, IDataServiceObject, IImportableEntity
    {
        /// <summary>
        /// Gets or sets the Description for the Group object.
        /// </summary>
        string Description
        {
            // Free-text description of the group.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the GroupType for the Group object.
        /// </summary>
        Type GroupType
        {
            // The member type of the group; SupportedRules is asked with a type of this kind.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the GUID for the Group object.
        /// </summary>
        Guid GUID
        {
            // Stable identity of the group.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the LastModifiedByID for the Group object.
        /// </summary>
        int LastModifiedByID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the LastModifiedTime for the Group object.
        /// </summary>
        DateTime LastModifiedTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Name for the Group object.
        /// </summary>
        string Name
        {
            // Display name of the group.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Protected flag for the Group object.
        /// </summary>
        bool Protected
        {
            // Protected groups are marked separately from ordinary ones.
            get;
            set;
        }

        /// <summary>
        /// Gets / Sets the default record usage.
        /// </summary>
        bool DefaultRecord
        {
            // Marks this group as the default record.
            get;
            set;
        }

        /// <summary>
        /// Gets/sets the Template flag for the Group object.
        /// </summary>
        bool Template
        {
            // Marks the group as a template.
            get;
            set;
        }

        /// <summary>
        /// Adds the member to the group members list.
        /// </summary>
        /// <param name="member">The member.</param>
        /// <returns>true if the member is added to the group, otherwise false.</returns>
        bool AddGroupMember(object member);

        /// <summary>
        /// Adds the collection of members into the group.
        /// </summary>
        /// <param name="memberList">The member list.</param>
        /// <returns>true if the members are added, otherwise false.</returns>
        bool AddGroupMembers(IList<object> memberList);

        /// <summary>
        /// Gets or sets the GroupTypeObject for the Group object.
        /// </summary>
        ObjectKey GroupTypeObject
        {
            // Key form of GroupType.
            get;
            set;
        }

        /// <summary>
        /// Loads the group members.
        /// </summary>
        /// <returns></returns>
        bool LoadGroupMembers();

        /// <summary>
        /// Gets or sets the PartitionID for the Group object.
        /// </summary>
        int PartitionID
        {
            // The partition that this group belongs to.
            get; set;
        }

        /// <summary>
        /// Gets or sets the PartitionKey for the Group object.
        /// </summary>
        ObjectKey PartitionKey
        {
            // Key form of PartitionID.
            get;
            set;
        }

        /// <summary>
        /// Gets the locality type.
        /// </summary>
        ConfigurableClassLocalityType GetLocalityType
        {
            // A property despite its "Get" prefix; keep the name as it is, since COM clients bind
            // to it.
            get;
        }
        
        /// <summary>
        /// Gets / Sets the GroupRule for the Group object
        /// </summary>
        string GroupRule
        {
            // Name of the rule in force; it should match the Name of one of the rules from
            // SupportedRules.
            get; set;
        }

        /// <summary>
        /// Gets a list of supported group rules
        /// </summary>
        /// <param name="groupType">Group type from interface </param>
        /// <returns>List of group rules associated with this group</returns>
        List<IGroupRule> SupportedRules(Type groupType);
    }
    #endregion
}
