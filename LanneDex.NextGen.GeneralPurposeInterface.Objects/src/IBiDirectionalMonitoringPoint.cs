/*
 * Data-service contract for a monitoring point tied to a device through BiDirectionalDeviceID,
 * with five numbered slots, each holding activation and deactivation message references, an
 * activation status and journal text, plus one acknowledgement message.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System;
 using System.ComponentModel;
 using LanneDex.CrossFire.Common.Objects;
 
 /// <summary>
 /// Unlike the action, device and protocol contracts, this one does not implement
 /// IImportableEntity.
 /// </summary>
 public interface IBiDirectionalMonitoringPoint : CrossFire.Common.ObjectDefinitions.IObject, CrossFire.Common.DataServiceLayer.IDataServiceObject, CrossFire.Common.DataServiceLayer.Import.IImportable
 {
  string Name { get; set; }
  string Description { get; set; }
  Guid GUID { get; set; }
  int PartitionID { get; set; }
  DateTime LastModifiedTime { get; set; }
  int LastModifiedByID { get; set; }
  bool Template { get; set; }
  bool Enabled { get; set; }
  int BiDirectionalDeviceID { get; set; }
  /// <summary>
  /// Each slot refers to its message twice, as an int ID and as an ObjectKey; nothing in the
  /// interface links the two.
  /// </summary>
  int ActivationMessageID1 { get; set; }
  CrossFire.Common.Core.ObjectKey ActivationMessage1 { get; set; }
  int DeactivationMessageID1 { get; set; }
  CrossFire.Common.Core.ObjectKey DeactivationMessage1 { get; set; }
  /// <summary>
  /// Status is kept per slot, and a slot that was never set reads ActivationStatus.Unknown, the
  /// zero value.
  /// </summary>
  ActivationStatus ActivatedStatus1 { get; set; }
  string JournalMessage1 { get; set; }
  int ActivationMessageID2 { get; set; }
  CrossFire.Common.Core.ObjectKey ActivationMessage2 { get; set; }
  int DeactivationMessageID2 { get; set; }
  CrossFire.Common.Core.ObjectKey DeactivationMessage2 { get; set; }
  ActivationStatus ActivatedStatus2 { get; set; }
  string JournalMessage2 { get; set; }
  int ActivationMessageID3 { get; set; }
  CrossFire.Common.Core.ObjectKey ActivationMessage3 { get; set; }
  int DeactivationMessageID3 { get; set; }
  CrossFire.Common.Core.ObjectKey DeactivationMessage3 { get; set; }
  ActivationStatus ActivatedStatus3 { get; set; }
  string JournalMessage3 { get; set; }
  int ActivationMessageID4 { get; set; }
  CrossFire.Common.Core.ObjectKey ActivationMessage4 { get; set; }
  int DeactivationMessageID4 { get; set; }
  CrossFire.Common.Core.ObjectKey DeactivationMessage4 { get; set; }
  ActivationStatus ActivatedStatus4 { get; set; }
  string JournalMessage4 { get; set; }
  int ActivationMessageID5 { get; set; }
  CrossFire.Common.Core.ObjectKey ActivationMessage5 { get; set; }
  int DeactivationMessageID5 { get; set; }
  CrossFire.Common.Core.ObjectKey DeactivationMessage5 { get; set; }
  ActivationStatus ActivatedStatus5 { get; set; }
  string JournalMessage5 { get; set; }
  string AcknowledgementMessage { get; set; }
  /// <summary>
  /// Read-only like the device's MonitorState, but typed with the monitoring-point enum, which has
  /// Activated and Deactivated in place of Online and CommFail.
  /// </summary>
  BiDirectionalMonitoringPointMonitorState MonitorState { get; }
 }
}
