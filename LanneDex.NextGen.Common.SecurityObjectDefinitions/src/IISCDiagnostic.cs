using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IISCDiagnostic
    /// </summary>
    [System.Runtime.InteropServices.Guid("DCF8EBB6-3618-403b-B504-848CE4F1E330")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IISCDiagnostic : IDataServiceObject
    {
        /// <summary>
        /// Function
        /// </summary>
        ISCDiagnosticFunction Function { get; set; }
        
        /// <summary>
        /// ISCObjectKey
        /// </summary>
        ObjectKey ISCObjectKey { get; set; }
        
        /// <summary>
        /// GUID
        /// </summary>
        Guid GUID { get; }
        
        /// <summary>
        /// RamTestResults
        /// </summary>
        ISCDiagnosticTestResults RamTestResults { get; set; }
        
        /// <summary>
        /// ResetCommResults
        /// </summary>
        ISCDiagnostResetResults ResetCommResults { get; set; }
        
        /// <summary>
        /// ResetEventListResults
        /// </summary>
        ISCDiagnostResetResults ResetEventListResults { get; set; }
        
        /// <summary>
        /// ResetAllResults
        /// </summary>
        ISCDiagnostResetResults ResetAllResults { get; set; }
        
        /// <summary>
        /// EnabledStatusResults
        /// </summary>
        ISCDiagnostEnabledStatus EnabledStatusResults { get; set; }
        
        /// <summary>
        /// VerifyDBResults
        /// </summary>
        ISCDiagnosticTestResults VerifyDBResults { get; set; }
        
        /// <summary>
        /// SoftwareVersion
        /// </summary>
        string SoftwareVersion { get; set; }
        
        /// <summary>
        /// QueryConfigResult
        /// </summary>
        ISCDiagnosticTestResults QueryConfigResult { get; set; }
        
        /// <summary>
        /// BoardStatusSlotNumber
        /// </summary>
        short BoardStatusSlotNumber { get; set; }
        
        /// <summary>
        /// BoardStatusResult
        /// </summary>
        ISCDiagnosticTestResults BoardStatusResult { get; set; }
        
        /// <summary>
        /// BoardType
        /// </summary>
        ISCBoardTypes BoardType { get; set; }
        
        /// <summary>
        /// NetworkStatusResult
        /// </summary>
        ISCDiagnosticTestResults NetworkStatusResult { get; set; }
        
        /// <summary>
        /// SetAddressResult
        /// </summary>
        ISCDiagnosticTestResults SetAddressResult { get; set; }
        
        /// <summary>
        /// GetAddressResult
        /// </summary>
        ISCDiagnosticTestResults GetAddressResult { get; set; }
	}
}
