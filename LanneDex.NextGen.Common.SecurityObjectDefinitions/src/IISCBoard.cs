using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// ISCBoard
    /// </summary>
	[System.Runtime.InteropServices.GuidAttribute("A270888C-456C-4f59-9613-24E2E900C7E0")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public interface IISCBoard : IObject, IDataServiceObject, IImportable
	{
        /// <summary>
        /// Name
        /// </summary>
        /// <remarks>
        /// IMPORTANT: due to how we handle templates during CreateFromTemplate we have to duplicate Name and descriptions accrose objects.
        /// </remarks>
		string Name{get;set;}

        /// <summary>
        /// Description
        /// </summary>
        /// <remarks>
        /// IMPORTANT: due to how we handle templates during CreateFromTemplate we have to duplicate Name and descriptions accrose objects.
        /// </remarks>
		string Description{get;set;}

        /// <summary>
        /// GUID
        /// </summary>
		Guid GUID{get;set;}

        /// <summary>
        /// Protected
        /// </summary>
        bool Protected { get; set; }

        /// <summary>
        /// LastModifiedTime
        /// </summary>
        DateTime LastModifiedTime { get; set; }

        /// <summary>
        /// LastModifiedByID
        /// </summary>
        int LastModifiedByID { get; set; }

        /// <summary>
        /// PartitionID
        /// </summary>
        int PartitionID { get; set; }

        /// <summary>
        /// ControllerID
        /// </summary>
		int ControllerID{get;set;}
        
        /// <summary>
        /// SlotNumber
        /// </summary>
        int SlotNumber { get; set; }
        
        /// <summary>
        /// BoardType
        /// </summary>
		ISCBoardTypes BoardType{get;set;}

        /// <summary>
        /// ParentID
        /// </summary>
        int ParentID { get; set; }
        
        /// <summary>
        /// ParentClassType
        /// </summary>
        Type ParentClassType { get; set; }

        /// <summary>
        /// Controller
        /// </summary>
        IDataServiceObject Controller { get; }

        /// <summary>
        /// PartitionKey - Partition this board belongs to.
        /// </summary>
        ObjectKey PartitionKey { get; set; }
	}
}
