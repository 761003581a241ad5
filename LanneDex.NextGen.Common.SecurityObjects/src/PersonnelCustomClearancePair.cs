/*
 * Pairs a personnel record with a custom clearance by ID and exposes the clearance's name,
 * description and partition for display. The Clearance getter resolves the clearance once through
 * ClientServerConnection and caches it in _clearance, which the display properties, NotAvailable
 * and validation all reuse. Display properties fall back to the NoPrivilege resource text, or an
 * empty description, when no clearance resolves. ObjectAuditInfo builds on the base audit record
 * by filling in the owning personnel and the clearance as the added or removed reference.
 */
using System;
using System.Collections;
using System.Xml;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using System.Diagnostics.CodeAnalysis;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Represents a pairing of Personnel and Custom Clearance [Advanced Security].
    /// </summary>
    [LanneDex.CrossFire.Common.DataServiceLayer.ForceDirtyOnAggregate]
    [LanneDex.CrossFire.Common.DataServiceLayer.ObjectKeyTagPropertiesAttribute(new string[] {
        "PersonnelID",
        "ClearanceID",
        "ProcessingOrder",
        "NumberOfChangesThisTransaction",
        "ParentIsDeleted",
        "TransactionIdentifier"}
        )]
    [CLSCompliant(false)]
    [System.Runtime.InteropServices.Guid("E1DD0A05-0791-46C8-8116-775DD636E0F5")]
    [ClassDescription(typeof(PersonnelCustomClearancePair), "PersonnelCustomClearancePairDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class PersonnelCustomClearancePair : PersonnelClearancePairBase, IPersonnelCustomClearancePair, IPersonnelClearancePairBase
    {
        // Cache of the resolved clearance, null until the setter runs or the getter finds the
        // object; the properties below read it directly after calling Clearance.
        ICustomClearance _clearance;

        /// <summary>
        /// The Custom Clearance in the pair.
        /// </summary>
        public ICustomClearance Clearance
        {
            get
            {
                if (_clearance != null)
                {
                    return _clearance;
                }
                // int.MinValue marks an unassigned ClearanceID, so no lookup is tried; a lookup
                // that finds nothing, or finds an object that is not a CustomClearance, leaves the
                // cache null and is repeated on the next call.
                if (this.ClearanceID != int.MinValue)
                {
                    ObjectKey key = new ObjectKey(typeof(CustomClearance), ClearanceID);
                    _clearance = ClientServerConnection.Instance.FindObject(key, false) as CustomClearance;
                    return _clearance;
                }
                return null;
            }
            set
            {
                // The ID and the cached object are set together so the getter's cache and
                // ClearanceID stay in step.
                ClearanceID = value.ObjectID;
                _clearance = value;
            }
        }

        /// <summary>
        /// The name of the Clearance in the pair.
        /// </summary>
        public string ClearanceName
        {
            get
            {
                string name = null;
                if (_clearance != null)
                {
                    name = _clearance.Name;
                }
                else if (this.Clearance != null)
                {
                    // Reading _clearance here works because the Clearance getter in the condition
                    // has just stored the resolved object in the cache.
                    name = _clearance.Name;
                }
                if (name == null)
                {
                    // An unresolved clearance, or one with a null name, shows the NoPrivilege
                    // resource text.
                    return Resources.NoPrivilege;
                }
                else
                {
                    return name;
                }
            }
        }

        /// <summary>
        /// The Description of the clearance in the PersonnelCustomClearancePair.
        /// </summary>
        public string ClearanceDescription
        {
            get
            {
                if (_clearance != null)
                {
                    return _clearance.Description;
                }
                else if (this.Clearance != null)
                {
                    return _clearance.Description;
                }
                return string.Empty;
            }
        }


        /// <summary>
        /// The name of the Clearance's Partition.
        /// </summary>
        public string ClearancePartition
        {
            get
            {

                string partitionName = Utility.GetPartitionName(1);
                int partitionID = -1;
                if (_clearance != null)
                {
                    partitionID = _clearance.PartitionID;
                }
                else if (this.Clearance != null)
                {
                    partitionID = _clearance.PartitionID;
                }
                // -1 is left only when no clearance resolves, so the lookup below always has a
                // cached clearance to read.
                if (partitionID == -1)
                {
                    return Resources.NoPrivilege;
                }
                
                partitionName = Utility.GetPartitionName(_clearance.PartitionID);
                return partitionName;
            }
        }

        /// <summary>
        /// Determines whether this instance is available.
        /// </summary>
        /// <remarks>Used for reporting purpouses</remarks>
        /// <returns>True if the non-clearance side of the pair is available; else false</returns>
        public bool NotAvailable()
        {
            // Goes through the getter so the clearance is resolved and cached; the result is true
            // exactly when no clearance can be found.
            _clearance = Clearance;
            if (_clearance == null)
            {
                return true;
            }
            return false;
        }

        protected override void Validate()
        {
            Validate((ClearanceBase)this.Clearance);
        }

        protected override object[] ObjectAuditInfo(String messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList,
            Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {

            // Pairs whose owning aggregate is being deleted produce no audit record.
            if (Aggregate != null)
            {
                if (Aggregate.MarkForDeletion == true)
                {
                    return null;
                }
            }

            if (args == null)
            {
                // Without change arguments there is nothing to audit field by field, so field
                // auditing is switched off for the conversion and base calls.
                enableFieldAudit = false;
            }

            if (enableFieldAudit && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            Object[] auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            try
            {
                // Every message type except ObjectCreated is journalled as a removed reference.
                string addedRemoved = "ReferenceRemoved";
                if (messageType.Equals("ObjectCreated"))
                {
                    addedRemoved = "ReferenceAdded";
                }
                auditInfo[24] = addedRemoved;
                // The personnel is looked up by PersonnelID rather than taken from Aggregate; if
                // it cannot be found the pair is not audited at all.
                Personnel personnel = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Personnel), PersonnelID), false) as Personnel;
                if (personnel != null)
                {
                    auditInfo[12] = personnel.GUID;
                    auditInfo[13] = personnel.Name;
                    auditInfo[19] = personnel.PartitionID;
                }
                else
                {
                    return null;
                }

                ClearanceBase clearance = (ClearanceBase)Clearance;
                if (clearance != null)
                {
                    auditInfo[15] = ((((IObject)clearance).ObjectKey)).Guid;
                    auditInfo[16] = clearance.Name;
                    // Slot 20 is overwritten only for a positive partition ID; otherwise the base
                    // record's value stays.
                    if (clearance.PartitionID > 0)
                    {
                        auditInfo[20] = clearance.PartitionID;
                    }
                }

                auditInfo[11] = typeof(Personnel).FullName;
                auditInfo[14] = typeof(PersonnelCustomClearance).FullName;

                // Slot 16 holds the clearance name only if a clearance resolved above, so the
                // message format depends on whether a named clearance was recorded.
                if (auditInfo[16] != null && ((string)auditInfo[16]).Length > 0)
                {
                    auditInfo[5] = JournalFormatObjects.FormatId(addedRemoved, 1000100);
                }
                else
                {
                    auditInfo[5] = JournalFormatObjects.FormatId(addedRemoved, 1000101);
                }
            }
            catch (DataServiceException)
            {
                // If there was a problem (for instance, if a required or dependency object was previously 
                // deleted), go ahead and use default handling.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (XmlException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }

            return auditInfo;
        }

        // Copies only ClearanceID; the copy resolves its own clearance object lazily through its
        // Clearance getter.
        public override void CopyTo(IDataServiceObject newObject)
        {
            IPersonnelCustomClearancePair newClearanceNoLink = (newObject as IPersonnelCustomClearancePair);
            newClearanceNoLink.ClearanceID = ClearanceID;
        }
    }
}
