/*
 * Gathers and creates the child objects that a Personnel record keeps in its Container. These
 * include credentials, clearance pairs, action items, custom clearances, door mobile key pairs,
 * documents and images. Loading goes through ClientServerConnection.Instance.FindCollection with a
 * parameterized where clause keyed on this object's ObjectID, and flags stop repeat loads. The
 * New* factory methods build a child with CreateObject, copy this object's keys into it and add it
 * to Container. The clearance factories first scan Container to reuse or mark for deletion
 * existing pairs, so they only see pairs already loaded or added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using Microsoft.Synchronization.Data;
using System.Data;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <inheritdoc cref="IPersonnel" />
    public partial class Personnel : DataServiceObject, IPersonnel, IImportableEntity, IImportable, IProcessActionable
    {
        /// <summary>
        /// Find the container objects should this object
        /// </summary>
        public void LoadContainer()
        {
            // If new object then no need to attempt to load container.
            if (this.ObjectID == 0)
            {
                // An ObjectID of 0 returns before the loaded flag is set, so calling again after
                // the record has an ID still performs the load.
                return;
            }

            // Every loop below adds without checking Contains, so this flag is what keeps a second
            // call from adding each child a second time.
            if (!this._containerLoaded)
            {
                string where;
                object[] values;

                where = $"PersonnelID = ?";
                // This one-element array is reused by every query in the method, including the
                // EventID query further down.
                values = new object[] { this.ObjectID };

                // Each result is cast with as to IDataServiceCollection, and the using block
                // disposes the retriever once the loop has read it.
                using (var retriever = ClientServerConnection.Instance.FindCollection(typeof(Credential), where, values) as IDataServiceCollection)
                {
                    foreach (Credential obj in retriever)
                    {
                        this.Container.Add(obj);
                    }
                }

                // Timed clearance pairs are skipped only when the thread data value "Deleting" is
                // present and true. A missing value counts as not deleting.
                if ((ThreadData.GetValue("Deleting") == null) || ((bool)ThreadData.GetValue("Deleting") == false))
                {
                    using (var retriever = ClientServerConnection.Instance.FindCollection(typeof(PersonnelClearancePairTimed), where, values) as IDataServiceCollection)
                    {
                        // A null result from the as cast leaves Container unchanged for this child
                        // type.
                        if (retriever != null)
                        {
                            foreach (PersonnelClearancePairTimed obj in retriever)
                            {
                                this.Container.Add(obj);
                            }
                        }
                    }
                }

                using (var retriever = ClientServerConnection.Instance.FindCollection(typeof(PersonnelActionItem), where, values) as IDataServiceCollection)
                {
                    if (retriever != null)
                    {
                        foreach (PersonnelActionItem obj in retriever)
                        {
                            this.Container.Add(obj);
                        }
                    }
                }

                using (var retriever = ClientServerConnection.Instance.FindCollection(typeof(PersonnelCustomClearance), where, values) as IDataServiceCollection)
                {
                    if (retriever != null)
                    {
                        foreach (PersonnelCustomClearance obj in retriever)
                        {
                            this.Container.Add(obj);
                        }
                    }
                }

                using (var retriever = ClientServerConnection.Instance.FindCollection(typeof(PersonnelDoorMobileKeyPair), where, values) as IDataServiceCollection)
                {
                    if (retriever != null)
                    {
                        foreach (PersonnelDoorMobileKeyPair obj in retriever)
                        {
                            this.Container.Add(obj);
                        }
                    }
                }

                using (var retriever = ClientServerConnection.Instance.FindCollection(typeof(PersonnelDocumentPair), where, values) as IDataServiceCollection)
                {
                    foreach (PersonnelDocumentPair obj in retriever)
                    {
                        this.Container.Add(obj);
                    }
                }

                where = $"EventID = ?";

                // The where clause now matches EventID, but values still holds this personnel's
                // ObjectID, so documents are selected whose EventID equals that ID.
                using (var retriever = ClientServerConnection.Instance.FindCollection(typeof(PersonnelDocument), where, values) as IDataServiceCollection)
                {
                    foreach (PersonnelDocument obj in retriever)
                    {
                        this.Container.Add(obj);
                    }
                }

                // The flag is set only after every query has finished. If one throws, a later call
                // runs all the queries again and adds to whatever the failed call had already
                // added.
                this._containerLoaded = true;
            }
        }

        /// <summary>
        /// Used to load images pertaining to this object only.
        /// </summary>
        public void LoadContainerImages()
        {
            // The same _imagesLoaded flag guards both image loaders, so whichever runs first stops
            // the other from querying.
            if (this._imagesLoaded)
            {
                return;
            }

            // ParentClassType is compared with the full type name string. Unlike LoadContainer,
            // there is no ObjectID check, so an unsaved object queries with ParentID 0.
            string where = "ParentID = ? and ParentClassType = ?";
            object[] values = new object[] { this.ObjectID, typeof(Personnel).ToString() };

            using (var creds = ClientServerConnection.Instance.FindCollection(typeof(Images), where, values) as IDataServiceCollection)
            {
                if (creds != null)
                {
                    foreach (Images img in creds)
                    {
                        // Images that Container already holds, judged by its Contains equality,
                        // are not added again.
                        if (!this.Container.Contains(img))
                        {
                            this.Container.Add(img);
                        }

                        // Protected is cleared on each fetched instance, whether or not that
                        // instance was added to Container.
                        img.Protected = false;
                    }
                }
            }

            this._imagesLoaded = true;
        }

        /// <summary>
        /// Used to load images that belong to the personnel owner that contains it
        /// Useful for when the parent contains something that has an image which an object without the image doesn't had access to either way
        /// (i.e. a visitor with no current visits has a host and loading an image from the host is required for the visitor to have an image).
        /// </summary>
        public void LoadContainerImagesFromOwner()
        {
            if (this._imagesLoaded)
            {
                return;
            }

            string where = "ParentID = ? and ParentClassType = ?";
            object[] values = new object[] { this.ObjectID, typeof(Personnel).ToString() };

            // The query matches on this object's own ObjectID, the same as LoadContainerImages.
            // The only difference is that it runs inside an UnconditionalRouterSwitchContext
            // scope. The stacked usings dispose the retriever first and the context activator
            // last.
            using (ContextActivator<IRouterSwitchContext> contextActivator = new ContextActivator<IRouterSwitchContext>(new UnconditionalRouterSwitchContext()))
            using (var creds = ClientServerConnection.Instance.FindCollection(typeof(Images), where, values) as IDataServiceCollection)
            {
                if (creds != null)
                {
                    foreach (Images img in creds)
                    {
                        if (!this.Container.Contains(img))
                        {
                            this.Container.Add(img);
                        }

                        img.Protected = false;
                    }
                }
            }

            this._imagesLoaded = true;
        }

        /// <inheritdoc cref="IPersonnel.NewPersonnelClearance" />
        public IPersonnelClearancePair NewPersonnelClearance(int clearId)
        {
            // Guid.Empty becomes the request GUID, so only existing pairs that also carry an empty
            // RequestGUID count as the same request.
            return this.NewPersonnelClearance(clearId, Guid.Empty);
        }

        /// <inheritdoc cref="IPersonnel.NewPersonnelClearance" />
        public IPersonnelClearancePair NewPersonnelClearance(int clearId, Guid requestGuid)
        {
            try
            {
                var personnelClearancePair = (PersonnelClearancePair)ClientServerConnection.Instance.CreateObject(typeof(PersonnelClearancePair));
                personnelClearancePair.ClearanceID = clearId;
                personnelClearancePair.PersonnelID = this.ObjectID;
                // Both dates start at PlatformValues.MinDate. The timed overload treats any date
                // not later than that value as no date.
                personnelClearancePair.StartDateTime = PlatformValues.MinDate;
                personnelClearancePair.EndDateTime = PlatformValues.MinDate;
                personnelClearancePair.RequestGUID = requestGuid;

                // This is for new clearances being added the first time whether to a new personnel or an existing one.
                bool exists = false;

                // The scan stops at the first pair with the same ClearanceID. If its GUID matches,
                // it is kept: deletion is cleared and the new pair is not added. If its GUID
                // differs, that pair is marked for deletion and the new one is added. Example:
                // Container holds clearance 5 with GUID A, and a call for 5 with GUID B marks the
                // old pair and adds a new one.
                foreach (var obj in this.Container)
                {
                    if (obj is PersonnelClearancePair)
                    {
                        PersonnelClearancePair clearance = (PersonnelClearancePair)obj;
                        if (clearance.ClearanceID == personnelClearancePair.ClearanceID)
                        {
                            if (clearance.RequestGUID == requestGuid)
                            {
                                clearance.MarkForDeletion = false;
                                exists = true;
                                break;
                            }
                            else
                            {
                                clearance.MarkForDeletion = true;
                                break;
                            }
                        }
                    }
                }

                if (!exists)
                {
                    this.Container.Add(personnelClearancePair);
                }

                // When a match was found, the returned object is the newly created pair, which was
                // not added to Container, rather than the matching pair.
                return personnelClearancePair;
            }
            catch (DataServiceException e)
            {
                throw e;
            }
        }

        /// <inheritdoc cref="IPersonnel.NewPersonnelClearanceTimed" />
        public IPersonnelClearancePairTimed NewPersonnelClearanceTimed(int clearId, DateTime startDateTime, DateTime endDateTime)
        {
            return this.NewPersonnelClearanceTimed(clearId, startDateTime, endDateTime, Guid.Empty);
        }

        /// <inheritdoc cref="IPersonnel.NewPersonnelClearanceTimed" />
        public IPersonnelClearancePairTimed NewPersonnelClearanceTimed(int clearId, DateTime startDateTime, DateTime endDateTime, Guid requestGuid)
        {
            var clearance = ClientServerConnection.Instance.FindObject(typeof(Clearance), clearId, false) as Clearance;

            // A found clearance without ExpiringClearancePerPerson ignores both dates and goes
            // through the untimed path. The as cast returns null if that pair does not implement
            // IPersonnelClearancePairTimed. A clearance that is not found falls through to the
            // timed path.
            if ((clearance != null) && !clearance.ExpiringClearancePerPerson)
            {
                try
                {
                    return this.NewPersonnelClearance(clearId, requestGuid) as IPersonnelClearancePairTimed;
                }
                catch (DataServiceException)
                {
                    throw;
                }
            }

            try
            {
                var personnelClearance = (PersonnelClearancePairTimed)ClientServerConnection.Instance.CreateObject(typeof(PersonnelClearancePairTimed));
                personnelClearance.ClearanceID = clearId;
                personnelClearance.PersonnelID = this.ObjectID;

                bool exists = false;
                bool startOrEnd = false;
                personnelClearance.StartDateTime = startDateTime;
                personnelClearance.EndDateTime = endDateTime;

                // This is for new clearances being added the first time whether to a new personnel or an existing one.
                personnelClearance.RequestGUID = requestGuid;

                // If either date is later than MinDate, the request counts as dated. Example:
                // start at MinDate with a real end date sets this flag, so the scan matches
                // nothing and a new timed pair is always added.
                if ((startDateTime > PlatformValues.MinDate) || (endDateTime > PlatformValues.MinDate))
                {
                    startOrEnd = true;
                }

                // The loop has no break, so every pair with a matching ClearanceID is visited and
                // exists reflects the last one. Example: a first match with the same GUID sets it
                // true, then a second match with a different GUID marks that pair and resets it to
                // false, so a new pair is added.
                foreach (var obj in this.Container)
                {
                    if (obj is PersonnelClearancePairTimed)
                    {
                        PersonnelClearancePairTimed edit = (PersonnelClearancePairTimed)obj;

                        if (startOrEnd == false)
                        {
                            // Only undated requests are compared, and only against pairs whose
                            // IsExpiring returns false.
                            if (edit.ClearanceID == personnelClearance.ClearanceID && !edit.IsExpiring())
                            {
                                // A matching pair already marked for deletion does not count as
                                // existing, even with the same GUID. It stays marked and a fresh
                                // pair is added.
                                if (requestGuid == edit.RequestGUID && !edit.MarkForDeletion)
                                {
                                    exists = true;
                                }
                                else
                                {
                                    edit.MarkForDeletion = true;
                                    exists = false;
                                }
                            }
                        }
                    }
                }

                if (!exists)
                {
                    this.Container.Add(personnelClearance);
                }

                return personnelClearance;
            }
            catch (DataServiceException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// It depends on how specific one wants to be when attempting to delete certain trigger entries.
        /// </summary>
        /// <param name="eventId">Event that started it.</param>
        /// <param name="doorId">Door on which the event triggered on.</param>
        /// <param name="elevatorId">Current object only supports a door or an elevator, not both.</param>
        /// <param name="scheduleId">Did it start under a schedule control.</param>
        /// <param name="messageType">Eventual outcome of various the combination of Door, Elevator, and Schedule IDs.</param>
        /// <returns>The Trigger pair object.</returns>
        public IPersonnelActionItem NewPersonnelTrigger(int eventId, int doorId, int elevatorId, int scheduleId, string messageType)
        {
            try
            {
                var trigger = (PersonnelActionItem)ClientServerConnection.Instance.CreateObject(typeof(PersonnelActionItem));
                trigger.EventID = eventId;
                trigger.PersonnelID = this.ObjectID;
                trigger.MessageType = messageType;

                // Door and elevator IDs of zero or below leave those fields unassigned, while
                // ScheduleID is always copied, including 0.
                if (doorId > 0)
                {
                    trigger.DoorID = doorId;
                }

                if (elevatorId > 0)
                {
                    trigger.ElevatorID = elevatorId;
                }

                trigger.ScheduleID = scheduleId;

                // No duplicate check is made, so each call adds another action item to Container.
                this.Container.Add(trigger);

                return trigger;
            }
            catch (DataServiceException e)
            {
                throw e;
            }
        }

        /// <inheritdoc cref="IPersonnel.NewPersonnelDocumentPair" />
        public IPersonnelDocumentPair NewPersonnelDocumentPair(int documentID)
        {
            try
            {
                var page = (PersonnelDocumentPair)ClientServerConnection.Instance.CreateObject(typeof(PersonnelDocumentPair));
                page.DocumentID = documentID;
                page.PersonnelID = this.ObjectID;

                // Each call adds a new document pair, even when one for the same DocumentID is
                // already present.
                this.Container.Add(page);

                return page;
            }
            catch (DataServiceException e)
            {
                throw e;
            }
        }

        /// <inheritdoc cref="IPersonnel.NewCredential" />
        public ICredential NewCredential(PersonnelAccessTypes accessType)
        {
            try
            {
                var card = (Credential)ClientServerConnection.Instance.CreateObject(typeof(Credential));
                var activationDateTime = NowNoMilliseconds(true);   // we shouldn't use utc time here - DefaultActivationDateTime should be sent as it is to pivot tables
                card.ActivationDateTime = activationDateTime;
                // This runs after ActivationDateTime is assigned and receives this personnel
                // object.
                card.CalculateDefaultExpirationDateTime(this);
                card.AccessType = accessType;
                card.CHUIDFormatID = 1;
                card.FacilityCode = 0;
                card.AgencyCode = 0;
                card.SystemCode = 0;
                card.CardInt1 = 0;
                card.CardInt2 = 0;
                card.CardInt3 = 0;
                card.CardInt4 = 0;
                card.OrganizationalIdentifier = 0;
                card.OrganizationalCategory = 0;
                card.PersonnelIdentifier = 0;
                card.AssociationCategory = 0;
                card.PartitionID = this.PartitionID;
                // The card number is 0 unless the auto-increment path in GetNewCardNumber returns
                // a value.
                card.CardNumber = this.GetNewCardNumber(accessType);
                card.PIN = 0;
                card.Status = TemporaryCredentialStatus.Validate;
                card.BadgeLayoutId = int.MinValue;

                this.Container.Add(card);

                return card;
            }
            catch (DataServiceException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns 0 for any access type other than CardReader. It also returns 0 when the
        /// Personnel/AutoIncrementCardNumber system variable is false, which is its default, or
        /// when the AutoIncrement service request reports a Fault.
        /// </summary>
        private int GetNewCardNumber(PersonnelAccessTypes accessType)
        {
            int cardNumber = 0;

            if (accessType == PersonnelAccessTypes.CardReader)
            {
                // The system variable read and the service request both run inside this router
                // switch context, which is disposed before the method returns.
                using (ContextActivator<IRouterSwitchContext> contextActivator = new ContextActivator<IRouterSwitchContext>(new UnconditionalRouterSwitchContext()))
                {
                    bool autoIncrement = CCureSystemVariables.GetSystemVariableBool("Personnel", "AutoIncrementCardNumber", false, false);

                    if (autoIncrement)
                    {
                        ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(Credential).FullName, "AutoIncrement", null);

                        if (result.Fault == null)
                        {
                            // OperationResult is unboxed straight to int, so any other boxed type
                            // throws InvalidCastException.
                            cardNumber = (int)result.OperationResult;
                        }
                    }
                }
            }

            return cardNumber;
        }

        /// <inheritdoc cref="IPersonnel.NewImage" />
        public IImages NewImage()
        {
            try
            {
                var image = (Images)ClientServerConnection.Instance.CreateObject(typeof(Images));
                // ParentClassType is set to the Personnel type, whose string form is what the
                // image loaders query on. ParentID is not set here.
                image.ParentClassType = typeof(Personnel);
                image.PartitionID = this.PartitionID;

                this.Container.Add(image);

                return image;
            }
            catch (DataServiceException e)
            {
                throw e;
            }
        }

        /// <inheritdoc cref="IPersonnel.IsDate1Null" />
        public bool IsDate1Null
        {
            // True when the record has no value under "Date1". The Date2 to Date4 properties below
            // test their own fields the same way.
            get { return this["Date1"] == null; }
        }

        /// <inheritdoc cref="IPersonnel.IsDate2Null" />
        public bool IsDate2Null
        {
            get { return this["Date2"] == null; }
        }

        /// <inheritdoc cref="IPersonnel.IsDate3Null" />
        public bool IsDate3Null
        {
            get { return this["Date3"] == null; }
        }

        /// <inheritdoc cref="IPersonnel.IsDate4Null" />
        public bool IsDate4Null
        {
            get { return this["Date4"] == null; }
        }

        /// <inheritdoc cref="IPersonnel.DoorMobileKeyList" />
        public IList<IPersonnelDoorMobileKeyPair> DoorMobileKeyList
        {
            get
            {
                // A new list is built on every read, so adding to or removing from it does not
                // change Container.
                var list = new List<IPersonnelDoorMobileKeyPair>();

                foreach (var item in this.Container.OfType<PersonnelDoorMobileKeyPair>())
                {
                    // Key pairs whose state is MarkedForDeletion are left out, even though they
                    // remain in Container until saved.
                    if (item.State != ObjectState.MarkedForDeletion)
                    {
                        list.Add(item);
                    }
                }

                return list;
            }
        }

        #region Field Implementations for Creating Personnel Types

        /// <inheritdoc cref="IPersonnel.CardNumberForMatching" />
        [Configurable(ConfigurableParams.Summary)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Update)]
        [ToolTipText(typeof(Personnel), "CardNumberForMatchingToolTipText")]
        [UserSelectable(UserSelectableParams.OperatorConfigurable)]
        public decimal CardNumberForMatching { get; set; }

        /// <inheritdoc cref="IPersonnel.Operator" />
        [ToolTipText(typeof(Personnel), "PersonnelOperatorToolTipText")]
        [UserSelectable(UserSelectableParams.OperatorNonConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Update)]
        [PropertyCacheEnabled("OperatorID")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        public virtual ObjectKey Operator
        {
            // A null OperatorID yields a key holding 0, so the getter never returns null.
            get { return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Operator), new object[] { (this["OperatorID"] == null) ? 0 : this["OperatorID"] }); }
            set
            {
                // A null key, a null Values array or a null first value clears OperatorID instead
                // of assigning it.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.SetNull("OperatorID");
                    return;
                }

                // The first key value is unboxed to int. Example: a key built from a boxed int of
                // 7 sets OperatorID to 7, while a boxed long throws InvalidCastException.
                this.OperatorID = (int)value.Values[0];
            }
        }

        /// <inheritdoc cref="IPersonnel.IsValidated" />
        [NoAuditDetail]
        public virtual bool IsValidated
        {
            // Unlike the Date and Operator properties, this value lives in a private field rather
            // than being read through the indexer.
            get { return this._isValidated; }
            set { this._isValidated = value; }
        }
        #endregion Field Implementations for Creating Personnel Types
    }
}
