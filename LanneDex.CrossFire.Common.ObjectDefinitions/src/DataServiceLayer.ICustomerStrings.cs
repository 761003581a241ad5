namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using System;

    /// <summary>
    /// There is one translated string for each owner, language and ResourceID. OwnerClassType
    /// together with OwnerObjectID identifies the owner, and PartitionID scopes the row.
    /// </summary>
    public interface ICustomerStrings : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>Get/Set the object's OwnerClassType property</para></summary>
        System.Type OwnerClassType { get; set; }
        
        /// <summary><para>Get/Set the objects PartitionID property. Maps to the 'PartitionID' database column</para></summary>
        int PartitionID { get; set; }
        
        /// <summary><para>Get/Set the objects OwnerObjectID property. Maps to the 'OwnerObjectID' database column</para></summary>
        int OwnerObjectID { get; set; }
        
        /// <summary><para>Get/Set the objects Language property. Maps to the 'Language' database column</para></summary>
        string Language { get; set; }
        
        /// <summary><para>Get/Set the objects ResourceID property. Maps to the 'ResourceID' database column</para></summary>
        int ResourceID { get; set; }
        
        /// <summary><para>Get/Set the objects TranslatedString property. Maps to the 'TranslatedString' database column</para></summary>
        string TranslatedString { get; set; }
    }
}
