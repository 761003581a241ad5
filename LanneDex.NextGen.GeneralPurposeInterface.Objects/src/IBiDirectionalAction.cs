/*
 * Data-service contract for a stored bi-directional action, holding an outgoing message and an
 * acknowledgement message alongside the usual naming, identity and audit fields.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System;
 using System.ComponentModel;
 using LanneDex.CrossFire.Common.Objects;
 
 /// <summary>
 /// Like the device and protocol contracts, and unlike the monitoring point contract, this also
 /// implements IImportableEntity.
 /// </summary>
 public interface IBiDirectionalAction : CrossFire.Common.ObjectDefinitions.IObject, CrossFire.Common.DataServiceLayer.IDataServiceObject, CrossFire.Common.DataServiceLayer.Import.IImportable, CrossFire.Common.DataServiceLayer.Import.IImportableEntity
 {
  string Name { get; set; }
  string Description { get; set; }
  Guid GUID { get; set; }
  DateTime LastModifiedTime { get; set; }
  int LastModifiedByID { get; set; }
  bool Template { get; set; }
  string OutgoingMessage { get; set; }
  string AcknowledgementMessage { get; set; }
 }
}
