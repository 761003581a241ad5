/*
 * Declares a COM-visible pairing of a person with a custom clearance, with read-only name,
 * description and partition strings.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
  [Guid("8E307629-E3C7-46EE-85CB-596CAA2FE53F")]
  [ComVisible(true)]
  public interface IPersonnelCustomClearancePair : IPersonnelClearancePairBase, IObject, IDataServiceObject
  {
    /// <summary>
    /// Mirrors the timed pairing's clearance members but is typed as ICustomClearance, and it has
    /// no time window or GUID members.
    /// </summary>
    ICustomClearance Clearance { get; set; }
    String ClearanceName { get; }
    String ClearanceDescription { get; }
    String ClearancePartition { get; }
  }
}
