/*
 * Part of the Personnel record: it checks the person-type link, tests whether a PIN is free among
 * credentials, copies one personnel record into another, and prepares audit data for logging.
 * CopyTo works in two modes, chosen by the target's state and TemplateID. For a new target it
 * copies scalar fields, supported child objects and user-defined fields, then records the source's
 * ObjectID as the target's TemplateID. For an existing target built from a different template, it
 * only syncs timed clearance pairs and then updates TemplateID. ObjectAuditInfo adds
 * Personnel-specific no-detail keys and takes the field-auditing flag from a system variable
 * before calling the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.VideoObjects;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;

    /// <summary>
    /// Describes the Personnel record which holds information about a person
    /// </summary>
    public partial class Personnel : DataServiceObject, IPersonnel, IImportableEntity, IProcessActionable
    {
        #region size restriction

        private bool ValidatePersonType()
        {
            // A zero PersonnelTypeID means no type is set, so the method returns false and skips
            // the partition check.
            if (this.PersonnelTypeID == 0)
            {
                return false;
            }

            // Checks the linked PersonnelType against this record's PartitionID; true is returned
            // once this call returns.
            AppServerReferenceValidationHelper.Instance.ValidateSingleLinkObjectPartition(this.PartitionID, "Personnel", this.PersonnelType);
            return true;
        }

        #endregion size restriction

        #region IsPINUnique

        /// <summary>
        /// This function tells if the PIN number is unique
        /// </summary>
        /// <param name="CHUIDFormatID">the chuid format in use</param>
        /// <param name="AccessType">The access type for the credential</param>
        /// <param name="PIN">the PIN number</param>
        /// <param name="personnelID">the personnelID of this personnel, this personnelID
        ///				is ignored while checking for the uniqueness of the PIN number</param>
        /// <returns>A true is returned if the PIN number is unique, else a false is returned</returns>
        public bool IsPINUnique(int CHUIDFormatID, PersonnelAccessTypes AccessType, int PIN, int personnelID)
        {
            bool returnValue = false;

            // The last condition leaves out the caller's own credentials. For example, if PIN 1234
            // is held only by personnel 7, a call with personnelID 7 finds nothing and returns
            // true, while a call with personnelID 8 finds a match and returns false.
            const string query = "CHUIDFormatID = ? and AccessType=? and PIN=? and PersonnelID != ?";
            object[] parameters = { CHUIDFormatID, AccessType, PIN, personnelID };

            // The collection is opened read-only and disposed by the using block.
            using (IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(Credential), query, parameters, null, CollectionOptions.Readonly) as IDataServiceCollection)
            {
                // If the lookup or the cast gives null, returnValue stays false, so the PIN counts
                // as not unique.
                if (collection != null)
                {
                    returnValue = collection.Count == 0;
                }
            }

            return returnValue;
        }

        #endregion

        /// <inheritdoc/>
        public override string ToString()
        {
            return this.Name;
        }

        /// <inheritdoc/>
        public override void CopyTo(IDataServiceObject newObject)
        {
            IPersonnel newPersonnel = newObject as IPersonnel;

            // Only a target in the New state gets the full copy; other targets fall through to the
            // template-sync branch below.
            if (newPersonnel.State == ObjectState.New)
            {
                // copies only the fields, not keys
                newPersonnel.FirstName = this.FirstName;
                newPersonnel.MiddleName = this.MiddleName;
                newPersonnel.PersonnelTypeID = this.PersonnelTypeID;
                newPersonnel.Temporary = this.Temporary;
                newPersonnel.Disabled = this.Disabled;
                newPersonnel.AlternateShunt = this.AlternateShunt;
                newPersonnel.Noticed = this.Noticed;
                newPersonnel.Text1 = this.Text1;
                newPersonnel.Text2 = this.Text2;
                newPersonnel.Text3 = this.Text3;
                newPersonnel.Text4 = this.Text4;
                newPersonnel.Text5 = this.Text5;
                newPersonnel.Text6 = this.Text6;
                newPersonnel.Text7 = this.Text7;
                newPersonnel.Text8 = this.Text8;
                newPersonnel.Text9 = this.Text9;
                newPersonnel.Text10 = this.Text10;
                newPersonnel.Text11 = this.Text11;
                // Text12, Text13 and Int6 are not carried over: the first two are cleared to null
                // and Int6 is set to 0.
                newPersonnel.Text12 = null;
                newPersonnel.Text13 = null;
                newPersonnel.Text14 = this.Text14;
                newPersonnel.Text15 = this.Text15;
                newPersonnel.Text16 = this.Text16;
                newPersonnel.Text17 = this.Text17;
                newPersonnel.Text18 = this.Text18;
                newPersonnel.Text19 = this.Text19;
                newPersonnel.Text20 = this.Text20;
                newPersonnel.Text21 = this.Text21;
                newPersonnel.Text22 = this.Text22;
                newPersonnel.Text23 = this.Text23;
                newPersonnel.Text24 = this.Text24;
                newPersonnel.Text25 = this.Text25;
                newPersonnel.Int1 = this.Int1;
                newPersonnel.Int2 = this.Int2;
                newPersonnel.Int3 = this.Int3;
                newPersonnel.Int4 = this.Int4;
                newPersonnel.Int5 = this.Int5;
                newPersonnel.Int6 = 0;
                newPersonnel.Int7 = this.Int7;
                newPersonnel.Int8 = this.Int8;
                newPersonnel.Int9 = this.Int9;
                newPersonnel.Logical1 = this.Logical1;
                newPersonnel.Logical2 = this.Logical2;
                newPersonnel.Logical3 = this.Logical3;
                newPersonnel.Logical4 = this.Logical4;
                // Each date is copied only when it differs from PlatformValues.MicrosoftMinDate;
                // otherwise the target keeps its own value for that date.
                if (this.Date1 != PlatformValues.MicrosoftMinDate)
                {
                    newPersonnel.Date1 = this.Date1;
                }

                if (this.Date2 != PlatformValues.MicrosoftMinDate)
                {
                    newPersonnel.Date2 = this.Date2;
                }

                if (this.Date3 != PlatformValues.MicrosoftMinDate)
                {
                    newPersonnel.Date3 = this.Date3;
                }

                if (this.Date4 != PlatformValues.MicrosoftMinDate)
                {
                    newPersonnel.Date4 = this.Date4;
                }

                newPersonnel.PartitionID = this.PartitionID;
                // Records the source as the template; the else-if branch below compares against
                // this value on later calls.
                newPersonnel.TemplateID = this.ObjectID;
                newPersonnel.APBEvent = APBEvent;
                newPersonnel.APBExempt = APBExempt;
                newPersonnel.IntrusionZoneAdmin = this.IntrusionZoneAdmin;
                newPersonnel.KeypadCommandAdmin = this.KeypadCommandAdmin;
                newPersonnel.ClearanceFilter = this.ClearanceFilter;
                newPersonnel.EscortOption = this.EscortOption;
                newPersonnel.InactivityExempt = this.InactivityExempt;
                newPersonnel.CanHost = this.CanHost;
                newPersonnel.CanApproveRequests = this.CanApproveRequests;
                newPersonnel.CanSubmitRequests = this.CanSubmitRequests;
                newPersonnel.OnWatchList = this.OnWatchList;
                newPersonnel.SupervisorOption = this.SupervisorOption;
                // Rebuilds the source's child objects on the target through its factory methods,
                // so the copies belong to newPersonnel's container.
                foreach (DataServiceObject child in this.Container)
                {
                    Credential creds = child as Credential;
                    if (creds != null)
                    {
                        // Credentials already marked for deletion in the source are not copied.
                        if (creds.MarkForDeletion)
                        {
                            continue;
                        }

                        // Only CHUID credentials are copied; credentials of any other access type
                        // are left out.
                        if (creds.AccessType == PersonnelAccessTypes.CHUID)
                        {
                            ICredential copy = newPersonnel.NewCredential(PersonnelAccessTypes.CHUID);
                            creds.CopyTo(copy);
                        }
                    }
                    else if (child is PersonnelClearancePairTimed)
                    {
                        int clearanceID = ((PersonnelClearancePairTimed)child).ClearanceID;
                        DateTime startDateTime = ((PersonnelClearancePairTimed)child).StartDateTime;
                        DateTime endDateTime = ((PersonnelClearancePairTimed)child).EndDateTime;

                        // The timed clearance is recreated with the same clearance ID and start
                        // and end times; the returned object is not used further.
                        IPersonnelClearancePairTimed newClearanceTime = newPersonnel.NewPersonnelClearanceTimed(clearanceID, startDateTime, endDateTime);
                    }
                    else if (child is PersonnelActionItem)
                    {
                        int eventID = ((PersonnelActionItem)child).EventID;
                        int doorID = ((PersonnelActionItem)child).DoorID;
                        int elevatorID = ((PersonnelActionItem)child).ElevatorID;
                        int scheduleID = ((PersonnelActionItem)child).ScheduleID;
                        string messageType = ((PersonnelActionItem)child).MessageType;

                        // The trigger is rebuilt from the source item's event, door, elevator,
                        // schedule and message type values.
                        IPersonnelActionItem actionTrigger = newPersonnel.NewPersonnelTrigger(eventID, doorID, elevatorID, scheduleID, messageType);
                    }
                    else if (child is Images)
                    {
                        Images images = child as Images;

                        IImages imgCopy = newPersonnel.NewImage();
                        images.CopyTo(imgCopy);
                    }
                    else if (child is PersonnelDocumentPair)
                    {
                        IPersonnelDocumentPair docObj = child as IPersonnelDocumentPair;

                        // Only the DocumentID link is carried over, by creating a new pair for the
                        // same document.
                        IPersonnelDocumentPair docCopy = newPersonnel.NewPersonnelDocumentPair(docObj.DocumentID);
                    }
                    else if (child is PersonnelDoorMobileKeyPair)
                    {
                        IPersonnelDoorMobileKeyPair objkeyPair = child as IPersonnelDoorMobileKeyPair;
                        if (objkeyPair != null)
                        {
                            // Unlike the other children, mobile key pairs are made through
                            // ClientServerConnection.CreateObject, filled by CopyTo and then added
                            // straight to the target's container.
                            PersonnelDoorMobileKeyPair copykeyPair = ClientServerConnection.Instance.CreateObject(typeof(PersonnelDoorMobileKeyPair)) as PersonnelDoorMobileKeyPair;
                            if (copykeyPair != null)
                            {
                                objkeyPair.CopyTo(copykeyPair);
                                newPersonnel.Container.Add(copykeyPair);
                            }
                        }
                    }
                }

                // Copies every user-defined field (IsUdf) that appears in the Personnel type
                // description, looked up by field name through the Property indexer.
                foreach (FieldDescriptor fieldDesc in DataTypeService.Instance.GetTypeDescription(typeof(Personnel).FullName))
                {
                    if (fieldDesc.IsUdf)
                    {
                        // Each field is tried on its own and any exception is swallowed, so one
                        // failing field does not stop the rest from being copied.
                        try
                        {
                            newPersonnel.Property[fieldDesc.FieldName] = this.Property[fieldDesc.FieldName];
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            else if (newPersonnel.TemplateID != this.ObjectID)
            {
                // Syncs timed clearances when an existing target was built from another template.
                // Example: the source has clearances A and B and the target has B and C. B is
                // matched, C is marked for deletion, and A is created on the target.
                List<IPersonnelClearancePairTimed> oldlist = new List<IPersonnelClearancePairTimed>();

                foreach (IDataServiceObject child in this.Container)
                {
                    IPersonnelClearancePairTimed pair = child as IPersonnelClearancePairTimed;
                    if (pair != null)
                    {
                        oldlist.Add(pair);
                    }
                }

                foreach (IDataServiceObject child in newPersonnel.Container)
                {
                    IPersonnelClearancePairTimed pair = child as IPersonnelClearancePairTimed;
                    if (pair != null)
                    {
                        // Matching uses the list's Contains equality; each match is removed, so
                        // anything left in oldlist is missing from the target.
                        if (oldlist.Contains(pair))
                        {
                            oldlist.Remove(pair);
                        }
                        else
                        {
                            // Target pairs that have no counterpart in the source are marked for
                            // deletion instead of being removed right away.
                            child.MarkForDeletion = true;
                        }
                    }
                }

                foreach (IPersonnelClearancePairTimed item in oldlist)
                {
                    newPersonnel.NewPersonnelClearanceTimed(item.ClearanceID, item.StartDateTime, item.EndDateTime);
                }

                // Storing the new TemplateID means a later call with the same source and a non-new
                // target takes neither branch and changes nothing.
                newPersonnel.TemplateID = this.ObjectID;
            }
        }

        /// <summary>
        /// This is an overridden virtual function. It creates the ObjectAudit information to be used
        /// with AuditType.ObjectAudit. ObjectAuditinfo is used mostly in logging messages.
        /// </summary>
        /// <param name="messageType">The type of message.</param>
        /// <param name="args">Argument containing the list of properties changed.</param>
        /// <param name="noAuditDetailList">The no audit detail list.  Used to create  a new list based on Personnel specific audit filter</param>
        /// <param name="auditProperties">If not null, contains a list of properties to be audited.</param>
        /// <param name="reserved">The reserved.</param>
        /// <returns>
        /// The array of objects used for ObjectAudit log entries.
        /// </returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // update the list of noAuditDetailList for Personnel
            if (noAuditDetailList == null)
            {
                // When the caller passes no list, a new one is built with the three Personnel
                // keys, each set to OnModified.
                noAuditDetailList = new Hashtable
                {
                    { "AreaID", NoAuditDetailAttributeOptions.OnModified },
                    { "LastModifiedByID", NoAuditDetailAttributeOptions.OnModified },
                    { "TransactionCount", NoAuditDetailAttributeOptions.OnModified }
                };
            }
            else
            {
                // Add AreaID if it's not there.
                if (!noAuditDetailList.ContainsKey("AreaID"))
                {
                    // A list passed in by the caller is changed in place, so the caller's
                    // Hashtable keeps these added keys after the call.
                    noAuditDetailList.Add("AreaID", NoAuditDetailAttributeOptions.OnModified);
                }

                // Add TransactionCount if it's not there.
                if (!noAuditDetailList.ContainsKey("TransactionCount"))
                {
                    noAuditDetailList.Add("TransactionCount", NoAuditDetailAttributeOptions.OnModified);
                }

                // Add LastModifiedByID if it's not there.
                if (!noAuditDetailList.ContainsKey("LastModifiedByID"))
                {
                    noAuditDetailList.Add("LastModifiedByID", NoAuditDetailAttributeOptions.OnModified);
                }
            }

            // IDs are turned into names only for ObjectChanged messages, only when field auditing
            // was requested, and only when both args and auditProperties are present; args is
            // passed by ref and can be replaced.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && (args != null) && (auditProperties != null))
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            // The base call receives this system-variable flag (false when it is not set), not the
            // enableFieldAudit parameter; that parameter only decides the ID-to-name step above.
            _fieldAuditing = CCureSystemVariables.GetSystemVariableBool("Audit", "EnablePersonnelFieldAuditing", false);

            // call the base implementation
            object[] returnValue = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, _fieldAuditing, enableNoDetailAudit, reserved);

            return returnValue;
        }
    }
}
