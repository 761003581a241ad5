namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using System;

    /// <summary><para>Interface for the ApprovalRuleMember</para></summary>
    public interface IApprovalRuleMember
	{
        
        /// <summary><para>Get/Set the objects ApprovalRuleID property</para></summary>
        int ApprovalRuleID { get; set; }
        
        /// <summary><para>Get/Set the objects Level property</para></summary>
        int Level { get; set; }
        
        /// <summary><para>Get/Set the objects ListID property</para></summary>
        int ListID { get; set; }
        
        /// <summary><para>Get/Set the objects MaximumExpirationInterval property</para></summary>
        int MaximumExpirationInterval { get; set; }
        
        /// <summary><para>Get/Set the objects Op property</para></summary>
        int Op { get; set; }
        
        /// <summary><para>Get/Set the objects Order property</para></summary>
        int Order { get; set; }
        
        /// <summary><para>Get/Set the objects Required property</para></summary>
        int Required { get; set; }
        
        /// <summary><para>Get/Set the objects SuperListID property</para></summary>
        int SuperListID { get; set; }
        
        /// <summary><para>Get/Set the objects TargetName property</para></summary>
        string TargetName { get; set; }
        
        /// <summary><para>Get/Set the objects TargetGUID property</para></summary>
        System.Guid TargetGUID { get; set; }
        
        /// <summary><para>Get/Set the objects TargetID property</para></summary>
        int TargetID { get; set; }
        
        /// <summary><para>Get/Set the objects TargetType property</para></summary>
        System.Type TargetType { get; set; }
        
        /// <summary><para>Get/Set the objects TargetKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey TargetKey { get; set; }
    }
}
