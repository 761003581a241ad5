/*
 * Defines the persistent Clearance record and a ClearanceDoors link row for the data service
 * layer. ClearanceBase keeps every field in the base object's string-keyed indexer and turns unset
 * values into fixed fallbacks. Validate checks the activation and expiration dates first, then
 * refuses a partition change that would move the clearance to another application server while
 * request pairs still refer to it. Delete removes the clearance through the base class and then
 * adds related request pairs, or their parent request records, to the container marked for
 * deletion. A static handler turns synchronization failures into readable messages that use the
 * conflicting object's Name.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;
using CollectionCriteria = LanneDex.CrossFire.Common.Core.CollectionCriteria;
using DataServiceException = LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException;
using CollectionOptions = LanneDex.CrossFire.Common.Core.CollectionOptions;
using PropertyChangedEventArgs = LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
namespace LanneDex.NextGen.Common.SecurityObjects{
	/// <summary>
	/// Clearance record whose properties all read from and write to the base indexer by column
	/// name; a getter falls back to a type-specific default when the indexer gives null. The class
	/// owns a container of ClearanceItem objects and uses the same container to carry extra objects
	/// marked for deletion when it is deleted.
	/// </summary>
	[LookUpIDAttribute(typeof(LanneDex.CrossFire.Common.Objects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name" )]
	[ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Database)]
	[Guid("97FA69A0-9521-44DE-B771-4310A5545248")]
	[DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
	[PersistentClass("Clearance", false, CheckLastModifyOnSave = true)]
	[ClassDescription(typeof(ClearanceBase), "ClearanceBaseDescription")]
	[CLSCompliant(false)]
	public class ClearanceBase : LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject, IClearanceBase
	{
		/// <summary>
		/// Set once LoadContainer has copied the ClearanceItem rows into the container, so later
		/// calls skip the lookup; nothing shown here clears it again.
		/// </summary>
		private bool _containerLoaded;
		/// <summary>
		/// This method is used to do customized processing when a 
		///group of changes has been applied but has some error.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		static internal void SyncApplyChangeFailed(object sender, EventArgs args)
		{
            // The handler expects the enhanced argument type; the custom error is reset to empty
            // first, because the checks below treat an empty string as meaning no message has been
            // chosen yet.
            ApplyChangeFailedEnhancedEventArgs enhancedArgs = args as ApplyChangeFailedEnhancedEventArgs;
            enhancedArgs.CustomSyncError = "";

            // Null when the sync error is not a SQL exception; in that case, if a conflicting
            // object exists, CustomSyncError stays empty.
            System.Data.SqlClient.SqlException sqlException = enhancedArgs.SyncEvent.Error as System.Data.SqlClient.SqlException;

            // The conflicting object is needed for its Name in the message; without it only the
            // raw error text can be reported.
            DataServiceObject dso = LanneDex.CrossFire.Common.Shared.SyncConflictUtilities.returnConflictDso(enhancedArgs);

            // If there is no conflicting object there is no name to report, so only the raw error
            // message is wrapped.
            if (dso == null)
            {
                // A null sync error is formatted as an empty string, so the resource format never
                // receives a null message.
                enhancedArgs.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.SqlErrorWithNoDSO, enhancedArgs.SyncEvent.Error != null ? enhancedArgs.SyncEvent.Error.Message : string.Empty);
                return;
            }

            if (sqlException != null)
            {
                // The specific delete message is used only when both the error number matches and
                // the message names the FK_PersonnelClearancePair_ClearanceID constraint; the
                // match ignores case.
                if (sqlException.Number == 547)
                {
                    if (sqlException.Message.IndexOf("FK_PersonnelClearancePair_ClearanceID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // The object's Name goes into the message, so the user sees which
                        // clearance could not be deleted during replication.
                        enhancedArgs.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ClearanceDeleteNotReplicated, dso["Name"]);
                    }
                }
                // Any SQL error not matched above, including number 547 with a different
                // constraint name, falls back to the generic message carrying the SQL text.
                if (enhancedArgs.CustomSyncError == "")
                    enhancedArgs.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.UnknownSqlError, sqlException.Message);
            }
        }
		#region Design Time Code

		/// <summary>
		/// Initializes this object with default values based on type within this object.
		/// </summary>
		/// <param name="loadContainer">Should this object load its container with default value(s)?</param>
		protected override void Initialize(bool loadContainer)
		{
			// Only a true flag triggers the container load; with false the object is left with
			// whatever container the base class set up.
			if(loadContainer == true)
			{
				LoadContainer();
			}
		}

		#region Container Handling

		/// <summary>
		/// Creates and adds default container objects to this object\'s container.
		/// </summary>
		public void LoadContainer()
		{
			// The guard makes repeated calls cheap: the collection is fetched once for each
			// object.
			if(this._containerLoaded == false)
			{
				// The single parameter fills the one "?" placeholder in the filter below, so only
				// items whose ClearanceID equals this object's ObjectID come back.
				object[] delimitedItems = new object[] {ObjectID};

				LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection erDSC = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(ClearanceItem), "ClearanceID = ?" , delimitedItems) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection;
				// Turned off so that enumerating the collection does not load each item's own
				// container as well.
				erDSC.LoadContainerOnEnumeration = false;

				foreach(ClearanceItem er in erDSC)
				{
					// Items go into the base container, the same one Delete and DoDelete later use
					// for objects marked for deletion.
					base.Container.Add(er);
				}

				// The flag is set only after every item has been added; if enumeration throws, it
				// stays false and a later call tries again.
				this._containerLoaded = true;
				erDSC.Dispose();
			}
		}

		#endregion //Container Handling


		#endregion //Design Time Code


		#region IObject

			/// <summary>
			///  Returns the value of the Name property.
			/// </summary>
			/// <returns>Returns the value of the Name property</returns>
			public override string ToString()
			{
				// Returns an empty string for an object whose Name was never set, because the Name
				// getter maps null to "".
				return Name;
			}

		#endregion //IObject

		
		#region IDataServiceObject
			/// <summary>
			/// Custom delete work for this object
			/// </summary>
			/// <returns>0 - continue; non-zero - this object handled deleting its container; -1 - IDataServiceObject has set warnings property</returns>
			public override int PerformCustomDelete()
			{
				// Returns 1 only when an aggregate exists and reports that it handles the
				// container; in every other case the result is -1, so this method never returns 0.
				if(this.Aggregate != null && Aggregate.DeleteHandlesContainer == true)
				{
					return 1;
				}
				return -1;
			}

			/// <summary>
			/// This property is used to determine whether delete will handle container
			/// deletion.
			/// </summary>
			/// <returns>true - this object handles the deletion of container; false - otherwise</returns>
			public override bool DeleteHandlesContainer
			{
				get
				{
					// Same test as PerformCustomDelete, so the property and the method always
					// agree for the same aggregate state.
					return (this.Aggregate != null && Aggregate.DeleteHandlesContainer == true);
				}
			}

			/// <summary>
			/// This method deletes the object from the DSL.
			/// </summary>
			protected override void Delete()
			{
				// The base deletion runs first; the request pairs are looked up by this ObjectID
				// afterwards.
				base.Delete ();
				//Since Clearance is a part of the RequestInfo aggregate, we want to delete
				// the AccessRequestInfoClearancePair if there are no longer any clearances attached.
				DataServiceCollection arDSC = ClientServerConnection.Instance.FindCollection(typeof(AccessRequestInfoClearancePair), "ClearanceID = ?", new object[]{this.ObjectID}) as DataServiceCollection;
				// A null collection or zero pairs means there is nothing more to queue.
				if(arDSC !=null && arDSC.Count > 0)
				{
					arDSC.LoadContainerOnEnumeration = false;
					// Each pair is handed to DoDelete, which decides whether the pair itself or
					// its parent request is queued in the container.
					foreach(AccessRequestInfoClearancePair arcp in arDSC)
					{
						this.DoDelete(arcp);
					}
				}
			}

			/// <summary>
			/// This method does the work for deleting the AccessRequestInfoClearancePair
			/// As well as checking the state of the AccessRequestInfo object
			/// </summary>
			/// <param name="aricp">AccessRequestInfoClearancePair object corresponding to the ClearanceID</param>
			private void DoDelete(AccessRequestInfoClearancePair aricp)
			{
				// Ends true when the pair is to be marked for deletion and added to the container.
				bool deleteAricp = false;
				//find another clearance with same request guid
				CollectionCriteria cc = new CollectionCriteria(typeof(AccessRequestInfoClearancePair), "ClearanceID <> ? AND RequestInfoGUID = ?", new object[]{aricp.ClearanceID, aricp.RequestInfoGUID});
				cc.CollectionOptions = CollectionOptions.NoContainerReturn|CollectionOptions.DoNotLoadIntoCache;
				DataServiceCollection arDSC = ClientServerConnection.Instance.FindCollection(cc) as DataServiceCollection;
				// If at least one such pair exists, the request is still used elsewhere, so only
				// this pair is queued. For example, a request linked to clearances 5 and 8, when
				// clearance 5 is deleted, finds the pair for 8 and queues just the pair for 5.
				deleteAricp = (arDSC != null && arDSC.Count > 0);
				//We did not find a clearance that still has this AccessRequestInfo as its parent
				if(deleteAricp == false)
				{
					// The first lookup passes false and is used only to read the request's state.
					AccessRequestInfo ari = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(AccessRequestInfo), aricp.RequestInfoGUID), false ) as AccessRequestInfo;
					//check the state of this AccessRequestInfo
					if(ari != null && (ari.RequestState == AccessRequestStates.Active || ari.RequestState == AccessRequestStates.Failed || ari.RequestState == AccessRequestStates.Created))
					{
						// Fetched again with true before being changed and added to the container.
						ari = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(AccessRequestInfo), aricp.RequestInfoGUID), true ) as AccessRequestInfo;
						ari.MarkForDeletion = true;						
						base.Container.Add(ari);
					}
					else
					{
						// Reached when the request is missing or in a state other than the three
						// above.
						deleteAricp = true;
					}
				}
				if(deleteAricp == true)
				{
					// The pair is marked and placed in the container alongside any other objects
					// queued by this deletion.
					aricp.MarkForDeletion = true;
					base.Container.Add(aricp);
				}
			}

			/// <summary>
			/// The identifier for the partition of the object.
			/// </summary>
			[ToolTipText(typeof(Clearance), "PartitionToolTipText")]
			[ConfigurableAttribute( (ConfigurableParams.SwitchConfigurable | ConfigurableParams.Configurable) )]
			[NoAuditDetail((NoAuditDetailAttributeOptions.DependantUpdate | NoAuditDetailAttributeOptions.Add))]
			[UserSelectable(UserSelectableParams.SwitchSelectable)]
			[PropertyCacheEnabled("PartitionID")]
			[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl",
									 QuickSearch=false)]
			public LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey
			{
				get
				{
					// Any ID below 1, including the Int32.MinValue returned for an unset
					// PartitionID, becomes a key with value 0.
					if(PartitionID < 1)
					{
						return new ObjectKey(typeof(Partition),0);
					}
					else
					{
						return new ObjectKey(typeof(Partition),PartitionID);
					}
				}
				// A null key, a key with null Values, or a null first value all select the current
				// application server's default partition; otherwise the first value is cast to
				// int, so it must hold an int.
				set
				{
					//if no (or null) partition key is specified, will
					//get the default PartitionID for the logged in ApplicationServer
					if(value == null
						|| value.Values == null
						|| value.Values[0] == null)
					{
						PartitionID  = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
					}
					else
					{
						PartitionID = (int)value.Values[0];
					}
				}
			}


		/// <summary>
		/// Checks the object for validity
		/// </summary>
		protected override void Validate()
		{
			// Date rules run before the partition check, so a date error is reported without the
			// server lookups and possible remote call that the partition check may make.
			base.Validate ();
			this.ValidateActivationExpirationDate();
			this.ValidatePartitionChange();
		}

		/// <summary>
		/// This method validates that the partition change will not break the 
		/// clearance to accessrequestinfo relationship
		/// </summary>
		private void ValidatePartitionChange()
		{
			// Only a modified object with a changed PartitionID is checked; new objects and
			// unchanged partitions pass.
			if(State == ObjectState.Modified)
			{
				// If partition got changed check that it is allowed
				if(ChangedPropertyDictionary.ContainsKey("PartitionID") == true)
				{
					PropertyChangedEventArgs pce = ChangedPropertyDictionary["PartitionID"];

					// Old and new values are cast to int, so the recorded change must hold integer
					// values.
					CoreApplicationServer oldPartitionIdServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer((int)pce.OldValue);
					CoreApplicationServer partitionIdServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer((int)pce.NewValue);
					// The check applies only when both partitions have a responsible server and
					// those servers differ; if either lookup returns null, or both partitions
					// share a server, the change is allowed.
					if (oldPartitionIdServer != null && partitionIdServer != null && oldPartitionIdServer.ObjectID != partitionIdServer.ObjectID)
					{
						// Criteria for every pair that refers to this clearance, fetched without
						// containers and without filling the cache.
						CollectionCriteria cc = new CollectionCriteria(typeof(AccessRequestInfoClearancePair), "ClearanceID = ?", new object[]{this.ObjectID});
						cc.CollectionOptions = CollectionOptions.NoContainerReturn|CollectionOptions.DoNotLoadIntoCache;
						DataServiceCollection arDSC = ClientServerConnection.Instance.FindCollection(cc) as DataServiceCollection;
						// This is only an optimization if the aricp isn't in cache
						if (arDSC != null && arDSC.Count == 0)
						{
							// The local lookup found no pairs, so the same criteria are sent to
							// the old partition's server; the result is cleared first so that a
							// call that returns nothing counts as unchecked.
							arDSC = null;
							ServerResult sr = ClientServerConnection.Instance.ServiceRequest(new Uri(oldPartitionIdServer.Uri), "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection" , new object[]{cc});
							if (sr.OperationResult != null)
							{
								arDSC = sr.OperationResult as DataServiceCollection;
							}
						}
						// If the pairs could not be checked or a single ARICP was found throw an exception
						if (arDSC == null || (arDSC.Count > 0))
						{
							DataServiceException de = new DataServiceException("ClearanceCannotPromote", typeof(Clearance));
							de.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
							throw de;
						}
					}
				}

			}
		}

		/// <summary>
		/// Validates the values of the activation and expiration dates
		/// </summary>
		protected void ValidateActivationExpirationDate()
		{
			// Fixed lower bound; a date in use that falls before it is treated as not set.
			DateTime minDate = new DateTime(1970,1,1);
			// Each date is checked only when its Use flag is true, so an unset date with its flag
			// off passes.
			if(this.UseActivationDate == true)
			{
				if (this.ActivationDate.CompareTo(minDate) < 0)
				{
					DataServiceException de = new DataServiceException("ActivationDateMustNotBeNull", typeof(Clearance));
					de.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
					throw de;				
				}
			}
			if(this.UseExpirationDate == true)
			{
				if (this.ExpirationDate.CompareTo(minDate) < 0)
				{
					DataServiceException de = new DataServiceException("ExpirationDateMustNotBeNull", typeof(Clearance));
					de.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
					throw de;									
				}
			}
					
			//activation datetime must be less than expiration datetime, if not throw exception
			if (UseActivationDate == true && UseExpirationDate == true)
			{
				// The comparison is strict, so equal activation and expiration times pass; an
				// activation later than the expiration, even by one second, fails.
				if ( this.ActivationDate > this.ExpirationDate)
				{
					DataServiceException de = new DataServiceException("ClearanceActivationDateGtExpirationDate", typeof(Clearance));
					de.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
					throw de;											
				}
			}
		}
		#endregion //IDataServiceObject

		#region IClearanceBase
	
	
		/// <summary>
		/// The identifier for the object
		/// </summary>
		[PersistentPropertyAttribute("ObjectID", System.Data.DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(ClearanceBase), "ClearanceObjectIDToolTipText")]
		[ControlIntegerRangeValidation(-2147483648, 2147483647)]
		public virtual int ObjectID
		{
			// Read-only here; the value is generated on save, and an unsaved object reports
			// Int32.MinValue.
			get
			{
				object temp = this["ObjectID"];
				if(temp == null)
				{
					return Int32.MinValue;
				}
				return (int)temp;
			}
		}


	
	
		/// <summary>
		/// The name of the object.
		/// Must be unique.
		/// </summary>
		[PersistentPropertyAttribute("Name", System.Data.DbType.String, Nullable = false, Size = 100, IsIndex = true)]
		[ToolTipText(typeof(ClearanceBase), "ClearanceNameToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
			QuickSearch=true)]
		public virtual string Name
		{
			// A null value reads as an empty string; the setter stores whatever it is given,
			// including null.
			get
			{
				object temp = this["Name"];
				if(temp == null)
				{
					return "";
				}
				return (string)temp;
			}
			set
			{
				this["Name"] = value;
			}
		}


	
	
		/// <summary>
		/// A textual description of the object
		/// </summary>
		[PersistentPropertyAttribute("Description", System.Data.DbType.String, Size = 500, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(ClearanceBase), "ClearanceDescriptionToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
			QuickSearch=false)]
		public virtual string Description
		{
			get
			{
				// Same null-to-empty mapping as Name.
				object temp = this["Description"];
				if(temp == null)
				{
					return "";
				}
				return (string)temp;
			}
			set
			{
				this["Description"] = value;
			}
		}


	
	
		/// <summary>
		/// Automatically generated on save; the setter still allows a value to be written through
		/// the indexer.
		/// </summary>
		[PersistentPropertyAttribute("GUID", System.Data.DbType.Guid, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(ClearanceBase), "ClearanceGUIDToolTipText")]
		public virtual Guid GUID
		{
			get
			{
				object temp = this["GUID"];
				if(temp == null)
				{
					return new Guid("00000000000000000000000000000000");
				}
				return (Guid)temp;
			}
			set
			{
				this["GUID"] = value;
			}
		}


	
	
		/// <summary>
		/// An unset value reads as false.
		/// </summary>
		[PersistentPropertyAttribute("Protected", System.Data.DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(ClearanceBase), "ClearanceProtectedToolTipText")]
		public virtual bool Protected
		{
			get
			{
				object temp = this["Protected"];
				if(temp == null)
				{
					return false;
				}
				return (bool)temp;
			}
			set
			{
				this["Protected"] = value;
			}
		}


	
	
		/// <summary>
		/// The date/time of last modification of object or one of its containees.
		/// </summary>
		[PersistentPropertyAttribute("LastModifiedTime", System.Data.DbType.DateTime, Nullable = false, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
		[ToolTipText(typeof(ClearanceBase), "ClearanceLastModifiedTimeToolTipText")]
		[ConfigurableAttribute( ConfigurableParams.Configurable )]
		[NoAuditDetail((NoAuditDetailAttributeOptions.DependantUpdate | NoAuditDetailAttributeOptions.Add))]
		[DynamicView(typeof(ClearanceBase), DynamicViewColumnType.ReadWrite, DateTimeKind = DateTimeKind.Local)]
		public virtual DateTime LastModifiedTime
		{
			// An unset value reads as PlatformValues.MinDate rather than null.
			get
			{
				object temp = this["LastModifiedTime"];
				if(temp == null)
				{
					return PlatformValues.MinDate;
				}
				return (DateTime)temp;
			}
			set
			{
				// The stored value is always converted to UTC first: a Local time is shifted by
				// the machine offset, an Unspecified time is treated as local and shifted the same
				// way, and a Utc time is kept as is.
				value = value.ToUniversalTime();
				this["LastModifiedTime"] = value;
			}
		}


	
	
		/// <summary>
		/// ID of person that last modified object or one of its containees.
		/// </summary>
		[PersistentPropertyAttribute("LastModifiedByID", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
		[ToolTipText(typeof(ClearanceBase), "ClearanceLastModifiedByIDToolTipText")]
		[ConfigurableAttribute( ConfigurableParams.Configurable )]
		[NoAuditDetail((NoAuditDetailAttributeOptions.DependantUpdate | NoAuditDetailAttributeOptions.Add))]
		[ControlIntegerRangeValidation(1, 2147483647)]
		public virtual int LastModifiedByID
		{
			get
			{
				object temp = this["LastModifiedByID"];
				if(temp == null)
				{
					return Int32.MinValue;
				}
				return (int)temp;
			}
			set
			{
				this["LastModifiedByID"] = value;
			}
		}


	
	
		/// <summary>
		/// The Activation Date for this Clearance
		/// </summary>
		[PersistentPropertyAttribute("ActivationDate", System.Data.DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
		[ToolTipText(typeof(Clearance), "ClearanceActivationDateToolTipText")]
		[DynamicView(typeof(Clearance), DynamicViewColumnType.ReadWrite, DateTimeKind = DateTimeKind.Unspecified)]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker",
			QuickSearch=false)]
		public virtual DateTime ActivationDate
		{
			get
			{
				// Stored as given, with no time zone conversion, unlike LastModifiedTime.
				object temp = this["ActivationDate"];

				if(temp == null)
				{
					// The unset fallback is compared against the 1970 bound when UseActivationDate
					// is true.
					return PlatformValues.MinDate;
				}
				return (DateTime)temp;
			}
			set
			{
				// No range check here; range and order are enforced only in
				// ValidateActivationExpirationDate.
				this["ActivationDate"] = value;
			}
		}


	
	
		/// <summary>
		/// The Expiration Date for this Clearance
		/// </summary>
		[PersistentPropertyAttribute("ExpirationDate", System.Data.DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
		[ToolTipText(typeof(Clearance), "ClearanceExpirationDateToolTipText")]
		[DynamicView(typeof(Clearance), DynamicViewColumnType.ReadWrite, DateTimeKind = DateTimeKind.Unspecified)]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker",
			QuickSearch=false)]
		public virtual DateTime ExpirationDate
		{
			get
			{
				// Same unset fallback and handling as ActivationDate.
				object temp = this["ExpirationDate"];

				if(temp == null)
				{
					return PlatformValues.MinDate;
				}
				return (DateTime)temp;
			}
			set
			{
				this["ExpirationDate"] = value;
			}
		}


	
	
		/// <summary>
		/// UseActivationDate for this Clearance
		/// </summary>
		[PersistentPropertyAttribute("UseActivationDate", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(Clearance), "ClearanceUseActivationDateToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
			QuickSearch=false)]
		public virtual bool UseActivationDate
		{
			get
			{
				// An unset flag reads as false, which skips every activation date check.
				object temp = this["UseActivationDate"];

				if(temp == null)
				{
					return false;
				}
				return (bool)temp;
			}
			set
			{
				this["UseActivationDate"] = value;
			}
		}


	
	
		/// <summary>
		/// UseExpirationDate for this Clearance
		/// </summary>
		[PersistentPropertyAttribute("UseExpirationDate", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(Clearance), "ClearanceUseExpirationDateToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
			QuickSearch=false)]
		public virtual bool UseExpirationDate
		{
			get
			{
				// An unset flag reads as false, which skips the expiration check and the order
				// check.
				object temp = this["UseExpirationDate"];

				if(temp == null)
				{
					return false;
				}
				return (bool)temp;
			}
			set
			{
				this["UseExpirationDate"] = value;
			}
		}


	
	
		/// <summary>
		/// Identifies section of database this item belongs to.
		/// </summary>
		[PersistentPropertyAttribute("PartitionID", System.Data.DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
		[ToolTipText(typeof(ClearanceBase), "ClearancePartitionIDToolTipText")]
		[ConfigurableAttribute( ConfigurableParams.Configurable )]
		[ControlIntegerRangeValidation(1, 2147483647)]
		public virtual int PartitionID
		{
			get
			{
				// An unset value reads as Int32.MinValue, which PartitionKey maps to a key with
				// value 0.
				object temp = this["PartitionID"];
				if(temp == null)
				{
					return Int32.MinValue;
				}
				return (int)temp;
			}
			set
			{
				// Changing this value records a change that ValidatePartitionChange reads from
				// ChangedPropertyDictionary under the "PartitionID" key.
				this["PartitionID"] = value;
			}
		}


	
	
		[PersistentPropertyAttribute("Template", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(ClearanceBase), "ClearanceTemplateToolTipText")]
		[UserSelectable(UserSelectableParams.SwitchSelectable)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
			QuickSearch=true)]
		public virtual bool Template
		{
			get
			{
				// An unset value reads as false.
				object temp = this["Template"];

				if(temp == null)
				{
					return false;
				}
				return (bool)temp;
			}
			set
			{
				this["Template"] = value;
			}
		}


	
	
		[PersistentPropertyAttribute("Custom", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(Clearance), "ClearanceCustomToolTipText")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
			QuickSearch=false)]
		public virtual bool Custom
		{
			get
			{
				// An unset value reads as false.
				object temp = this["Custom"];
				if(temp == null)
				{
					return false;
				}
				return (bool)temp;
			}
			set
			{
				this["Custom"] = value;
			}
		}


		#endregion
	}

	/// <summary>
	/// Link row between a clearance, a schedule and a door; all three integer columns together form
	/// the primary key, and none has a setter here.
	/// </summary>
	[LookUpIDAttribute(typeof(Door), "DoorKey", "DoorID", "ObjectID", "Name" )]
	[LookUpIDAttribute(typeof(LanneDex.CrossFire.Common.Objects.TimeSpec), "ScheduleKey", "ScheduleID", "ObjectID", "Name" )]
	[ChildCollectionAttribute("LanneDex.NextGen.Common.SecurityObjects.Door", "DoorID", "ObjectID", ChildCollectionAccess.All, 0x25)]
	[Guid("7A0F27BB-00E5-4D90-9CFD-E54EBE0FD3F0")]
	[DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
	[PersistentClass("ClearanceDoors", true)]
	[ClassDescription(typeof(ClearanceDoors), "ClearanceDoorsDescription")]
	[CLSCompliant(false)]
	public class ClearanceDoors : LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject, IClearanceDoors
	{
		#region IClearanceDoors
	
	
		/// <summary>
		/// ClearanceID for this row
		/// </summary>
		[PersistentProperty("ClearanceID", System.Data.DbType.Int32, PrimaryKey = true, IsIndex = true)]
		[ControlIntegerRangeValidation(-2147483648, 2147483647)]
		public virtual int ClearanceID
		{
			get
			{
				// An unset value reads as Int32.MinValue.
				object temp = this["ClearanceID"];
				if(temp == null)
				{
					return Int32.MinValue;
				}
				return (int)temp;
			}
		}


	
	
		[PersistentProperty("ScheduleID", System.Data.DbType.Int32, PrimaryKey = true, IsIndex = true)]
		[ToolTipText(typeof(ClearanceDoors), "ClearanceDoorsScheduleIDToolTipText")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		[ControlIntegerRangeValidation(-2147483648, 2147483647)]
		public virtual int ScheduleID
		{
			get
			{
				// An unset value reads as Int32.MinValue.
				object temp = this["ScheduleID"];
				if(temp == null)
				{
					return Int32.MinValue;
				}
				return (int)temp;
			}
		}


	
	
		[PersistentProperty("DoorID", System.Data.DbType.Int32, PrimaryKey = true, IsIndex = true)]
		[ToolTipText(typeof(ClearanceDoors), "ClearanceDoorsDoorIDToolTipText")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		public virtual int DoorID
		{
			get
			{
				// An unset value reads as Int32.MinValue; this is the column the Door child
				// collection attribute joins to Door.ObjectID.
				object temp = this["DoorID"];
				if(temp == null)
				{
					return Int32.MinValue;
				}
				return (int)temp;
			}
		}


		#endregion
	}
}
