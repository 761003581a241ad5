namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.ComponentModel;

    /// <summary><para>Interface for the ApprovalRule</para> 
    /// <para>Keep up to date with names in ApprovalRule.cs</para></summary>
    public interface IApprovalRule : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
        
        /// <summary><para>Get/Set the object's ApprovalMethod property. Maps to the 'ApprovalMethod' database column</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.ApprovalRuleMethod ApprovalMethod { get; set; }
        
        /// <summary><para>Get/Set the object's Description property. Maps to the 'Description' database column</para></summary>
        string Description { get; set; }
        
        /// <summary><para>Get/Set the object's GUID property. Maps to the 'GUID' database column</para></summary>
        System.Guid GUID { get; set; }
        
        /// <summary><para>Get/Set the object's IsPrivate property. Maps to the 'IsPrivate' database column</para></summary>
        bool IsPrivate { get; set; }
        
        /// <summary><para>Get/Set the object's LastModifiedByID property. Maps to the 'LastModifiedByID' database column</para></summary>
        int LastModifiedByID { get; set; }
        
        /// <summary><para>Get/Set the object's LastModifiedTime property. Maps to the 'LastModifiedTime' database column</para></summary>
        System.DateTime LastModifiedTime { get; set; }
        
        /// <summary><para>Get/Set the object's Name property. Maps to the 'Name' database column</para></summary>
        string Name { get; set; }
        
        /// <summary><para>Get/Set the object's PartitionID property. Maps to the 'PartitionID' database column</para></summary>
        int PartitionID { get; set; }
        
        /// <summary><para>Get/Set the object's Template property. Maps to the 'Template' database column</para></summary>
        bool Template { get; set; }
        
        /// <summary><para>Get/Set the object's Approvers property</para></summary>
        System.Collections.Generic.IEnumerable<LanneDex.CrossFire.Common.ObjectDefinitions.IApprovalRuleMember> Approvers { get; }
        
        /// <summary><para>Get/Set the object's OverdueApprovers property</para></summary>
        System.Collections.Generic.IEnumerable<LanneDex.CrossFire.Common.ObjectDefinitions.IApprovalRuleMember> OverdueApprovers { get; }
        
        /// <summary><para>Return TaskRequest with members from the rule. If no task, return null.</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.ITaskRequest AssignTaskApprovers(LanneDex.CrossFire.Common.ObjectDefinitions.ITaskRequest taskRequest, LanneDex.CrossFire.Common.Core.ObjectKey lastApproverKey, bool notify = false);
        
        /// <summary><para>Get/Set the object's PartitionKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey { get; set; }
    }
}
