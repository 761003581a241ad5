/*
 * Data-service contract for a bi-directional device's configuration: its vendor, partition and
 * folder, a port that is serial or network per PortType, and timing, framing, polling and
 * buffering settings, plus the current action and online status.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System;
 using System.ComponentModel;
 using LanneDex.CrossFire.Common.Objects;
 
 public interface IBiDirectionalDevice : CrossFire.Common.ObjectDefinitions.IObject, CrossFire.Common.DataServiceLayer.IDataServiceObject, CrossFire.Common.DataServiceLayer.Import.IImportable, CrossFire.Common.DataServiceLayer.Import.IImportableEntity
 {
  string Name { get; set; }
  string Description { get; set; }
  Guid GUID { get; set; }
  int PartitionID { get; set; }
  DateTime LastModifiedTime { get; set; }
  int LastModifiedByID { get; set; }
  bool Template { get; set; }
  /// <summary>
  /// VendorType has two separate unknown members, -1 and 0, so an unset Vendor reads as the 0 one.
  /// </summary>
  VendorType Vendor { get; set; }
  bool Enabled { get; set; }
  int PortNumber { get; set; }
  int TimeOutDelayTime { get; set; }
  int CommFailureDelayTime { get; set; }
  /// <summary>
  /// Header and trailer characters are stored as int, not char.
  /// </summary>
  int HeaderCharacter { get; set; }
  int TrailerCharacter { get; set; }
  int DevicePollPeriod { get; set; }
  string PollCommand { get; set; }
  string PollCommandAcknowledgement { get; set; }
  int SendRetryTime { get; set; }
  int MessageBufferSize { get; set; }
  OnlineStatus OnlineStatus { get; set; }
  int FolderID { get; set; }
  bool JournalUnknownMessage { get; set; }
  PortType PortType { get; set; }
  string IPAddress { get; set; }
  int ReconnectionPeriod { get; set; }
  int CurrentActionID { get; set; }
  /// <summary>
  /// MonitorState has no setter, so through this interface it can only be read; the implementation
  /// supplies its value.
  /// </summary>
  BiDirectionalDeviceMonitorState MonitorState { get; }
 }
}
