using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// ISCReader
    /// </summary>
	[System.Runtime.InteropServices.GuidAttribute("27636A2C-33E3-4ee4-8B22-8ABAE7181D5B")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public interface IISCReader : IReader, IControllerReference, IMaintenanceMode, IImportable
	{
        /// <summary>
        /// ControllerObjectKey
        /// </summary>
        ObjectKey ControllerObjectKey { get; set; }
        
        /// <summary>
        /// BadReadLimit
        /// </summary>
		byte BadReadLimit{get;set;}
        
        /// <summary>
        /// InvalidCardLimit
        /// </summary>
        int InvalidCardLimit { get; set; }
        
        /// <summary>
        /// DuressCode
        /// </summary>
		string DuressCode { get; set; }
        
        /// <summary>
        /// LEDControllLine
        /// </summary>
        ReaderLEDConfigType LEDControllLine { get; set; }
        
        /// <summary>
        /// ReverseRead
        /// </summary>
        ReverseReadType ReverseRead { get; set; }
	}
}
