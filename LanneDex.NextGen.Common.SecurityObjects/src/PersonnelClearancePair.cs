/*
 * Links a personnel record to one clearance by ClearanceID and looks up that clearance only when
 * it is first needed, for display, validation and audit. The Clearance getter is the single lookup
 * point and caches the found object in _clearance. The name, description and partition properties
 * call that getter to fill the cache before reading from it. Setting ClearanceKey clears the
 * cache, so the next read fetches the newly chosen clearance. Validation and auditing hand the
 * resolved clearance to base-class routines and skip work for visitor-owned pairs and deleted
 * parents.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System;
using System.Data;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Collections;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Misc;
using System.ComponentModel;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Defines a PersonnelClearancePair
    /// </summary>
    [CLSCompliant(false)]
    [ForceDirtyOnAggregate]
    [LookUpID(typeof(Clearance), "ClearanceKey", "ClearanceID", "ObjectID", "Name")]
    [ObjectKeyTagProperties(new string[] { "PersonnelID", "ClearanceID", "ProcessingOrder", "NumberOfChangesThisTransaction", "ParentIsDeleted", "TransactionIdentifier" })]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Clearance", @"ClearanceID", @"ObjectID", ChildCollectionAccess.Read, 39)]
    [ClassDescription(typeof(PersonnelClearancePair), "PersonnelClearancePairDescription")]
    [Guid("03aae5a1-1486-4fa7-8e83-8358ac9e201b")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class PersonnelClearancePair : PersonnelClearancePairTimed,
        IPersonnelClearancePair,
        LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
    {
        private IClearance _clearance;
        /// <summary>
        /// Gets or sets the Clearance
        /// </summary>
        public IClearance Clearance
        {
            
            get
            {

                // While the thread carries a true Deleting flag, no clearance is returned, not
                // even a cached one, so deletion code never triggers a lookup through this
                // property.
                if (ThreadData.GetValue("Deleting") != null && (bool)ThreadData.GetValue("Deleting"))
                {
                    return null;
                }

                if (_clearance != null)
                {
                    return _clearance;
                }

                // int.MinValue means no ID has been assigned, while 0 is still looked up. A failed
                // lookup leaves _clearance null, so the next read tries again.
                if (ClearanceID != int.MinValue)
                {
                    ObjectKey key = new ObjectKey(typeof(Clearance), ClearanceID);
                    _clearance = ClientServerConnection.Instance.FindObject(key, false) as Clearance;
                    return _clearance;
                }

                return null;
            }

            set
            {
                // value must be non-null. The ID and the cache are set together so they refer to
                // the same clearance.
                ClearanceID = value.ObjectID;
                _clearance = value;
            }
        }

        public string ClearanceName
        {
            get
            {
                string name = null;
                if (_clearance != null)
                {
                    name = _clearance.Name;
                }
                else if (Clearance != null)
                {
                    // The Clearance getter has just filled _clearance, so reading the field gives
                    // the same object. A clearance that cannot be resolved, or has a null name,
                    // falls back to the NoPrivilege resource text.
                    name = _clearance.Name;
                }
                if (name == null)
                    return Properties.Resources.NoPrivilege;
                else
                    return name;
            }
        }

        public string ClearanceDescription
        {
            get
            {
                if (_clearance != null)
                {
                    return _clearance.Description;
                }
                else if (Clearance != null)
                {
                    return _clearance.Description;
                }
                else
                {
                    // A clearance that cannot be resolved gives an empty description, not the
                    // NoPrivilege text used by the name and partition properties.
                    return string.Empty;
                }
            }
        }

        public string ClearancePartition
        {
            get
            {
                string name = Utility.GetPartitionName(1);
                int partitionID = -1;
                if (_clearance != null)
                {
                    partitionID = _clearance.PartitionID;
                }
                else if (Clearance != null)
                {
                    partitionID = _clearance.PartitionID;
                }

                // The value stays -1 only when no clearance was resolved, because a found
                // clearance replaces it with its own PartitionID. That case shows NoPrivilege
                // instead of a partition name.
                if (partitionID == -1)
                {
                    return Properties.Resources.NoPrivilege;
                }
                else
                {
                    name = Utility.GetPartitionName(_clearance.PartitionID);
                    return name;
                }
            }
        }

        public bool NotAvailable() 
        {
            // Forces a lookup through the getter and stores the result. A true answer means the ID
            // is unset, the lookup found nothing, or a delete is in progress on this thread.
            _clearance = Clearance;
            if (_clearance == null)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Gets or sets the ClearanceKey.
        /// </summary>
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(Clearance), "ClearanceObjectKeyToolTipText")]
        [PropertyCacheEnabledAttribute("ClearanceID")]
        [ConfigurableAttribute(ConfigurableParams.InUpdateChanges | ConfigurableParams.Logged)]
        public ObjectKey ClearanceKey
        {
            get
            {
                // Both 0 and int.MinValue produce a key with ID 0, so the key never carries the
                // unset sentinel.
                if (ClearanceID != 0 && ClearanceID != int.MinValue)
                    return new ObjectKey(typeof(Clearance), ClearanceID);
                else
                    return new ObjectKey(typeof(Clearance), 0);
            }
            set
            {
                // Clearing the cache before changing the ID makes the next Clearance read fetch
                // the newly selected object. A key with null Values resets the ID to 0.
                _clearance = null;
                if (value.Values == null)
                    ClearanceID = 0;
                else
                    ClearanceID = (int)value.Values[0];
            }
        }
        #region Internal methods

        /// <summary>
        /// Validates IObject: invoked by Save()
        /// </summary>
        protected override void Validate()
        {
            IDataServiceObject parentObject = this;

            // Walks up the Aggregate chain to the outermost owner, so the visitor check below sees
            // the root object rather than the immediate parent.
            while (parentObject.Aggregate != null)
            {
                parentObject = parentObject.Aggregate;
            }

            bool contextImport = (ContextId == ImportProcessor.Context);

            // Pairs whose root owner is a VisitVisitorPair skip clearance validation. The
            // exception is an import, which is detected by ContextId matching the import
            // processor's context.
            if (!contextImport && parentObject is VisitVisitorPair)
                return;

            Validate(Clearance as ClearanceBase);
        }

        /// <summary>
        /// Creates the data for an object's audit messages.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // If the parent object has been flagged for deletion, don't do any auditing for this child object.
            if (Aggregate != null && Aggregate.MarkForDeletion)
            {
                return null;
            }

            // Audit data is built by the shared base routine. The display name comes from
            // ClearanceName, which is the NoPrivilege text when the clearance cannot be resolved.
            object[] info = ProcessAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved, ClearanceName, Clearance as ClearanceBase);

            return info;
        }

        /// <summary>
        /// Copies all values from the current object to a specified object
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            IPersonnelClearancePair nc = newObject as IPersonnelClearancePair;

            // Only ClearanceID is copied, not the resolved clearance object. newObject must
            // implement IPersonnelClearancePair, because otherwise the as cast gives null and the
            // assignment throws.
            nc.ClearanceID = ClearanceID;
            
        }

        #endregion
    }
}
