/*
 * Defines a device record whose values are read and written through the base class's string-keyed
 * indexer, with fallbacks when a key holds null. It holds five numbered slots, each with an
 * activation message ID, a deactivation message ID, an activation status and a journal message,
 * plus an acknowledgement message and a Template flag. Initialize loads linked action-source
 * records into Container unless the point is a template. Validate checks journal-message lengths
 * according to the object's state, then relinks acknowledge actions found through journal-action
 * records and adds them to Container as well. MonitorState combines the five statuses and Enabled
 * into one value, and CopyTo duplicates the slot fields before handing off to the base copy.
 */
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
	/// <summary>
	/// EnterpriseCode marker - PersistentClass("BiDirectionalMonitoringPoint", false) 
	/// </summary>
	[PersistentClass("BiDirectionalMonitoringPoint", false)]
	[DataContract(Namespace="LanneDex.CrossFire.Common.DataServiceLayer")]
	public class BiDirectionalMonitoringPoint : CoreEdgeDevice
	{

		#region Constructors

		/// <summary>
		/// Constructor supporting translation of BiDirectionalMonitoringPoint to and from Data Service Management objects
		/// </summary>
		public BiDirectionalMonitoringPoint()
		{
		}

		#endregion


		#region Public Properties


        /// <summary>
		/// Property supporting parameters - ObjectID for BiDirectionalMonitoringPoint
		/// </summary>
		public override int ObjectID
		{
			// Read-only here; when the key holds null the result is Int32.MinValue rather than 0,
			// so callers can tell an unset identity from a real one.
			get 
			{ 
				object value = this["ObjectID"];
				if (value == null)
				{ 
					return Int32.MinValue;
				}
				// The cast is an unbox, so the stored value must be a boxed int; any other boxed
				// numeric type would throw InvalidCastException.
				return (int) value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("Template", System.Data.DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=false) 
		/// </summary>
		[PersistentProperty("Template", System.Data.DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=false)]
		public virtual Boolean Template
		{
			// A null stored value reads as false, so a point counts as a template only when true
			// has actually been stored under the key.
			get 
			{ 
				object value = this["Template"];
				if (value == null)
				{ 
					return false;
				}
				return (Boolean) value;
			}
			set
			{
				this["Template"] = value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("ActivationMessageID1", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("ActivationMessageID1", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		public virtual Int32 ActivationMessageID1
		{
			// An unset slot reads as Int32.MinValue rather than the attribute's DefaultValue of 0,
			// so a caller can tell an empty slot from a stored 0.
			get 
			{ 
				object value = this["ActivationMessageID1"];
				if (value == null)
				{ 
					return Int32.MinValue;
				}
				return (Int32) value;
			}
			set
			{
				// Stores the boxed Int32 directly, which is the type the getter's unboxing cast
				// expects.
				this["ActivationMessageID1"] = value;
			}
		}
    		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("DeactivationMessageID1", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("DeactivationMessageID1", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		public virtual Int32 DeactivationMessageID1
		{
			// Same rule as the activation ID: a null value reads as Int32.MinValue.
			get 
			{ 
				object value = this["DeactivationMessageID1"];
				if (value == null)
				{ 
					return Int32.MinValue;
				}
				return (Int32) value;
			}
			set
			{
				this["DeactivationMessageID1"] = value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("ActivatedStatus1", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("ActivatedStatus1", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Actions)]
		public virtual ActivationStatus ActivatedStatus1
		{
			// Null reads as ActivationStatus.Unknown, which MonitorState treats as neither
			// activated nor deactivated.
			get
			{
				object value = this["ActivatedStatus1"];
				if (value == null)
				{
					return ActivationStatus.Unknown;
				}
				return (ActivationStatus) value;
			}
			set
			{
				// Stored as an int rather than the enum, matching the Int32 DbType declared on the
				// property.
				this["ActivatedStatus1"] = (int) value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("JournalMessage1", System.Data.DbType.String, Size=200, Nullable=true, IsIndex=false) 
		/// </summary>
		[PersistentProperty("JournalMessage1", System.Data.DbType.String, Size=200, Nullable=true, IsIndex=false)]
		public virtual String JournalMessage1
		{
			// Null reads as an empty string, so Validate can call Length without its own null
			// check; the other four journal messages follow the same rule.
			get 
			{ 
				object value = this["JournalMessage1"];
				if (value == null)
				{ 
					return "";
				}
				return (String) value;
			}
			set
			{
				// No length check happens on assignment; a value over 200 characters is only
				// rejected later by Validate.
				this["JournalMessage1"] = value;
			}
		}


		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("ActivationMessageID2", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("ActivationMessageID2", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		public virtual Int32 ActivationMessageID2
		{
			// Slot 2 follows the slot 1 rules: null reads as Int32.MinValue, and the setter stores
			// the boxed Int32.
			get 
			{ 
				object value = this["ActivationMessageID2"];
				if (value == null)
				{ 
					return Int32.MinValue;
				}
				return (Int32) value;
			}
			set
			{
				this["ActivationMessageID2"] = value;
			}
		}
    		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("DeactivationMessageID2", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("DeactivationMessageID2", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		public virtual Int32 DeactivationMessageID2
		{
			// A null value reads as Int32.MinValue, as in every other message-ID slot.
			get 
			{ 
				object value = this["DeactivationMessageID2"];
				if (value == null)
				{ 
					return Int32.MinValue;
				}
				return (Int32) value;
			}
			set
			{
				this["DeactivationMessageID2"] = value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("ActivatedStatus2", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("ActivatedStatus2", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Actions)]
		public virtual ActivationStatus ActivatedStatus2
		{
			// One of the five statuses that MonitorState reads; null reads as Unknown.
			get
			{
				object value = this["ActivatedStatus2"];
				if (value == null)
				{
					return ActivationStatus.Unknown;
				}
				return (ActivationStatus) value;
			}
			set
			{
				this["ActivatedStatus2"] = (int) value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("JournalMessage2", System.Data.DbType.String, Size=200, Nullable=true, IsIndex=false) 
		/// </summary>
		[PersistentProperty("JournalMessage2", System.Data.DbType.String, Size=200, Nullable=true, IsIndex=false)]
		public virtual String JournalMessage2
		{
			get 
			{ 
				// Null reads as an empty string; the 200-character limit is enforced only in
				// Validate.
				object value = this["JournalMessage2"];
				if (value == null)
				{ 
					return "";
				}
				return (String) value;
			}
			set
			{
				this["JournalMessage2"] = value;
			}
		}


		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("ActivationMessageID3", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("ActivationMessageID3", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		public virtual Int32 ActivationMessageID3
		{
			// Slot 3 uses the same Int32.MinValue fallback as the other slots.
			get 
			{ 
				object value = this["ActivationMessageID3"];
				if (value == null)
				{ 
					return Int32.MinValue;
				}
				return (Int32) value;
			}
			set
			{
				this["ActivationMessageID3"] = value;
			}
		}
    		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("DeactivationMessageID3", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("DeactivationMessageID3", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		public virtual Int32 DeactivationMessageID3
		{
			get 
			{ 
				object value = this["DeactivationMessageID3"];
				if (value == null)
				{ 
					return Int32.MinValue;
				}
				return (Int32) value;
			}
			set
			{
				this["DeactivationMessageID3"] = value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("ActivatedStatus3", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("ActivatedStatus3", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Actions)]
		public virtual ActivationStatus ActivatedStatus3
		{
			// Null reads as Unknown; the setter stores the enum as an int.
			get
			{
				object value = this["ActivatedStatus3"];
				if (value == null)
				{
					return ActivationStatus.Unknown;
				}
				return (ActivationStatus) value;
			}
			set
			{
				this["ActivatedStatus3"] = (int) value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("JournalMessage3", System.Data.DbType.String, Size=200, Nullable=true, IsIndex=false) 
		/// </summary>
		[PersistentProperty("JournalMessage3", System.Data.DbType.String, Size=200, Nullable=true, IsIndex=false)]
		public virtual String JournalMessage3
		{
			get 
			{ 
				object value = this["JournalMessage3"];
				if (value == null)
				{ 
					return "";
				}
				return (String) value;
			}
			set
			{
				this["JournalMessage3"] = value;
			}
		}


		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("ActivationMessageID4", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("ActivationMessageID4", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		public virtual Int32 ActivationMessageID4
		{
			// Slot 4 uses the same Int32.MinValue fallback as the other slots.
			get 
			{ 
				object value = this["ActivationMessageID4"];
				if (value == null)
				{ 
					return Int32.MinValue;
				}
				return (Int32) value;
			}
			set
			{
				this["ActivationMessageID4"] = value;
			}
		}
    		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("DeactivationMessageID4", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("DeactivationMessageID4", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		public virtual Int32 DeactivationMessageID4
		{
			get 
			{ 
				object value = this["DeactivationMessageID4"];
				if (value == null)
				{ 
					return Int32.MinValue;
				}
				return (Int32) value;
			}
			set
			{
				this["DeactivationMessageID4"] = value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("ActivatedStatus4", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("ActivatedStatus4", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Actions)]
		public virtual ActivationStatus ActivatedStatus4
		{
			// Null reads as Unknown; this status feeds MonitorState like the other four.
			get
			{
				object value = this["ActivatedStatus4"];
				if (value == null)
				{
					return ActivationStatus.Unknown;
				}
				return (ActivationStatus) value;
			}
			set
			{
				this["ActivatedStatus4"] = (int) value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("JournalMessage4", System.Data.DbType.String, Size=200, Nullable=true, IsIndex=false) 
		/// </summary>
		[PersistentProperty("JournalMessage4", System.Data.DbType.String, Size=200, Nullable=true, IsIndex=false)]
		public virtual String JournalMessage4
		{
			get 
			{ 
				object value = this["JournalMessage4"];
				if (value == null)
				{ 
					return "";
				}
				return (String) value;
			}
			set
			{
				this["JournalMessage4"] = value;
			}
		}


		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("ActivationMessageID5", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("ActivationMessageID5", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		public virtual Int32 ActivationMessageID5
		{
			// Slot 5 is the last slot; its IDs fall back to Int32.MinValue like the rest.
			get 
			{ 
				object value = this["ActivationMessageID5"];
				if (value == null)
				{ 
					return Int32.MinValue;
				}
				return (Int32) value;
			}
			set
			{
				this["ActivationMessageID5"] = value;
			}
		}
    		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("DeactivationMessageID5", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("DeactivationMessageID5", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		public virtual Int32 DeactivationMessageID5
		{
			get 
			{ 
				object value = this["DeactivationMessageID5"];
				if (value == null)
				{ 
					return Int32.MinValue;
				}
				return (Int32) value;
			}
			set
			{
				this["DeactivationMessageID5"] = value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("ActivatedStatus5", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0) 
		/// </summary>
		[PersistentProperty("ActivatedStatus5", System.Data.DbType.Int32, IsIndex=false, DefaultValue=0)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Actions)]
		public virtual ActivationStatus ActivatedStatus5
		{
			// Null reads as Unknown; this is the fifth status that MonitorState checks.
			get
			{
				object value = this["ActivatedStatus5"];
				if (value == null)
				{
					return ActivationStatus.Unknown;
				}
				return (ActivationStatus) value;
			}
			set
			{
				this["ActivatedStatus5"] = (int) value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("JournalMessage5", System.Data.DbType.String, Size=200, Nullable=true, IsIndex=false) 
		/// </summary>
		[PersistentProperty("JournalMessage5", System.Data.DbType.String, Size=200, Nullable=true, IsIndex=false)]
		public virtual String JournalMessage5
		{
			get 
			{ 
				object value = this["JournalMessage5"];
				if (value == null)
				{ 
					return "";
				}
				return (String) value;
			}
			set
			{
				this["JournalMessage5"] = value;
			}
		}

		/// <summary>
		/// EnterpriseCode marker - PersistentProperty("AcknowledgementMessage", System.Data.DbType.String, Size=2000, Nullable=true, IsIndex=false) 
		/// </summary>
		[PersistentProperty("AcknowledgementMessage", System.Data.DbType.String, Size=2000, Nullable=true, IsIndex=false)]
		public virtual String AcknowledgementMessage
		{
			// Null reads as an empty string; its declared size is 2000 characters, and Validate
			// applies no length check to it.
			get 
			{ 
				object value = this["AcknowledgementMessage"];
				if (value == null)
				{ 
					return "";
				}
				return (String) value;
			}
			set
			{
				this["AcknowledgementMessage"] = value;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Method supporting translation to string - for Data Service Layer access using name of object
		/// </summary>
		/// <returns>string name of object</returns>
		public override string ToString()
        {
            // Returns Name unchanged, so a point whose Name is null gives null here.
            return this.Name;
        }

		/// <summary>
		/// Copy values of DataServiceObject to another DataServiceObject
		/// </summary>
		/// <param name="newObject"></param>
		public override void CopyTo(IDataServiceObject newObject)
		{
			// The as cast yields null both for a null argument and for an object of any other
			// type, so both cases end in the ArgumentException below.
			BiDirectionalMonitoringPoint newBiDirectionalMonitoringPoint = newObject as BiDirectionalMonitoringPoint;
			if (newBiDirectionalMonitoringPoint == null)
			{
				throw new ArgumentException("CopyTo of BiDirectionalMonitoringPoint Object did not get an IBiDirectionalMonitoringPoint Object passed in.");
			}
			// Copies go through the public properties, so getter fallbacks are written to the
			// target as real values: an unset ActivationMessageID1 arrives there as a stored
			// Int32.MinValue, and a null journal message arrives as an empty string. Template and
			// the five ActivatedStatus values are not in this list.
			newBiDirectionalMonitoringPoint.AcknowledgementMessage = this.AcknowledgementMessage;
			newBiDirectionalMonitoringPoint.ActivationMessageID1 = this.ActivationMessageID1;
			newBiDirectionalMonitoringPoint.ActivationMessageID2 = this.ActivationMessageID2;
			newBiDirectionalMonitoringPoint.ActivationMessageID3 = this.ActivationMessageID3;
			newBiDirectionalMonitoringPoint.ActivationMessageID4 = this.ActivationMessageID4;
			newBiDirectionalMonitoringPoint.ActivationMessageID5 = this.ActivationMessageID5;
			newBiDirectionalMonitoringPoint.DeactivationMessageID1 = this.DeactivationMessageID1;
			newBiDirectionalMonitoringPoint.DeactivationMessageID2 = this.DeactivationMessageID2;
			newBiDirectionalMonitoringPoint.DeactivationMessageID3 = this.DeactivationMessageID3;
			newBiDirectionalMonitoringPoint.DeactivationMessageID4 = this.DeactivationMessageID4;
			newBiDirectionalMonitoringPoint.DeactivationMessageID5 = this.DeactivationMessageID5;
			newBiDirectionalMonitoringPoint.JournalMessage1 = this.JournalMessage1;
			newBiDirectionalMonitoringPoint.JournalMessage2 = this.JournalMessage2;
			newBiDirectionalMonitoringPoint.JournalMessage3 = this.JournalMessage3;
			newBiDirectionalMonitoringPoint.JournalMessage4 = this.JournalMessage4;
			newBiDirectionalMonitoringPoint.JournalMessage5 = this.JournalMessage5;
			// The base copy runs after the derived fields, so any value it sets is applied last.
			base.CopyTo(newObject);
		}

		#endregion

		#region Protected & Internal Methods

		/// <summary>
		/// Method to initialize BiDirectionalMonitoringPoint container
		/// </summary>
		/// <param name="loadContainer">Flag to indicate if container (containees) should be pre-emptively loaded</param>
		protected internal override void Initialize(bool loadContainer)
		{
			// A template returns before both the container load and base.Initialize, so nothing at
			// all is initialized for it here.
			if (Template)
			{
				//  Do nothing for a template point.
				return;
			}

			// The query needs a persisted key; an object without ObjectKey, or a call with
			// loadContainer false, skips loading but still reaches base.Initialize.
			if (loadContainer && this.ObjectKey != null)
			{
				try
				{
					//  Handle all actions within this device.
					CollectionCriteria thisCriteria = new CollectionCriteria("TORLEVO.Enterprise.Common.EventManagement.ActionSource", "SourceGUID=?",
					                                                         this.GUID);
					// A page size of Int32.MaxValue together with page 1 fetches every
					// action-source record matching this GUID in a single page.
					thisCriteria.PageSize = Int32.MaxValue;
					thisCriteria.PageNumber = 1;
					ObservableDSOCollection actionLinkCollection =
						ClientServerConnection.Instance.FindObservableCollection(thisCriteria, false) as ObservableDSOCollection;

					// If the result is not an ObservableDSOCollection, the as cast gives null and
					// no links are added.
					if (actionLinkCollection != null)
					{
						foreach (CoreDSO link in actionLinkCollection)
						{
							// Each linked record is converted to a data-service object and added
							// to this point's Container.
							this.Container.Add(link.ToDataServiceObject());
						}
					}
				}
				catch (ArgumentException)
				{
					//  Do Nothing.  This is OK.  We are wanting to suppress this, as it could be raised
					//  in initial configurations of objects.
				}
				catch (DataServiceException)
				{
					//  The point cannot be loaded yet - skip initialization.
					return;
				}
			}
			// Reached after a normal load or a swallowed ArgumentException, but not after a
			// DataServiceException, which returns early and leaves base initialization undone.
			base.Initialize(loadContainer);
		}

		/// <summary>
		/// Method to validate BiDirectionalMonitoringPoint before it is saved to the database
		/// </summary>
		/// <param name="currentOperator">parameter passed containing Current Operator data</param>
		protected internal override void Validate(IDataServiceObject currentOperator)
		{
			// New objects get the name check and every journal-length check. Modified objects have
			// only their changed journal messages checked, and any other state goes straight to
			// the acknowledge-action pass.
			if (this.State == ObjectState.New)
			{
				//  Name Validation - will throw exception if invalid
				try
				{
					// A null Name passes; only a non-null name that is empty or whitespace-only,
					// such as three spaces, fails. The else-if chain stops at the first failure,
					// so each save reports only one error.
					if (this.Name != null && string.IsNullOrEmpty(this.Name.Trim()))
					{
						DataServiceException ex = new DataServiceException("ErrorNameEmpty");
						ex.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
						throw ex;
					}
				    else if (this.JournalMessage1.Length > 200)
				    {
				        // The limit of 200 matches the Size declared on each JournalMessage
				        // property: a 201-character message fails and one of exactly 200 passes.
				        DataServiceException ex = new DataServiceException("JournalMessage1TextInValid");
				        ex.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
						throw ex;
				    }
				    else if (this.JournalMessage2.Length > 200)
				    {
				        DataServiceException ex = new DataServiceException("JournalMessage2TextInValid");
				        ex.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
				        throw ex;
				    }
				    else if (this.JournalMessage3.Length > 200)
				    {
				        DataServiceException ex = new DataServiceException("JournalMessage3TextInValid");
				        ex.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
				        throw ex;
				    }
				    else if (this.JournalMessage4.Length > 200)
				    {
				        DataServiceException ex = new DataServiceException("JournalMessage4TextInValid");
				        ex.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
				        throw ex;
				    }
				    else if (this.JournalMessage5.Length > 200)
				    {
				        DataServiceException ex = new DataServiceException("JournalMessage5TextInValid");
				        ex.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
				        throw ex;
				    }
				}
				catch (DataServiceException)
				{
					throw;
				}
			}
			else if(this.State == ObjectState.Modified)
			{
				//  Journal message validation - will throw exception if invalid
				try
				{
					// Only journal messages present in ChangedPropertyDictionary are checked, so
					// an unchanged message is not tested even if it is longer than 200 characters.
					// Each failing check throws, so only the first failing slot, in order 1 to 5,
					// is reported.
					if (this.ChangedPropertyDictionary.ContainsKey("JournalMessage1") && this.JournalMessage1.Length > 200)
					{
						DataServiceException ex = new DataServiceException("JournalMessage1TextInValid");
						ex.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
						throw ex;
					}
                    if (this.ChangedPropertyDictionary.ContainsKey("JournalMessage2") && this.JournalMessage2.Length > 200)
					{
						DataServiceException ex = new DataServiceException("JournalMessage2TextInValid");
						ex.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
						throw ex;
					}
                    if (this.ChangedPropertyDictionary.ContainsKey("JournalMessage3") && this.JournalMessage3.Length > 200)
					{
						DataServiceException ex = new DataServiceException("JournalMessage3TextInValid");
						ex.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
						throw ex;
					}
                    if (this.ChangedPropertyDictionary.ContainsKey("JournalMessage4") && this.JournalMessage4.Length > 200)
					{
						DataServiceException ex = new DataServiceException("JournalMessage4TextInValid");
						ex.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
						throw ex;
					}
                    if (this.ChangedPropertyDictionary.ContainsKey("JournalMessage5") && this.JournalMessage5.Length > 200)
					{
						DataServiceException ex = new DataServiceException("JournalMessage5TextInValid");
						ex.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
						throw ex;
					}
				}
				catch (DataServiceException)
				{
					throw;
				}
			}

			// Runs for every state once the length checks pass, finding the journal-action records
			// whose SourceGUID is this point's GUID.
			var causeList = ClientServerConnection.Instance.FindCollection(typeof(JournalActions), "SourceGUID=?", this.GUID) as DataServiceCollection;
			if (causeList != null && causeList.Count > 0)
			{
				for (int i = 0; i < causeList.Count; i++)
				{
					// Each entry is wrapped in a CoreDSO so that its ActionGUID can be read by
					// key; that value identifies the action item the entry refers to.
					CoreDSO cause = new CoreDSO(causeList[i]);
					// The item is first looked up through the general action-item class; only its
					// ClassType string, compared exactly, shows whether it is an acknowledge
					// action.
					CoreDSO actionItem = ClientServerConnection.Instance.FindCoreDSO("TORLEVO.Enterprise.Common.EventManagement.CoreActionItem", "GUID = ?", new object[] { (Guid)cause["ActionGUID"] }, false) as CoreDSO;
					if (actionItem != null && (actionItem["ClassType"] as string) == "TORLEVO.Enterprise.Common.EventManagement.EventAcknowledgeAction")
					{
						// The acknowledge action itself is then fetched by the ObjectID of the
						// matching action item.
						var ack = ClientServerConnection.Instance.FindCoreDSO("TORLEVO.Enterprise.Common.EventManagement.EventAcknowledgeAction", "ObjectID = ?", new object[] { (int)actionItem["ObjectID"] }, false) as CoreDSO;
						if (ack != null)
						{
							// A cause record marked for deletion clears the acknowledge action's
							// CauseGUID; otherwise CauseGUID is set to this point's GUID.
							if (causeList[i].MarkForDeletion)
							{
								ack["CauseGUID"] = null;
							}
							else
							{
								ack["CauseGUID"] = this.GUID;
							}
							// The updated acknowledge action is added to Container alongside this
							// point.
							this.Container.Add(ack.ToDataServiceObject());
						}
					}
				}
				// Dispose runs only when the list was non-null and non-empty, and it is skipped if
				// any lookup inside the loop throws.
				causeList.Dispose();
			}
		}

        #endregion

        /// <summary>
        /// DataSource for MonitorState Property
        /// </summary>
        [PropertyCacheEnabled("ActivatedStatus1,ActivatedStatus2,ActivatedStatus3,ActivatedStatus4,ActivatedStatus5")]
        [MonitorState]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Actions)]
        public new BiDirectionalMonitoringPointMonitorState MonitorState
        {
            // Declared with new, so code holding a CoreEdgeDevice reference reads the base
            // MonitorState, not this one.
            get
            {
                // Any Activated slot takes priority over any Deactivated slot, and either takes
                // priority over Disabled. For example, slot 1 Deactivated with slot 3 Activated
                // gives Activated. All five Unknown gives Disabled on a disabled point and Unknown
                // on an enabled one. Enabled is read only when no slot is Activated or
                // Deactivated.
                if (this.ActivatedStatus1 == ActivationStatus.Activated ||
                    this.ActivatedStatus2 == ActivationStatus.Activated ||
                    this.ActivatedStatus3 == ActivationStatus.Activated ||
                    this.ActivatedStatus4 == ActivationStatus.Activated ||
                    this.ActivatedStatus5 == ActivationStatus.Activated)
                {
                    return BiDirectionalMonitoringPointMonitorState.Activated;
                }
                else if (this.ActivatedStatus1 == ActivationStatus.Deactivated ||
                    this.ActivatedStatus2 == ActivationStatus.Deactivated ||
                    this.ActivatedStatus3 == ActivationStatus.Deactivated ||
                    this.ActivatedStatus4 == ActivationStatus.Deactivated ||
                    this.ActivatedStatus5 == ActivationStatus.Deactivated)
                {
                    return BiDirectionalMonitoringPointMonitorState.Deactivated;
                }
                else if (!this.Enabled)
                {
                    return BiDirectionalMonitoringPointMonitorState.Disabled;
                }
                return BiDirectionalMonitoringPointMonitorState.Unknown;
            }
        }

	}
}
