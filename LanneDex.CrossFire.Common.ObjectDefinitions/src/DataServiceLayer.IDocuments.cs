namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the Documents</para> 
    /// <para>Keep up to date with names in Documents.cs</para></summary>
    [Guid("7904EA09-6D2E-429e-8E1A-F4067C91F573")]
	[ComVisible(true)]
	public interface IDocuments : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>Get/Set the object's Description property. Maps to the 'Description' database column</para></summary>
        string Description { get; set; }
        
        /// <summary><para>Get/Set the object's GUID property. Maps to the 'GUID' database column</para></summary>
        System.Guid GUID { get; set; }
        
        /// <summary><para>Get/Set the object's LastModifiedByID property. Maps to the 'LastModifiedByID' database column</para></summary>
        int LastModifiedByID { get; set; }
        
        /// <summary><para>Get/Set the object's LastModifiedTime property. Maps to the 'LastModifiedTime' database column</para></summary>
        System.DateTime LastModifiedTime { get; set; }
        
        /// <summary><para>Get/Set the object's Name property. Maps to the 'Name' database column</para></summary>
        string Name { get; set; }
        
        /// <summary><para>Get/Set the object's ContentOrigin property</para></summary>
        string ContentOrigin { get; }
        
        /// <summary><para>Get/Set the object's DocumentType property. Maps to the 'DocumentType' database column</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.DocumentType DocumentType { get; set; }
        
        /// <summary><para>Get/Set the object's DocumentUrl property. Maps to the 'DocumentUrl' database column</para></summary>
        string DocumentURL { get; set; }
        
        /// <summary><para>Get/Set the object's PartitionID property. Maps to the 'PartitionID' database column</para></summary>
        int PartitionID { get; set; }
        
        /// <summary><para>Get/Set the object's PartitionKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey { get; set; }
        
        /// <summary><para>Get/Set the object's DocumentFile property</para></summary>
        string DocumentFile { get; set; }
        
        /// <summary><para>Get/Set the object's DocumentContent property</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.IDocumentContent DocumentContent { get; set; }
        
        /// <summary><para>Get/Set the object's DocumentBlob property</para></summary>
        byte[] DocumentBlob { get; set; }
        
        /// <summary><para>Create a file after extracting document content values from database</para></summary>
        string CreateDocumentTempFile();
        
        /// <summary><para>Create a browsable file, for creating it in a temporary directory, that can be found on the WebServers default website</para></summary>
        System.Uri CreateBrowsableURL();
        
        /// <summary><para>Import a document content file from the given file path</para></summary>
        void ImportDocumentContent(string filePath);
        
        /// <summary><para>Load the container object from the DocumentContent ID if any exist</para></summary>
        void LoadContainer();
    }
}
