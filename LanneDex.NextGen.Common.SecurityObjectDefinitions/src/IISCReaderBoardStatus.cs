using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IISCReaderBoardStatus
    /// </summary>
    [System.Runtime.InteropServices.Guid("20D9DB83-86EF-4616-BAA2-73AF1F5E962E")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IISCReaderBoardStatus : IDataServiceObject
    {
        /// <summary>
        /// ControllerName
        /// </summary>
        string ControllerName { get; set; }
        
        /// <summary>
        /// SlotNumber
        /// </summary>
        short SlotNumber { get; set; }
        
        /// <summary>
        /// BoardRevision
        /// </summary>
        short BoardRevision { get; set; }
        
        /// <summary>
        /// Reader1LastSite
        /// </summary>
        short Reader1LastSite { get; set; }
        
        /// <summary>
        /// Reader1LastCard
        /// </summary>
        long Reader1LastCard { get; set; }
        
        /// <summary>
        /// Reader1LastIssue
        /// </summary>
        short Reader1LastIssue { get; set; }
        
        /// <summary>
        /// Reader1RexState
        /// </summary>
        byte Reader1RexState { get; set; }
        
        /// <summary>
        /// Reader1RexRaw
        /// </summary>
        byte Reader1RexRaw { get; set; }
        
        /// <summary>
        /// Reader1DoorState
        /// </summary>
        byte Reader1DoorState { get; set; }
        
        /// <summary>
        /// Reader1DoorRaw
        /// </summary>
        byte Reader1DoorRaw { get; set; }
        
        /// <summary>
        /// Reader1StrikeTest
        /// </summary>
        byte Reader1StrikeTest { get; set; }
        
        /// <summary>
        /// Reader1StrikeState
        /// </summary>
        byte Reader1StrikeState { get; set; }
        
        /// <summary>
        /// Reader1LED1Test
        /// </summary>
        byte Reader1LED1Test { get; set; }
        
        /// <summary>
        /// Reader1LED1State
        /// </summary>
        byte Reader1LED1State { get; set; }
        
        /// <summary>
        /// Reader1LED2Test
        /// </summary>
        byte Reader1LED2Test { get; set; }
        
        /// <summary>
        /// Reader1LED2State
        /// </summary>
        byte Reader1LED2State { get; set; }
        
        /// <summary>
        /// Reader2LastSite
        /// </summary>
        short Reader2LastSite { get; set; }
        
        /// <summary>
        /// Reader2LastCard
        /// </summary>
        long Reader2LastCard { get; set; }
        
        /// <summary>
        /// Reader2LastIssue
        /// </summary>
        short Reader2LastIssue { get; set; }
        
        /// <summary>
        /// Reader2RexState
        /// </summary>
        byte Reader2RexState { get; set; }
        
        /// <summary>
        /// Reader2RexRaw
        /// </summary>
        byte Reader2RexRaw { get; set; }
        
        /// <summary>
        /// Reader2DoorState
        /// </summary>
        byte Reader2DoorState { get; set; }
        
        /// <summary>
        /// Reader2DoorRaw
        /// </summary>
        byte Reader2DoorRaw { get; set; }
        
        /// <summary>
        /// Reader2StrikeTest
        /// </summary>
        byte Reader2StrikeTest { get; set; }
        
        /// <summary>
        /// Reader2StrikeState
        /// </summary>
        byte Reader2StrikeState { get; set; }
        
        /// <summary>
        /// Reader2LED1Test
        /// </summary>
        byte Reader2LED1Test { get; set; }
        
        /// <summary>
        /// Reader2LED1State
        /// </summary>
        byte Reader2LED1State { get; set; }
        
        /// <summary>
        /// Reader2LED2Test
        /// </summary>
        byte Reader2LED2Test { get; set; }
        
        /// <summary>
        /// Reader2LED2State
        /// </summary>
        byte Reader2LED2State { get; set; }
        
        /// <summary>
        /// GPInputState
        /// </summary>
        byte[] GPInputState { get; set; }
        
        /// <summary>
        /// GPInputRaw
        /// </summary>
        byte[] GPInputRaw { get; set; }
        
        /// <summary>
        /// GPOutputTest
        /// </summary>
        byte[] GPOutputTest { get; set; }
        
        /// <summary>
        /// GPOutputState
        /// </summary>
        byte[] GPOutputState { get; set; }
	}
}
