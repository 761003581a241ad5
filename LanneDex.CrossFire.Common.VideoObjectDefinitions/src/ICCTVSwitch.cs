/*
 * COM-visible contract for a CCTV switch reached by address and port and polled on a period. It is
 * importable through IImportableEntity as well as implementing the shared object contracts. It
 * refers to a protocol and a time zone and reports its monitor state as a CCTVSwitchMonitorState.
 */
using System;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [ComVisible(true)]
    [Guid("99A927B6-1EA3-4531-B61A-96FBA2205BDB")]

    public interface ICCTVSwitch : IObject, IDataServiceObject, IImportableEntity
    {
        string       Name { get; set; }
        string       Description { get; set; }
        Guid         GUID { get; set; }
        Boolean      Protected { get; set; }
        DateTime     LastModifiedTime { get; set; }
        Int32        LastModifiedByID { get; set; }
        Int32        PartitionID { get; set; }
        string       IPAddress { get; set; }
        Int32        Port { get; set; }
        /// <summary>
        /// The protocol appears both as the integer ProtocolID and as the ObjectKey Protocol. The
        /// interface does not say how the two are kept in step.
        /// </summary>
        Int32        ProtocolID { get; set; }
        ObjectKey    Protocol { get; set; }
        /// <summary>
        /// TimeZoneID and TimeZone pair the same way as ProtocolID and Protocol.
        /// </summary>
        Int32        TimeZoneID { get; set; }
        ObjectKey    TimeZone { get; set; }
        Boolean      SyncEveryHour { get; set; }
        /// <summary>
        /// PollPeriod, PollTimeoutDelay and CommFailureDelay are plain integers whose units the
        /// interface does not fix.
        /// </summary>
        Int32        PollPeriod { get; set; }
        Int32        PollTimeoutDelay { get; set; }
        Int32        CommFailureDelay { get; set; }
        string       CurrentCommand { get; set; }
        Boolean      Online { get; set; }
        Boolean      Template { get; set; }
        /// <summary>
        /// MonitorState has no setter here, so callers using this interface can only read it.
        /// </summary>
        CCTVSwitchMonitorState MonitorState { get; }
        Int32        FolderID { get; set; }
        Boolean      Enabled { get; set; }
    }
}
