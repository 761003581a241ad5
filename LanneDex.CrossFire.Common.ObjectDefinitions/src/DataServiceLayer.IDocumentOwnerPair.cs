namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;

    /// <summary>
    /// Links one document to one owner by DocumentID and OwnerID. Document and DocumentType are
    /// read-only and resolved from DocumentID/DocumentKey, so set the ID or key to change the link.
    /// </summary>
    public interface IDocumentOwnerPair : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>Get/Set the object's Document property</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.IDocuments Document { get; }
        
        /// <summary><para>Get/Set the objects DocumentID property. Maps to the 'DocumentID' database column</para></summary>
        int DocumentID { get; set; }
        
        /// <summary><para>Get/Set the object's DocumentKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey DocumentKey { get; set; }
        
        /// <summary><para>Get/Set the object's DocumentType property</para></summary>
        System.Type DocumentType { get; }
        
        /// <summary><para>Get/Set the objects OwnerID property. Maps to the 'OwnerID' database column</para></summary>
        int OwnerID { get; set; }
    }
}
