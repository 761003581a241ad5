namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;

    /// <summary><para>Interface for the CustomFieldList</para></summary>
    public interface ICustomFieldList : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>Get/Set the object's GUID property</para></summary>
        System.Guid GUID { get; set; }
        
        /// <summary><para>Get/Set the object's PartitionID property</para></summary>
        int PartitionID { get; set; }
        
        /// <summary><para>Get/Set the object's PartitionKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey { get; set; }
        
        /// <summary><para>Get/Set the object's OwnerID property</para></summary>
        int OwnerID { get; set; }
        
        /// <summary><para>Get/Set the object's OwnerType property</para></summary>
        System.Type OwnerType { get; set; }
        
        /// <summary><para>Get/Set the object's PrimaryObjectType property</para></summary>
        string PrimaryObjectType { get; set; }
        
        /// <summary><para>Get/Set the object's XmlEncodedFieldList property</para></summary>
        string XmlEncodedFieldList { get; set; }
        
        /// <summary><para>Return the field list as the requested type</para></summary>
        TFieldList GetFieldList<TFieldList>() where TFieldList : class;
        
        /// <summary><para>Store the given field list</para></summary>
        void SetFieldList(object fieldList);
    }
}
