namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Stores digital files (such as pictures,excel files)</para></summary>
    [Guid("0A72D3BB-8BA3-4b3c-98B0-487524F846D7")]
	[ComVisible(true)]
	public interface IDocumentContent : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
        
        /// <summary><para>Get/Set the object's GUID property. Maps to the 'GUID' database column</para></summary>
        System.Guid GUID { get; set; }
        
        /// <summary><para>Get/Set the object's DocumentBlob property. Maps to the 'DocumentBlob' database column</para></summary>
        byte[] DocumentBlob { get; set; }
        
        /// <summary><para>Get/Set the object's DocumentID property. Maps to the 'DocumentID' database column</para></summary>
        int DocumentID { get; set; }
        
        /// <summary><para>Get/Set the object's DocumentKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey DocumentKey { get; set; }
    }
}
