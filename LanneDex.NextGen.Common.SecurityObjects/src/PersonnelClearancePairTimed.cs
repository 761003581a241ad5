using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// This is the definition of the PersonnelClearancePairTimed class.
    /// </summary>
    [Guid("FD63FAD5-EFFB-4C34-A51E-A1491F9A770B")]
    [ClassDescription(typeof(PersonnelClearancePairTimed), "PersonnelClearancePairDescription")]
    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
    [LookUpID(typeof(Clearance), "ClearanceKey", "ClearanceID", "ObjectID", "Name")]
    [ObjectKeyTagProperties(new string[]{"PersonnelID", "ClearanceID", "ProcessingOrder", "NumberOfChangesThisTransaction", "ParentIsDeleted",
        "StartDateTime", "EndDateTime", "SuppressDownloadOnCleanup", "TransactionIdentifier" })]
    [ForceDirtyOnAggregate]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Clearance", "ClearanceID", "ObjectID", ChildCollectionAccess.All, 34)]
    [CLSCompliant(false)]
    public class PersonnelClearancePairTimed : PersonnelClearancePairBase, IPersonnelClearancePairTimed
    {

        private IClearance _clearance;
        /// <summary>
        /// Gets the clearance.
        /// </summary>
        /// <returns>The clearance.</returns>
        public IClearance Clearance
        {
            get
            {
                // During a thread-wide delete, no clearance is returned, so display and audit code
                // see "no clearance" rather than triggering a lookup.
                if (ThreadData.GetValue("Deleting") != null && (bool)ThreadData.GetValue("Deleting"))
                    return null;
                if (this._clearance != null) return this._clearance;

                // Int32.MinValue marks an unassigned ID. Only a real ID is resolved through the
                // server connection. The result is cached in _clearance, so later ClearanceID
                // changes made outside this setter keep the old object.
                if (this.ClearanceID != Int32.MinValue)
                {
                    ObjectKey key = new ObjectKey(typeof(Clearance), this.ClearanceID);
                    this._clearance = ClientServerConnection.Instance.FindObject(key, false) as Clearance;
                    return this._clearance;
                }
                return null;
            }
            set
            {
                // Setting a null clearance throws here, before the cache is touched. ID and cache
                // are written together so they stay consistent.
                this.ClearanceID = value.ObjectID;
                this._clearance = value;
            }
        }

        /// <summary>
        /// Gets a clearance name that may be referenced from this PERSONNELCLEARANCEPAIR's container.
        /// </summary>
        /// <returns>The clearance name.</returns>
        public string ClearanceName
        {
            get
            {
                string name = null;
                // The cached object is checked first. Otherwise the Clearance getter fills
                // _clearance, which is why _clearance can be read in the second branch.
                if (this._clearance != null)
                    name = this._clearance.Name;
                else if (this.Clearance != null)
                    name = this._clearance.Name;
                // A missing clearance or an unnamed clearance both show the NoPrivilege text.
                if (name == null)
                    return Properties.Resources.NoPrivilege;

                return name;
            }
        }

        /// <summary>
        /// Gets a clearance description that may be referenced from this PERSONNELCLEARANCEPAIR's container.
        /// </summary>
        /// <returns>The clearance description.</returns>
        public string ClearanceDescription
        {
            get
            {
                if (this._clearance != null)
                    return this._clearance.Description;
                if (this.Clearance != null)
                    return this._clearance.Description;

                return string.Empty;
            }
        }
        /// <summary>
        /// Gets a clearance partition that the clearance belongs to.
        /// </summary>
        /// <returns>The clearance partition.</returns>
        public string ClearancePartition
        {
            get
            {
                // This starting value is always overwritten or discarded before it is returned.
                string partitionName =  Utility.GetPartitionName(1);
                int id= -1;
                if (this._clearance != null)
                    id = this._clearance.PartitionID;
                else if (this.Clearance != null)
                    id = this._clearance.PartitionID;

                // -1 means no clearance could be found. A clearance whose PartitionID is itself -1
                // also shows NoPrivilege.
                if(id == -1)
                    return Properties.Resources.NoPrivilege;

                partitionName = Utility.GetPartitionName(this._clearance.PartitionID);
                return partitionName;
            }
        }

        /// <summary>
        /// Returns true if the Clearance is not available.
        /// </summary>
        /// <returns>True if unavailable.</returns>
        public bool NotAvailable()
        {
            // Reading Clearance also refreshes the cache as a side effect.
            _clearance = Clearance;
            if (_clearance == null)
                return true;
            return false;
        }

        /// <summary>
        ///  Gets or sets the ClearanceObjectKey Piece of the ClearanceKey ObjectKey
        /// </summary>
        [UserSelectable(UserSelectableParams.SupportQbe)]
        [ToolTipText(typeof(Clearance), "ClearanceObjectKeyToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("ClearanceID")]
        [Configurable(ConfigurableParams.UseSelectedPartitionOnCreate)]
        public ObjectKey ClearanceKey
        {
            get
            {
                // Both 0 and Int32.MinValue map to a key of 0, so callers see one "empty" key for
                // either unset form.
                if (this.ClearanceID != 0 && this.ClearanceID != Int32.MinValue)
                    return new ObjectKey(typeof(Clearance), this.ClearanceID);
                else
                    return new ObjectKey(typeof(Clearance), 0);
            }

            set
            {
                this._clearance = null;
                // A key with no values clears the assignment to 0 rather than to Int32.MinValue.
                if (value.Values == null)
                {
                    this.ClearanceID = 0;
                    return;
                }
                this.ClearanceID = (Int32)value.Values[0];
            }
        }

        /// <summary>
        /// This methods is to determine if the clearance is of type expirable clearance or clearance with start date and end date.
        /// </summary>
        /// <returns></returns>
        public bool IsExpiring()
        {
            // A timed assignment is any whose start or end date is past MinDate. Validate requires
            // both to be set, so either one is enough to tell.
            if (StartDateTime > PlatformValues.MinDate || EndDateTime > PlatformValues.MinDate)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dictates whether or not we should download this type of clearance to the intelligent peripherals on Cleanup
        /// </summary>
        [Configurable(ConfigurableParams.ReadOnly)]
        [PropertyCacheEnabled("")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotIncludeInAudit)]
        public bool SuppressDownloadOnCleanup
        {
            get
            {
                Object val = this["SuppressDownloadOnCleanup"];
                // The property bag returns null until the value is first set, and that null is
                // read as false.
                return val == null ? false : (bool)val;
            }
            set
            {
                this["SuppressDownloadOnCleanup"] = value;
            }
        }

        #region Validate
        /// <summary>
        /// Validate instance data
        /// </summary>
        protected override void Validate()
        {
            // Walk up to the outermost aggregate. The visit check below must see the root owner,
            // not just the direct parent.
            IDataServiceObject aggregate = this;

            while (aggregate.Aggregate != null)
            {
                aggregate = aggregate.Aggregate;
            }

            // Outside an import, assignments owned by a VisitVisitorPair skip every check below,
            // including the date rules.
            bool importContext = this.ContextId == ImportProcessor.Context;
            if (!importContext && aggregate is LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair)
            {
                return;
            }

            // check that the clearance perperson usages are the same
            Validate((ClearanceBase)this.Clearance);

            //LKSYS030020148 : Cardholder Self Service - Portal & Kiosk
            if (Clearance != null && Clearance.AssignViaAccessMgmtPortalOnly
                && RequestGUID == default(Guid))
            {
                DataServiceException ex = new DataServiceException("AddingOfClearanceNotAllowedWithoutRequest", typeof(PersonnelClearancePairBase));
                ex.ReasonCode = DataServiceLayerExceptionCode.TurnAroundDocSpecificDocError;
                throw ex;
            }

            //KNEUS00057991 : Making Date Effective changes to Security and Comments attributes of a Cardholder
            if (this.State != ObjectState.New)
            {
                // A StartDateTime change in the change set means an edit of an existing assignment.
                // The only change allowed is StartDateTime going from MinDate to null, which is
                // put back to MinDate. Any other change throws.
                if (this.ChangedPropertyDictionary.ContainsKey("StartDateTime"))
                {
                    // Start Date & End Date should not be modified, as TimeSpan object is not available to us.
                    if (ChangedPropertyDictionary["StartDateTime"].OldValue.Equals(PlatformValues.MinDate) && ChangedPropertyDictionary["StartDateTime"].NewValue == null)
                    {
                        StartDateTime = PlatformValues.MinDate;
                    }
                    else
                    {
                        DataServiceException ex = new DataServiceException("ExpiringClearanceCannotModify", typeof(PersonnelClearancePairTimed));
                        ex.ReasonCode = DataServiceLayerExceptionCode.TurnAroundDocSpecificDocError;
                        throw ex;
                    }
                }
            }
            if (this.State != ObjectState.New)
            {
                // Same rule for EndDateTime alone: a MinDate-to-null change is restored to
                // MinDate, and any other change is rejected. So dates are fixed once the
                // assignment exists.
                if (this.ChangedPropertyDictionary.ContainsKey("EndDateTime"))
                {
                    // Start Date & End Date should not be modified, as TimeSpan object is not available to us.
                    if (ChangedPropertyDictionary["EndDateTime"].OldValue.Equals(PlatformValues.MinDate) && ChangedPropertyDictionary["EndDateTime"].NewValue == null)
                    {
                        EndDateTime = PlatformValues.MinDate;
                    }
                    else
                    {
                        DataServiceException ex = new DataServiceException("ExpiringClearanceCannotModify", typeof(PersonnelClearancePairTimed));
                        ex.ReasonCode = DataServiceLayerExceptionCode.TurnAroundDocSpecificDocError;
                        throw ex;
                    }
                }
            }
            //If the flag for expiring clearance per person is clear and we create an expiring clearance then throw an expection.
            if (this.State == ObjectState.New && this.Clearance != null && !Clearance.ExpiringClearancePerPerson)
            {
                if (StartDateTime > PlatformValues.MinDate || EndDateTime > PlatformValues.MinDate)
                {
                    DataServiceException ex = new DataServiceException("ExpiringClearanceFlagValidation", typeof(PersonnelClearancePairTimed)); 
                    ex.ReasonCode = DataServiceLayerExceptionCode.TurnAroundDocSpecificDocError;
                    throw ex;
                }
            }
            // If the flag for expiring clearance per person is clear and the classtype is PersonnelClearancePairTimed, throw an exception.
            if (this.State == ObjectState.New && !Clearance.ExpiringClearancePerPerson && ClassType == typeof(PersonnelClearancePairTimed))
            {
                // Such a clearance cannot be created as this timed class at all, even without
                // dates.
                DataServiceException ex = new DataServiceException("ExpiringClearanceClassTypeValidation", typeof(PersonnelClearancePair)); 
                ex.ReasonCode = DataServiceLayerExceptionCode.TurnAroundDocSpecificDocError;
                throw ex;
            }
            // If only one of the start and end dates are set, throw an exception.
            if ((StartDateTime > PlatformValues.MinDate && EndDateTime <= PlatformValues.MinDate) ||
                (StartDateTime <= PlatformValues.MinDate && EndDateTime > PlatformValues.MinDate))
            {
                DataServiceException ex = new DataServiceException("ExpiringClearanceDatesNotSet", typeof(PersonnelClearancePairTimed));
                ex.ReasonCode = DataServiceLayerExceptionCode.TurnAroundDocSpecificDocError;
                throw ex; 
            }
            // If the StartDate is greater then the EndDate, throw an exception.
            if (StartDateTime > (EndDateTime))
            {
                DataServiceException ex = new DataServiceException("ExpiringClearanceInvalidDates", typeof(PersonnelClearancePairTimed));
                ex.ReasonCode = DataServiceLayerExceptionCode.TurnAroundDocSpecificDocError;
                throw ex; 
            }
        }
        #endregion
        #region ObjectAuditInfo
        /// <summary>
        /// Gets the object's name, such as Cabinet.Name
        /// 
        /// Called on Create, Delete and Modify bundles
        /// 
        /// !!! Avoid code that cannot be evaluated on the server
        /// 
        /// </summary>
        /// <returns>The object's name</returns>
        protected override Object[] ObjectAuditInfo(String messageType,
                                             PropertyChangedEventArgs[] args,
                                             Hashtable noAuditDetailList,
                                             Hashtable auditProperties,
                                             Boolean enableFieldAudit,
                                             Boolean enableNoDetailAudit,
                                             Object reserved)
        {
            //LKSYS00037353 - Deleting from Clearance should not save PersonnelClearancePair object if aggregate is getting deleted
            if (Aggregate != null && Aggregate.MarkForDeletion)
            {
                return null;
            }

            return ProcessAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved, this.ClearanceName, (ClearanceBase)this.Clearance);
        }
        #endregion ObjectAuditInfo

        #region CopyTo

        /// <summary>
        /// Copies one objects to another.
        /// </summary>
        /// <param name="newObject">The destination.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Only the clearance link is copied. The dates and flags are not. A destination that
            // is not IPersonnelClearancePairTimed gives null here and fails on the next line.
            IPersonnelClearancePairTimed newObj = newObject as IPersonnelClearancePairTimed;
            newObj.ClearanceID = ClearanceID;
        }
        #endregion
    }
}
