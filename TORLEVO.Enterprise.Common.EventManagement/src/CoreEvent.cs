using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Audit;


namespace TORLEVO.Enterprise.Common.EventManagement
{
    /// <summary>
    /// Allows the operator to create and edit event objects.
    /// </summary>
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement"), PersistentClass("Event", false), CLSCompliant(false)]
    public class CoreEvent : DataServiceObject, ICrossFireEvent
    {
        #region Protected Member Functions

        /// <summary>
        /// Method called during a delete.
        /// </summary>
        protected internal override void Delete()
        {
            // Deletion is refused while any EventCause still points at this event. The
            // OBJECT_IN_USE exception is kept out of the event log because this is an expected
            // user-facing refusal. The collection is disposed before the throw so the lookup is
            // released on this path too.
            DataServiceCollection eventCauses = ClientServerConnection.Instance.FindCollection(typeof(EventCause), "EventGUID = ?", new object[] { this.GUID }) as DataServiceCollection;

            if (eventCauses != null && eventCauses.Count > 0)
            {
                DataServiceException e = new DataServiceException("OBJECT_IN_USE");
                e.WriteExceptionToEventLog = false;

                eventCauses.Dispose();
                throw e;
            }

            // The container is emptied first, so only the dependents queued below are saved
            // together with this delete. Anything added to the container earlier is dropped.
            this.Container.Clear();

            //delete event action pairs
            eventCauses = ClientServerConnection.Instance.FindCollection(typeof(EventActionItemPair), "EventGUID = ?", new object[] { this.GUID }) as DataServiceCollection;

            // Every EventActionItemPair owned by this event is marked for deletion and goes in the
            // same container. The pairs are therefore removed in the same save as the event.
            if (eventCauses != null)
            {
                foreach (DataServiceObject obj in eventCauses)
                {
                    obj.MarkForDeletion = true;
                    this.Container.Add(obj);
                }

                eventCauses.Dispose();
            }

            // delete chage event state actions
            eventCauses = ClientServerConnection.Instance.FindCollection(typeof(ChangeEventStateAction), "EventGUID = ?", new object[] { this.GUID }) as DataServiceCollection;

            // The ChangeEventStateAction records are matched on EventGUID. These include the
            // default activate action created in Validate.
            if (eventCauses != null)
            {
                foreach (DataServiceObject obj in eventCauses)
                {
                    obj.MarkForDeletion = true;
                    this.Container.Add(obj);
                }

                eventCauses.Dispose();
            }

            // delete event acknowledge actions
            eventCauses = ClientServerConnection.Instance.FindCollection(typeof(EventAcknowledgeAction), "TargetGUID = ?", new object[] { this.GUID }) as DataServiceCollection;

            // Acknowledge actions refer to the event through TargetGUID, not EventGUID. They are
            // matched on that column so the default acknowledge action from Validate is removed as
            // well.
            if (eventCauses != null)
            {
                foreach (DataServiceObject obj in eventCauses)
                {
                    obj.MarkForDeletion = true;
                    this.Container.Add(obj);
                }

                eventCauses.Dispose();
            }
        }


        /// <summary>
        /// Method called during a fetch.
        /// </summary>
        /// <param name="loadAggregateCollection">A <see cref="T:System.Boolean" /> parameter.</param>
        protected internal override void Initialize(bool loadAggregateCollection)
        {
            if (loadAggregateCollection)
            {
                // Pairs are loaded only when the aggregate collection is requested. Each pair is
                // added to the container before its action item.
                DataServiceCollection loadEventActionItemPairCollection = ClientServerConnection.Instance.FindCollection(typeof(EventActionItemPair), "EventGUID=?", new object[] { this.GUID }) as DataServiceCollection;

                if (loadEventActionItemPairCollection != null)
                {
                    foreach (EventActionItemPair eventActionItemPair in loadEventActionItemPairCollection)
                    {
                        this.Container.Add(eventActionItemPair);

                        // The action item is resolved only when the pair has a non-empty GUID and
                        // a class type name. Otherwise only the pair itself is added.
                        if (((eventActionItemPair.ActionItemGUID != Guid.Empty) && (!string.IsNullOrEmpty(eventActionItemPair.ActionItemClassType))))
                        {
                            // The stored class type name is turned into a Type through
                            // TypeManager. An unknown name gives no action item, but the pair
                            // still stays in the container.
                            Type actionItemType = TypeManager.Instance[eventActionItemPair.ActionItemClassType];
                            if (actionItemType != null)
                            {
                                // An action item that cannot be found is skipped without error.
                                DataServiceObject actionItem = ClientServerConnection.Instance.FindObject(actionItemType, "GUID=?", new object[] { eventActionItemPair.ActionItemGUID }, true) as DataServiceObject;
                                if (actionItem != null)
                                {
                                    this.Container.Add(actionItem);
                                }
                            }
                        }
                    }

                    loadEventActionItemPairCollection.Dispose();
                }
            }

            // The base initialization runs after the container has been filled.
            base.Initialize(loadAggregateCollection);
        }


        /// <summary>
        /// Validates the object. A data source specific implementation may
        /// override this method to validate the object before insert and update.
        /// <para>If the object is not valid a DataServiceException should be thrown
        /// with the id of the error string as message.</para>
        /// </summary>
        /// <exception cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException"></exception>
        protected internal override void Validate()
        {
            // A new event gets exactly one default activate action and one default acknowledge
            // action. Each is created only when no record with this GUID exists yet, so validating
            // the same new object again does not add duplicates.
            if (this.State == ObjectState.New)
            {
                if (ClientServerConnection.Instance.FindObject(typeof(ChangeEventStateAction),
                        "EventGUID = ?",
                        new object[] { this.GUID },
                        false) == null)
                {
                    ChangeEventStateAction activateEventAction = ClientServerConnection.Instance.CreateObject(typeof(ChangeEventStateAction)) as ChangeEventStateAction;

                    activateEventAction.EventGUID = this.GUID;
                    activateEventAction.EventStateChange = EventState.Active;
                    // The translated resource text is a format pattern and {0} receives the event
                    // name. For example, a pattern of "Activate {0}" and the name "Door A" give
                    // "Activate Door A".
                    activateEventAction.Name = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(this.GetType(), "DEFAULT_ACTIVATE_EVENT_ACTION_NAME"), this.Name);
                    activateEventAction.Description = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(this.GetType(), "DEFAULT_ACTIVATE_EVENT_ACTION_DESCRIPTION"), this.Name);

                    this.Container.Add(activateEventAction);
                }

                if (ClientServerConnection.Instance.FindObject(typeof(EventAcknowledgeAction),
                        "TargetGUID = ?",
                        new object[] { this.GUID },
                        false) == null)
                {
                    EventAcknowledgeAction ack = ClientServerConnection.Instance.CreateObject(typeof(EventAcknowledgeAction)) as EventAcknowledgeAction;

                    // The full name of CoreEvent is written here, not GetType(), so an event of a
                    // derived type is still tagged with the base type name.
                    ack.TargetType = typeof(CoreEvent).FullName;
                    ack.TargetGUID = this.GUID;
                    ack.Name = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(this.GetType(), "DEFAULT_DEACTIVATE_EVENT_ACTION_NAME"), this.Name);
                    ack.Description = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(this.GetType(), "DEFAULT_DEACTIVATE_EVENT_ACTION_DESCRIPTION"), this.Name);

                    this.Container.Add(ack);
                }
            }
            else
            {
                if (this.State == ObjectState.Modified)
                {
                    // A rename is carried over to the default activate and acknowledge actions.
                    // Their names and descriptions are rebuilt from the new name in the change
                    // dictionary. Both actions are added to the container so they are saved with
                    // the event.
                    if (this.ChangedPropertyDictionary.ContainsKey("Name"))
                    {
                        ChangeEventStateAction activateEventAction = ClientServerConnection.Instance.FindObject(typeof(ChangeEventStateAction),
                            "EventGUID = ?",
                            new object[] { this.GUID },
                            false) as ChangeEventStateAction;

                        activateEventAction.Name = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(this.GetType(), "DEFAULT_ACTIVATE_EVENT_ACTION_NAME"), this.ChangedPropertyDictionary["Name"].NewValue);
                        activateEventAction.Description = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(this.GetType(), "DEFAULT_ACTIVATE_EVENT_ACTION_DESCRIPTION"), this.ChangedPropertyDictionary["Name"].NewValue);

                        this.Container.Add(activateEventAction);

                        // The acknowledge action is found through TargetGUID, which matches the
                        // key used when it was created.
                        EventAcknowledgeAction eventAck = ClientServerConnection.Instance.FindObject(typeof(EventAcknowledgeAction),
                        "TargetGUID = ?",
                        new object[] { this.GUID },
                        false) as EventAcknowledgeAction;

                        eventAck.Name = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(this.GetType(), "DEFAULT_DEACTIVATE_EVENT_ACTION_NAME"), this.ChangedPropertyDictionary["Name"].NewValue);
                        eventAck.Description = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(this.GetType(), "DEFAULT_DEACTIVATE_EVENT_ACTION_DESCRIPTION"), this.ChangedPropertyDictionary["Name"].NewValue);

                        this.Container.Add(eventAck);
                    }
                }
            }

            // An empty or whitespace-only name is rejected with ErrorNameEmpty. This check runs
            // after the default actions have already been put in the container.
            if (this.Name != null && string.IsNullOrEmpty(this.Name.Trim()))
            {
                throw new DataServiceException("ErrorNameEmpty");
            }

            // A change to Acknowledged is dropped from the change set while the event is inactive.
            // Acknowledging an inactive event therefore has no effect when it is saved.
            if (this.ChangedPropertyDictionary.ContainsKey("Acknowledged") && this.ActiveStatus == EventState.Inactive)
            {
                this.ChangedPropertyDictionary.Remove("Acknowledged");
            }

            PropertyChangedEventArgs changedProp = null;

            // Side effects follow only an actual change of ActiveStatus in this save. Saving
            // without that change leaves the causes, timestamps and flags as they are.
            if (this.ChangedPropertyDictionary.ContainsKey("ActiveStatus"))
            {
                changedProp = this.ChangedPropertyDictionary["ActiveStatus"];

                // On deactivation every pending EventCause is deleted in the same save. The
                // deactivation time is stamped and the event is silenced.
                if (((EventState)changedProp.NewValue) == EventState.Inactive)
                {
                    //the event is deactivated, remove all the causes
                    DataServiceCollection eventCauses = ClientServerConnection.Instance.FindCollection(typeof(EventCause), "EventGUID = ?",
                        new object[] { this.GUID }) as DataServiceCollection;

                    foreach(DataServiceObject eventCause in eventCauses)
                    {
                        eventCause.MarkForDeletion = true;
                        this.Container.Add(eventCause);
                    }

                    eventCauses.Dispose();

                    //upadate the lastDeactivationTime
                    this.LastDeactivationTime = DateTime.UtcNow;

                    //set the silenced to true
                    this.Silenced = true;
                }
                else
                {
                    // On activation the activation time is stamped and Acknowledged is reset.
                    // Silenced is also cleared, so each new activation needs a fresh
                    // acknowledgement and sounds again. Any value other than Active or Inactive
                    // leaves everything as it is.
                    if (((EventState)changedProp.NewValue) == EventState.Active)
                    {
                        //update the lastActivationTime
                        this.LastActivationTime = DateTime.UtcNow;

                        //set the acknowledged to false
                        this.Acknowledged = false;

                        //set the silenced to false
                        this.Silenced = false;
                    }
                }
            }

            // RequireAck is forced to true on every save, whatever the caller set. The stored
            // value therefore ends up true after any validated save, even though the column
            // default is false.
            if (!this.RequireAck)
            {
                this.RequireAck = true;
            }

            // The base validation runs last, so it sees the timestamps and flags set above.
            base.Validate();
        }

        #endregion

        #region Public Member Functions

        /// <summary>
        /// Returns the string representation of an <see cref="T:TORLEVO.Enterprise.Common.EventManagement.CoreEvent" />.
        /// </summary>
        /// <returns>The name of the object.</returns>
        public override string ToString()
        {
            // For an event without a name this returns "", because the Name getter maps null to
            // "".
            return this.Name;
        }


        #endregion

        #region Public Properties

        #region ICrossFireEvent Members

        /// <summary>
        /// Gets the priority of the event. This property is always cached.
        /// <para>Valid values are 0-255 where 0 is the lowest priority
        /// and 255 is the highest priority.</para>
        /// </summary>
        /// <value>The priority value.</value>
        [PropertyCacheEnabled("Priority")]
        public int EventPriority
        {
            // This property reads Priority and is cached under the "Priority" key. Callers see the
            // same sentinel as Priority when the value is unset.
            get { return this.Priority; }
        }


        #endregion
        /// <summary>
        /// Gets a unique identifier.
        /// <para>The property is automatically generated when the object is created. The property is read-only.</para>
        /// </summary>
        /// <value>The object identifier.</value>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        public virtual int ObjectID
        {
            get
            {
                // Until the object is saved there is no generated key, and int.MinValue is
                // returned.
                object o = this["ObjectID"];

                if (o == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)o;
                }
            }
        }
        /// <summary>
        /// Gets or sets the Activate Text.
        /// <para>Text shown in events list when the event is active.</para>
        /// </summary>
        /// <value>The event Activate Text.</value>
        [PersistentProperty("ActivateText", DbType.String, Size = 256, Nullable = true, IsIndex = false)]
        public virtual string ActivateText
        {
            get
            {
                object o = this["ActivateText"];

                if (o == null)
                {
                    return "";
                }
                else
                {
                    return (string)o;
                }
            }
            set
            {
                this["ActivateText"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the Deactivate Text.
        /// <para>Text shown in events list when the event is inactive</para>
        /// </summary>
        /// <value>The Deactivate Text.</value>
        [PersistentProperty("DeactivateText", DbType.String, Size = 256, Nullable = true, IsIndex = false)]
        public virtual string DeactivateText
        {
            get
            {
                object o = this["DeactivateText"];

                if (o == null)
                {
                    return "";
                }
                else
                {
                    return (string)o;
                }
            }
            set
            {
                this["DeactivateText"] = value;
            }
        }


        /// <summary>
        /// Gets or sets the event description. This text might be displayed when the event is activated.
        /// <para>Valid values are 0-500 characters.</para>
        /// <para>The default value is: "".</para>
        /// </summary>
        /// <value>The description.</value>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        public virtual string Description
        {
            get
            {
                object o = this["Description"];

                if (o == null)
                {
                    return "";
                }
                else
                {
                    return (string)o;
                }
            }
            set
            {
                this["Description"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a sound that will be played when this event is triggered.
        /// <para>The default value is : "".</para>
        /// </summary>
        /// <value>The sound.</value>
        [PersistentProperty("Sound", DbType.String, Nullable = true, IsIndex = false)]
        public virtual string Sound
        {
            get
            {
                object o = this["Sound"];

                if (o == null)
                {
                    return "";
                }
                else
                {
                    return (string)o;
                }
            }
            set
            {
                this["Sound"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a flag that determines if a sound will be played when this event is active.
        /// <para>The default value is : false</para>
        /// </summary>
        /// <value>The playSoundWhenActive flag.</value>
        [PersistentProperty("PlaySoundWhenActive", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool PlaySoundWhenActive
        {
            get
            {
                object o = this["PlaySoundWhenActive"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["PlaySoundWhenActive"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a flag that can be used to disable the event. This is useful if the event is already configured
        /// but the operator does not want to use the event for the moment.
        /// <para>The default value is : true</para>
        /// </summary>
        /// <value>The event enabled flag.</value>
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        public virtual bool Enabled
        {
            get
            {
                object o = this["Enabled"];

                if (o == null)
                {
                    return true;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["Enabled"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a flag that indicates whether or not an acknowledge message
        /// must be entered by the operator.
        /// <para>The default value is : False</para>
        /// </summary>
        /// <value>The operator message when the alarm is going to be acknowledged</value>
        [PersistentProperty("MessageRequiredWhenAcknowledged", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool MessageRequiredWhenAcknowledged
        {
            get
            {
                object o = this["MessageRequiredWhenAcknowledged"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["MessageRequiredWhenAcknowledged"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a flag that indicates whether or not an clear message
        /// must be entered by the operator.
        /// <para>The default value is : False</para>
        /// </summary>
        /// <value>The operator message when the alarm is going to be cleared</value>
        [PersistentProperty("MessageRequiredWhenCleared", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool MessageRequiredWhenCleared
        {
            get
            {
                object o = this["MessageRequiredWhenCleared"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["MessageRequiredWhenCleared"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a flag that indicates whether or not an event must be ack by a user with adequate credentials.
        /// <para> If set to true, the event must be acknowledged by a user with the credentials specified in the ACK panel</para>
        /// <para>If set to false, the event can be acknowledged by any user</para>
        /// <para>The default value is : False</para>
        /// </summary>
        /// <value>The operator credentials to acknowledge the alarm</value>
        [PersistentProperty("CredentialsRequiredToAcknowledge", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool CredentialsRequiredToAcknowledge
        {
            get
            {
                object o = this["CredentialsRequiredToAcknowledge"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["CredentialsRequiredToAcknowledge"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a flag that indicates whether or not an event must be cleared by a user with adequate credentials.
        /// <para> If set to true, the event must be cleared by a user with the credentials specified in the ACK panel</para>
        /// <para>If set to false, the event can be cleared by any user</para>
        /// <para>The default value is : False</para>
        /// </summary>
        /// <value>The operator credentials to clear the alarm</value>
        [PersistentProperty("CredentialsRequiredToClear", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool CredentialsRequiredToClear
        {
            get
            {
                object o = this["CredentialsRequiredToClear"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["CredentialsRequiredToClear"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a globally unique identifier for the object.
        /// <para>The property is automatically generated when the object is created.</para>
        /// </summary>
        /// <value>An Guid value.</value>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        public virtual System.Guid GUID
        {
            get
            {
                object o = this["GUID"];

                if (o == null)
                {
                    // An unset GUID reads as the all-zero Guid, which equals Guid.Empty.
                    return new System.Guid("00000000000000000000000000000000");
                }
                else
                {
                    return (System.Guid)o;
                }
            }
            set
            {
                this["GUID"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the event acknowledge instructions. The operator have to know what to do to acknowledge
        /// the event. The instructions may for example explain how it is possible to check that there is not
        /// a fire or other dangerous situation.
        /// <para>Valid values are 0-3000 characters.</para>
        /// <para>The default value is: "".</para>
        /// </summary>
        /// <value>The event instructions.</value>
        [PersistentProperty("Instructions", DbType.String, Size = 3000, Nullable = true, IsIndex = false)]
        public virtual string Instructions
        {
            get
            {
                object o = this["Instructions"];

                if (o == null)
                {
                    return "";
                }
                else
                {
                    return (string)o;
                }
            }
            set
            {
                this["Instructions"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the identifier for the operator that last modified the object.
        /// <para>The property is set when the object is saved.</para>
        /// <para>The default value is : 1.</para>
        /// </summary>
        /// <value>The object identifier.</value>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [SuppressNotify]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Modify)]
        public virtual int LastModifiedByID
        {
            get
            {
                object o = this["LastModifiedByID"];

                if (o == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)o;
                }
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the time when the object was last modified.
        /// <para>The property is set when the object is saved.</para>
        /// </summary>
        /// <value>A <see cref="T:System.DateTime" /> value.</value>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Modify)]
        [SuppressNotify]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object o = this["LastModifiedTime"];

                if (o == null)
                {
                    // An unset value reads as DataServiceObject.MinDate, not DateTime.MinValue.
                    return DataServiceObject.MinDate;
                }
                else
                {
                    return (DateTime)o;
                }
            }
            set
            {
                // The value is converted to UTC before it is stored. A value of kind Unspecified
                // is treated as local time by ToUniversalTime.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the name of the object.
        /// <para>Valid values are 0-100 characters and the name must be unique.</para>
        /// <para>The default value is : "".</para>
        /// </summary>
        /// <value>The name.</value>
        [PersistentProperty("Name", DbType.String, Size = 100, IsIndex = true)]
        public virtual string Name
        {
            get
            {
                object o = this["Name"];

                if (o == null)
                {
                    return "";
                }
                else
                {
                    return (string)o;
                }
            }
            set
            {
                this["Name"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the priority of the event. 
        /// <para>Valid values are 0-255 where 0 is the lowest priority
        /// and 255 is the highest priority.</para>
        /// <para>The default value is: 75.</para>
        /// </summary>
        /// <value>The priority value.</value>
        [PersistentProperty("Priority", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 75)]
        public virtual int Priority
        {
            get
            {
                object o = this["Priority"];

                if (o == null)
                {
                    // An unset priority reads as int.MinValue, not the column default of 75. Code
                    // that compares priorities meets that sentinel for rows that were never saved.
                    return int.MinValue;
                }
                else
                {
                    return (int)o;
                }
            }
            set
            {
                this["Priority"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a flag that indicates whether or not the object are protected.
        /// <para>The default value is : False</para>
        /// </summary>
        /// <value>A boolean flag.</value>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = 0)]
        public virtual bool Protected
        {
            get
            {
                object o = this["Protected"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["Protected"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a flag that indicates whether or not the event requires operator 
        /// acknowledgment.
        /// <para>The default value is : False</para>
        /// </summary>
        /// <value>A boolean flag.</value>
        [PersistentProperty("RequireAck", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool RequireAck
        {
            get
            {
                object o = this["RequireAck"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["RequireAck"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a flag that determines if the event is silenced.
        /// <para>The default value is : False</para>
        /// </summary>
        /// <value>A boolean flag.</value>
        [PersistentProperty("Silenced", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Modify)]
        public virtual bool Silenced
        {
            get
            {
                object o = this["Silenced"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["Silenced"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a flag that indicates whether or not the object are a template object.
        /// <para>The default value is : false.</para>
        /// </summary>
        /// <value>A boolean flag.</value>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool Template
        {
            get
            {
                object o = this["Template"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["Template"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a flag determines if this event is acknowledged. This is only setted when the event has been triggered and the user has acknowledged it,
        /// otherwise its value is false.
        /// </summary>
        /// <value>True or false</value>
        [PersistentProperty("Acknowledged", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Modify)]
        public virtual bool Acknowledged
        {
            get
            {
                object o = this["Acknowledged"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["Acknowledged"] = value;
            }
        }
        /// <summary>
        /// Gets or sets a value that represents the active status of the event.
        /// <para>The default value is : EventState.Inactive.</para>
        /// </summary>
        /// <value>The active status.</value>
        [PersistentProperty("ActiveStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = EventState.Inactive)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Modify)]
        public virtual EventState ActiveStatus
        {
            get
            {
                object o = this["ActiveStatus"];

                if (o == null)
                {
                    // A null value reads as Unknown, not Inactive, even though the column default
                    // is Inactive. Unsaved objects therefore report Unknown.
                    return EventState.Unknown;
                }
                else
                {
                    return (EventState)o;
                }
            }
            set
            {
                // The enum is stored as its int value to match the Int32 column. The getter casts
                // it back.
                this["ActiveStatus"] = (int)value;
            }
        }
        /// <summary>
        /// Event breakthrough
        /// </summary>
        [PersistentProperty("EventBreakthrough", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool EventBreakthrough
        {
            get
            {
                object o = this["EventBreakthrough"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return (Boolean)o;
                }
            }
            set
            {
                this["EventBreakthrough"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the the partition ID the object belongs to.
        /// </summary>
        /// <value>An Integer value.</value>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
        public virtual int PartitionID
        {
            get
            {
                object o = this["PartitionID"];

                if (o == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)o;
                }
            }
            set
            {
                this["PartitionID"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the last time the event was activated, in UTC.
        /// </summary>
        /// <value>A <see cref="T:System.DateTime" /> value.</value>
        [PersistentProperty("LastActivationTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Modify)]
        public virtual DateTime LastActivationTime
        {
            get
            {
                object o = this["LastActivationTime"];

                if (o == null)
                {
                    return DataServiceObject.MinDate;
                }
                else
                {
                    return (DateTime)o;
                }
            }
            set
            {
                // The value is converted to UTC before it is stored, to match the UTC column. A
                // value of kind Unspecified is treated as local time.
                value = value.ToUniversalTime();
                this["LastActivationTime"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the last time the event was deactivated, in UTC.
        /// </summary>
        /// <value>A <see cref="T:System.DateTime" /> value.</value>
        [PersistentProperty("LastDeactivationTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Modify)]
        public virtual DateTime LastDeactivationTime
        {
            get
            {
                object o = this["LastDeactivationTime"];

                if (o == null)
                {
                    return DataServiceObject.MinDate;
                }
                else
                {
                    return (DateTime)o;
                }
            }
            set
            {
                // The value is converted to UTC before it is stored, to match the UTC column. A
                // value of kind Unspecified is treated as local time.
                value = value.ToUniversalTime();
                this["LastDeactivationTime"] = value;
            }
        }
        /// <summary>
        /// Gets or sets name of the preferred procedure to be displayed.
        /// </summary>
        /// <value>The name of Procedure.</value>
        [PersistentProperty("ProcedureName", DbType.String, Nullable = true, IsIndex = false)]
        public string ProcedureName
        {
            get
            {
                object o = this["ProcedureName"];

                if (o == null)
                {
                    // Unlike the other text properties, an unset procedure name reads as null and
                    // not "".
                    return null;
                }
                else
                {
                    // The "as" cast gives null instead of throwing if the stored value is not a
                    // string.
                    return o as string;
                }
            }

            set
            {
                this["ProcedureName"] = value;
            }
        }

        /// <summary>
        /// Gets or sets globally unique identifier for the preferred procedure.
        /// </summary>
        /// <value>An guid value which is the GUID of the procedure.</value>
        [PersistentProperty("ProcedureGUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        public Guid ProcedureGUID
        {
            get
            {
                // Reading through Guid? turns a null or non-Guid value into Guid.Empty without
                // throwing.
                Guid? o = this["ProcedureGUID"] as Guid?;

                if (!o.HasValue)
                {
                    return Guid.Empty;
                }
                else
                {
                    return o.Value;
                }
            }

            set
            {
                this["ProcedureGUID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets globally unique identifier for the Layout Template, which is used to link layout templates to events.
        /// </summary>
        /// <value>An Guid value which is the GUID of the layout template.</value>
        [PersistentProperty("LayoutTemplateGuid", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        public Guid LayoutTemplateGuid
        {
            get
            {
                // Reading through Guid? turns a null or non-Guid value into Guid.Empty without
                // throwing.
                Guid? o = this["LayoutTemplateGuid"] as Guid?;

                if (!o.HasValue)
                {
                    return Guid.Empty;
                }
                else
                {
                    return o.Value;
                }
            }

            set
            {
                this["LayoutTemplateGuid"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a reference to an operator object.
        /// <para>This is the operator that acknowledged the event.</para>
        /// </summary> 
        [PropertyCacheEnabled]
        public Guid AcknowledgedOperator
        {
            get
            {
                // An unset operator reads as Guid.Empty. This property carries no
                // PersistentProperty attribute and is only marked as cached.
                if (this["AcknowledgedOperator"] == null)
                {
                    return Guid.Empty;
                }

                return (Guid)this["AcknowledgedOperator"];
            }
            set
            {
                this["AcknowledgedOperator"] = value;
            }
        }
        #endregion
    }
}
