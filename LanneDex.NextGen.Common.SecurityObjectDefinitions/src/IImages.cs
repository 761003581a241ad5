using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IImages - Interface to access underlying access IImages objects.
    /// </summary>
	[System.Runtime.InteropServices.GuidAttribute("149B8552-41DB-4149-8A5F-856B5CB99671")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public interface IImages : IObject, IDataServiceObject, IImportable
	{
		/// <summary>
		/// Description
		/// </summary>
		string Description {get;set;}

		/// <summary>
		/// GUID
		/// </summary>
		Guid GUID {get;set;}

		/// <summary>
		/// LastModifiedByID
		/// </summary>
		int LastModifiedByID {get;set;}

		/// <summary>
		/// LastModifiedTime
		/// </summary>
		DateTime LastModifiedTime {get;set;}

		/// <summary>
		/// Name
		/// </summary>
		string Name {get;set;}

		/// <summary>
		/// Protected
		/// </summary>
		bool Protected {get;set;}

        /// <summary>
        /// Image
        /// </summary>
        byte[] Image { get; set; }

        /// <summary>
        /// ImageType
        /// </summary>
        ImageType ImageType { get; set; }

        /// <summary>
        /// ParentID
        /// </summary>
        int ParentID { get; set; }

        /// <summary>
        /// ParentClassType
        /// </summary>
        Type ParentClassType { get; set; }

        /// <summary>
        /// ParentObjectKey
        /// </summary>
        ObjectKey ParentObjectKey { get; set; }

        /// <summary>
        /// Parent of this image
        /// </summary>
        IDataServiceObject Parent { get; }

		/// <summary>
		/// Primary
		/// </summary>
		bool Primary {get;set;}

		/// <summary>
		/// Thumbnail
		/// </summary>
		byte[] Thumbnail {get;set;}

		/// <summary>
		/// Image
		/// </summary>
		System.Drawing.Image GetImage();

		/// <summary>
		/// Images
		/// </summary>
		void LoadImageFile(string filePath);

        /// <summary>
        /// ImageCaptureDate
        /// </summary>
        DateTime ImageCaptureDate { get; set; }

        /// <summary>
        /// OwnerName
        /// </summary>
        string OwnerName { get; }

        /// <summary>
        /// GetOwnerName
        /// </summary>
        string GetOwnerName();

        /// <summary>
		/// Returns default image size when not specified in datastore.
		/// </summary>
		int GetFixedImageSize();
		
        /// <summary>
		/// Return default image size or supplied image size specified in the datastore.
		/// </summary>
		int GetImageSize();
		
        /// <summary>
		/// This function checks if the current image is of same size as it is supposed to be.
		/// </summary>
		bool ValidateImageSize();

        /// <summary>
        /// PartitionID
        /// </summary>
        int PartitionID { get; set; }

        /// <summary>
        /// PartitionKey - Partition this image belongs to.
        /// </summary>
        ObjectKey PartitionKey { get; set; }
	}
}
