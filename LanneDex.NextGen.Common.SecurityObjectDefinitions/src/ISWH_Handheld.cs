namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using LanneDex.CrossFire.Common.DataServiceLayer.Import;
	using System;
	using System.Runtime.InteropServices;
	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.ObjectDefinitions;

	/// <summary>
	/// Represents interface to manipulate underlying <see cref="LORMEZA_HandheldDataView"/> class 
	/// instance.
	/// </summary>
	[Guid("8EA1899F-FC83-41c3-9D4B-802619E4C7B2")]
	[ComVisible(true)]
	public interface ISWH_Handheld :
		IObject,
		IDataServiceObject,
		IImportableEntity,
		IImportable,
		IMaintenanceMode
	{
		/// <summary>
		/// Specifies name
		/// </summary>
		string Name
		{
			// Name, GUID, PartitionID, LastModifiedTime and LastModifiedByID repeat across these
			// COM-visible interfaces; keep their types the same in each.
			get;
			set;
		}

		/// <summary>
		/// Specifies description
		/// </summary>
		string Description
		{
			get;
			set;
		}

		/// <summary>
		/// Specifies GUID
		/// </summary>
		Guid GUID
		{
			get;
			set;
		}

		/// <summary>
		/// Specifies a value indicating whether object is protected.
		/// </summary>
		bool Protected
		{
			get;
			set;
		}

		/// <summary>
		/// Specifies object partition identifier
		/// </summary>
		int PartitionID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets last data modification time.
		/// </summary>
		DateTime LastModifiedTime
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets ID of the operator who last modified the record.
		/// </summary>
		int LastModifiedByID
		{
			get;
			set;
		}

		/// <summary>
		/// Specifies a value indicating whether object is a template.
		/// </summary>
		bool Template
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets ID of the folder where object is stored.
		/// </summary>
		int FolderID
		{
			get;
			set;
		}
        
        /// <summary>
        /// Gets or sets a value indicating the handheld auto accept property.
        /// </summary>
        bool AutoAccept
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating handheld warn/ignore property.
        /// </summary>
        bool WarnIgnore
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld run live property.
        /// </summary>
        bool RunLive
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld scale image property.
        /// </summary>
        bool ScaleImage
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld enable schedule property.
        /// </summary>
        bool EnableSchedule
        {
            get;
            set;
        }
         /// <summary>
        /// Gets or sets a value indicating the handheld card refresh rate property.
        /// </summary>
        int CardRefreshRate
        {
            // A plain int with no unit stated in this contract; callers must agree on its unit.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld query identifier.
        /// </summary>
        int QueryID
        {
            // Stored as a bare identifier; zero is not given any special meaning by this
            // interface.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld reload time.
        /// </summary>
        DateTime ReloadTime
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld tag name.
        /// </summary>
        string TagName
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld application id.
        /// </summary>
        int ApplicationID
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld card format.
        /// </summary>
        int CardFormat
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld card read key.
        /// </summary>
        int CardReadKey
        {
            // Stored as an int, not as key bytes.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld block no.
        /// </summary>
        int BlockNo
        {
            // BlockNo, SectorNo and CardBlockNo are independent ints; this interface does not
            // check them against each other or against EnableMiFareCardSector.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld sector no.
        /// </summary>
        int SectorNo
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld card block no.
        /// </summary>
        int CardBlockNo
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld enable mifare card sector property.
        /// </summary>
        bool EnableMiFareCardSector
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating the handheld enable data base download property.
        /// </summary>
        bool EnableDataBaseDownload
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating the handheld enable finger print property.
        /// </summary>
        bool EnableFingerPrint
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating the handheld enroll multi finger print property.
        /// </summary>
        bool EnrollMultipleFingerPrintsPerCard
        {
            // Separate from EnableFingerPrint; nothing here makes one depend on the other.
            get;
            set;
        }
	}
}
