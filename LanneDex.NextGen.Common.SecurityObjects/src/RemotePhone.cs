/*
 * Defines a synchronization scope definer that hooks up apply-change-failure callbacks for a set
 * of object types, and the RemotePhone persistent data object. RegisterApplyChangeFailedScope does
 * its work only in PerformInitialSynchronization, where it registers one handler per type with the
 * shared client-server connection; its two provisioning hooks are empty. RemotePhone keeps every
 * persisted field in the base object's string-keyed indexer, and each getter returns a default
 * (empty string, Int32.MinValue, false, a minimum date) when that slot holds null. PartitionKey
 * and ControllerKey wrap the integer IDs as ObjectKey values for lookup and user interface
 * binding. A static trace switch gates the object's tracing helpers.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace LanneDex.NextGen.Common.SecurityObjects
{
  using LanneDex.CrossFire.Common.DataServiceLayer;
	
	#region RegisterApplyChangeFailedScope
	
	
    /// <summary>
    /// Implements the ISyncScopeDefiner interface to register 
    /// the callbacks which handle apply change failure for the Objects 
    /// in this file.
    /// </summary>
	public class RegisterApplyChangeFailedScope : ISyncScopeDefiner
    {
        /// <summary>
        /// A hook called to allow initialization after the default framework has been provisioned
        /// </summary>
        /// <param name="serviceProvider"> provides access to the provisioning services.</param>
		public void InitializeAfterDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider)
        {
        }

        /// <summary>
        /// A hook called to allow initialization before the default framework has been provisioned
        /// </summary>
        /// <param name="serviceProvider"> provides access to the provisioning services.</param>
		public void InitializeBeforeDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider)
        {
        }

        /// <summary>
        /// Populates the scope for the initial sync
        /// </summary>
        /// <param name="synchronous">Is this synch a synchronous type of synch?</param>
		public void PerformInitialSynchronization(bool synchronous)
        {
			// Each call below pairs one type's full name with that type's static
			// SyncApplyChangeFailed handler, so a failed change of that type is routed to its
			// handler through the ClientServerConnection singleton. The synchronous flag is never
			// read, so registration is the same either way. A new synchronized type needs one more
			// line of the same shape, with the same event args type.
			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.Credential).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.Credential.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.Personnel.SyncApplyChangeFailed));
 			// The name registered is Clearance but the handler is referenced through
 			// ClearanceBase; the same pairing of a derived name with a base-class handler appears
 			// for PersonnelClearancePair below.
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.Clearance).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.ClearanceBase.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.ClearanceItem).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.ClearanceItem.SyncApplyChangeFailed));
 			// This type sits in a server-side ad hoc objects namespace rather than
 			// SecurityObjects, yet it is registered the same way as the others.
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.CrossFire.Server.DataServiceLayer.AdHocObjects.CCUREIDBadgeData.BadgeLayout).FullName }, new EventHandler(LanneDex.CrossFire.Server.DataServiceLayer.AdHocObjects.CCUREIDBadgeData.BadgeLayout.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelType).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.PersonnelType.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.Door).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.Door.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.Floor).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.Floor.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.Elevator).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.Elevator.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.Images).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.Images.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.CardFormat).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.CardFormat.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.ReaderFormatPair).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.ReaderFormatPair.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.AreaPersonnelGroupLink).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.AreaPersonnelGroupLink.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.CardFormatField).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.CardFormatField.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelClearancePair).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.PersonnelClearancePairBase.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelDocumentPair).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.PersonnelDocumentPair.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.GuardTourScheduling).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.GuardTourScheduling.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfoClearancePair).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfoClearancePair.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfoPersonnelPair).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfoPersonnelPair.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.ApprovalRuleMember).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.ApprovalRuleMember.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.AccessRequestApproverActions).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.AccessRequestApproverActions.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.CheckInSiteVisitSitePair).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.CheckInSiteVisitSitePair.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.AccessRequestSiteClearancePair).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.AccessRequestSiteClearancePair.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.AccessRequestSitePersonnelPair).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.AccessRequestSitePersonnelPair.SyncApplyChangeFailed));
 			LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.DataServiceLayer.ApplyChangeFailedEnhancedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.AccessRequestSiteRequestorPair).FullName }, new EventHandler(LanneDex.NextGen.Common.SecurityObjects.AccessRequestSiteRequestorPair.SyncApplyChangeFailed));
        }
	}
	
    #endregion
	
	
	#region RemotePhone Class

    /// <summary>
	/// RemotePhone
	/// </summary>
	[Guid("EC632B56-3CD5-4342-B61F-6D91D827BCB9"),
	  DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects"),
	  ClassDescription(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), "RemotePhoneDescription"),
      PersistentClass("RemotePhone", false),
	  CLSCompliant(false),
	  LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name"),
	  LookUpID(typeof(iStarController), "ControllerKey", "ControllerID", "ObjectID", "Name"),
	  UserSelectable(UserSelectableParams.ForeignSystemObject)
	]
	public class RemotePhone : LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject, LanneDex.NextGen.Common.SecurityObjectDefinitions.IRemotePhone
	{
        /// <summary>
        /// Creates a new RemotePhone.
        /// </summary>
        public RemotePhone()
            : base()
        {
        }
		
		/// <summary>
        /// Copy information from an existing object into this new object
        /// </summary>
        /// <param name="newObject">
        /// newObject can be cast to RemotePhone
        /// </param>
		public override void CopyTo(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject newObject)
		{
			// The conversion uses 'as', so an object that does not implement IRemotePhone yields
			// null rather than an InvalidCastException, and the check below turns that into an
			// ArgumentException.
			LanneDex.NextGen.Common.SecurityObjectDefinitions.IRemotePhone existingObject =
				newObject as LanneDex.NextGen.Common.SecurityObjectDefinitions.IRemotePhone;
			if (existingObject == null)
			{
				throw new ArgumentException(
					"CopyTo of HostPhone Object did not get an IHostPhone Object passed in.");
			}
			 // Only Description is copied; the target keeps its own Name, partition, controller
			 // and phone number.
			 existingObject.Description = this.Description;
		}

        /// <summary>
        /// Called on initialize the object after it is loaded from the database.
        /// Used to load any container objects.
        /// </summary>
        /// <param name="loadContainer">true if the object is to load any container objects</param>
        protected override void Initialize(bool loadContainer)
        {
            // Traces through this object's own XFTrace, so the message appears only when the
            // static switch allows Verbose.
            XFTrace(TraceLevel.Verbose, "In HostPhone.Initialize");
            // loadContainer is passed on unchanged, so whether containers load is decided entirely
            // by the base class.
            base.Initialize(loadContainer);
        }
		
    

        /// <summary>
        /// This method returns the name of the object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Name never returns null because an empty slot reads as "", so a new unnamed object
            // prints as an empty string.
            return Name;
        }

        /// <summary>
        /// Used to delete a RemotePhone
        /// </summary>
        protected override void Delete()
        {
            // Adds nothing of its own; deletion behaves exactly as in the base DataServiceObject.
            base.Delete();
        }

        /// <summary>
        /// Used to verify that all required fields are present and valid.  Throws
        /// an exception with detailed data if an error is encountered.
        /// </summary>
        protected override void Validate()
        {
            // Unlike Initialize, this traces through the shared Utilities helper, but it passes
            // the same static switch, so the same level setting governs both.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In RemotePhone.Validate");

            // No field is checked in this method itself; all validation is handed to the helper,
            // and the range attributes on the properties are not tested here directly.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
        }

        /// <summary>
        /// Method used to get audit information about an object.  Allows derived objects that wish to append their own
        /// information to override this method.
        /// </summary>
        /// <param name="messageType">The type of event the audit message if going to describe.</param>
        /// <param name="args">The arguments for the audit message.  New and Delete messages won't have any arguments.</param>
        /// <param name="noAuditDetailList">A list of objects that shouldn't be included in a changed audit message.  These objects are already 
        /// covered by field changes which means that you don't want a separate object changed audit message.</param>
        /// <param name="auditProperties">A list of properties to majic into the format string.  These properties would then be used to populate
        /// the message format with specific information about the changed properties in Before and After format.</param>
        /// <param name="enableFieldAudit">This argument is no longer used.  All Crossfire objects will have field changed audits in them regardless
        /// of the value being passed in, and all custom objects will not have field changed audits.</param>
        /// <param name="enableNoDetailAudit">If set to true, the object changed audit will include the noAuditDetailList in the message.</param>
        /// <param name="reserved">This argument isn't used.  It is present to ensure that we can override this method and still if necessary
        /// add new parameters to the method call without breaking overriden calls or having to refactor all of the code to make this method virtual.</param>
        /// <returns></returns>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, 
			                                        bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // IDs are converted to names only when all four conditions hold: field audit is
            // enabled, the message type equals "ObjectChanged" exactly (ordinal, case-sensitive),
            // and both args and auditProperties are non-null. Any other message type, such as a
            // new or delete message, goes straight to the base.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && (args != null) && (auditProperties != null))
            {
                // args is passed by ref, so the converter may replace the array, and the base call
                // receives whatever it left there.
                LanneDex.CrossFire.Common.LogMessageFormats.LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            // The base result is returned unchanged; this override only rewrites args before the
            // call.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// PartitionKey
        /// </summary>
        [PropertyCacheEnabled("PartitionID"),
		 UserSelectable(UserSelectableParams.LocalOnly),
		 ToolTipText(typeof(RemotePhone), "RemotePhonePartitionToolTipText"),
		 NoAuditDetail(),
		 Configurable(ConfigurableParams.Replicated),
		 UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false),
		 SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Cannot name the input 'value'")
        ]
        public LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey
        {
            get
            {
				// PartitionID reads as Int32.MinValue when unset, so any value below 1 (unset, 0
				// or negative) is reported as a Partition key of 0. Example: unset gives MinValue,
				// which is below 1, so the key is (Partition, 0); a stored 5 gives (Partition, 5).
				if (PartitionID<1)
				{
					return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), 0);
				}
                return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), PartitionID);
            }

            set
            {
				// A null key, null Values or a null first value all fall back to the default
				// partition ID read from ApplicationServerClient.Instance at the time of the set.
				// Any other first value is unboxed with a direct (int) cast, so it must be a boxed
				// int; a boxed long or a string throws InvalidCastException.
				if ((value == null) ||		// If there is nothing set
				    (value.Values == null) ||			// Or the identifier is explicitly set to default to the system partition
					(value.Values[0] == null))
				{
					// Default to the global partition
					PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				}
				else
				{
					// Otherwise set to the key
					PartitionID = (int)value.Values[0];
				}
            }
        }

        /// <summary>
        /// ControllerKey
        /// </summary>
        [PropertyCacheEnabled("ControllerID"),
		 UserSelectable(UserSelectableParams.ForeignSystemObject),
		 UserInterfaceProperty(ControlType=UIControlType.ComboBox,QuickSearch=false),
		 ToolTipText(typeof(RemotePhone), "RemotePhoneControllerKeyToolTipText"),
		 NoAuditDetail(),
		 Configurable(ConfigurableParams.Replicated),
		 SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Cannot name the input 'value'")
        ]
        public LanneDex.CrossFire.Common.Core.ObjectKey ControllerKey
        {
            get
            {
				// Only the exact Int32.MinValue sentinel (unset) is mapped to a key of 0; unlike
				// PartitionKey, a stored zero or negative ID is passed through as it is.
				if (ControllerID == Int32.MinValue)
				{
					return new ObjectKey(typeof(iStarController), 0);
				}
				else
				{
					ObjectKey ret=new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(iStarController), ControllerID);
                    return ret;
                }
            }

            set
            {
                // A null key or null Values is ignored and ControllerID keeps its previous value.
                // Convert.ToInt32 with the invariant culture accepts other boxed numeric types and
                // numeric strings, and turns a null first value into 0.
                if (value != null  &&  value.Values != null)
                {
                    ControllerID = Convert.ToInt32( value.Values[0], NumberFormatInfo.InvariantInfo );
                }
            }
        }
		
		/// <summary>
        /// ObjectID 
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true),
         ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), "RemotePhoneObjectIDToolTipText"),
         ControlIntegerRangeValidation(int.MinValue, int.MaxValue)
        ]
        public virtual int ObjectID
        {
            get 
			{
				object value = this["ObjectID"];
				if (value == null)
				{
					return Int32.MinValue;
				}
				else
				{
					return (int) value;
				}
            }
        }
		
		/// <summary>
        /// Name 
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 200, IsIndex = true),
         ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.HostPhone), "RemotePhoneNameToolTipText"),
		 UserSelectable(UserSelectableParams.LocalOnly),
         UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=true)
        ]
        public virtual string Name
        {
            get 
			{
				// An empty slot reads as "", so callers never see null here, although the setter
				// stores whatever it is given, null included.
				object value = this["Name"];
				if (value == null)
				{
					return "";
				}
				else
				{
					return (string) value;
				}
            }

            set
            {
                this["Name"] = value;
            }
        }
		
		/// <summary>
        /// Description 
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = ""),
         ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), "RemotePhoneDescriptionToolTipText"),
         UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)
        ]
        public virtual string Description
        {
            get 
			{
				// As with Name, a null slot reads as "", which is also what CopyTo carries over to
				// the target when no description was set.
				object value = this["Description"];
				if (value == null)
				{
					return "";
				}
				else
				{
					return (string) value;
				}
            }

            set
            {
                this["Description"] = value;
            }
        }
		
		/// <summary>
        /// GUID 
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true),
         ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), "RemotePhoneGUIDToolTipText"),
        ]
        public virtual Guid GUID
        {
            get 
			{
				// Guid is a value type and cannot be null, so an empty slot returns a Guid
				// constructed here instead.
				object value = this["GUID"];
				if (value == null)
				{
					return new Guid("00000000000000000000000000000000");
				}
				else
				{
					return (Guid) value;
				}
            }

            set
            {
                this["GUID"] = value;
            }
        }
		
		/// <summary>
        /// LastModifiedByID 
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1),
		 Configurable(ConfigurableParams.Replicated),
         ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), "RemotePhoneLastModifiedByIDToolTipText"),
		 NoAuditDetail(),
		 ControlIntegerRangeValidation(1, int.MaxValue)
        ]
        public virtual int LastModifiedByID
        {
            get 
			{
				// Int32.MinValue marks an unset value and lies outside the 1 to int.MaxValue range
				// declared on the validation attribute.
				object value = this["LastModifiedByID"];
				if (value == null)
				{
					return Int32.MinValue;
				}
				else
				{
					return (int) value;
				}
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }
		
		/// <summary>
        /// LastModifiedTime 
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc),
		 Configurable(ConfigurableParams.Replicated),
         ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), "RemotePhoneLastModifiedTimeToolTipText"),
		 NoAuditDetail(),
		 DynamicView(typeof(HostModem), DynamicViewColumnType.OptionalHidden, DateTimeKind=DateTimeKind.Local)
        ]
        public virtual DateTime LastModifiedTime
        {
            get 
			{
				object value = this["LastModifiedTime"];
				if (value == null)
				{
					// An unset time reads as PlatformValues.MinDate rather than DateTime.MinValue.
					return PlatformValues.MinDate;
				}
				else
				{
					return (DateTime) value;
				}
            }
            set
            {
                // Converting before storing keeps the slot in UTC, matching the DateTimeKind.Utc
                // declared on the attribute. A Local or Unspecified value is shifted by the
                // machine's offset (Unspecified is treated as local), and a Utc value is stored
                // unchanged. Example: 10:00 Unspecified on a UTC+2 machine is stored as 08:00 UTC.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }
		
		/// <summary>
        /// Protected 
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false),
         ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), "RemotePhoneProtectedToolTipText")
        ]
        public virtual bool Protected
        {
            get 
			{
				object value = this["Protected"];
				if (value == null)
				{
					// An empty slot reads as false, the same as the declared default.
					return false;
				}
				else
				{
					return (bool) value;
				}
            }

            set
            {
                this["Protected"] = value;
            }
        }
		
		/// <summary>
        /// PartitionID 
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1),
		 Configurable(ConfigurableParams.Replicated),
         ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), "RemotePhonePartitionIDToolTipText"),
		 ControlIntegerRangeValidation(1, int.MaxValue)
        ]
        public virtual int PartitionID
        {
            get 
			{
				// This Int32.MinValue sentinel is what the PartitionKey getter catches with its
				// less-than-1 test.
				object value = this["PartitionID"];
				if (value == null)
				{
					return Int32.MinValue;
				}
				else
				{
					return (int) value;
				}
            }

            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// ControllerID 
        /// </summary>
        [PersistentProperty("ControllerID", DbType.Int32, Nullable = true, IsIndex = false),
		 Configurable(ConfigurableParams.Replicated),
         ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), "RemotePhoneControllerIDToolTipText"),
		 ControlIntegerRangeValidation(1, int.MaxValue)
        ]
        public virtual int ControllerID
        {
            get 
			{
				// The ControllerKey getter compares against exactly this sentinel to produce a key
				// of 0.
				object value = this["ControllerID"];
				if (value == null)
				{
					return Int32.MinValue;
				}
				else
				{
					return (int) value;
				}
            }

            set
            {
                this["ControllerID"] = value;
            }
        }
		
		/// <summary>
        /// RemoteModemPhoneNumber 
        /// </summary>
        [PersistentProperty("RemotePhoneNumber", DbType.String, Size = 40, Nullable = true, IsIndex = false, DefaultValue = ""),
         ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.RemotePhone), "RemotePhoneHostModemPhoneNumberToolTipText"),
		 UserSelectable(UserSelectableParams.LocalOnly),
		 UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)
        ]
        public virtual string RemoteModemPhoneNumber
        {
            get 
			{
				// The slot is keyed by the property name; an empty slot reads as "".
				object value = this["RemoteModemPhoneNumber"];
				if (value == null)
				{
					return "";
				}
				else
				{
					return (string) value;
				}
            }

            set
            {
                this["RemoteModemPhoneNumber"] = value;
            }
        }

		/// <summary>
        /// This is a formatted debug trace, used for tracing within this object
        /// </summary>
        public void XFFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
		{
            // enabled starts false, so a level the switch does not list, such as TraceLevel.Off,
            // writes nothing.
            bool enabled = false;
            switch (level)
            {
                case TraceLevel.Info:
                    enabled = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    enabled = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    enabled = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    enabled = _traceSwitch.TraceVerbose;
                    break;
            }

            // The format string is expanded only when the level is enabled, so disabled tracing
            // skips the String.Format cost. A format with more placeholders than args throws
            // FormatException, but only in that enabled case.
            if (enabled)
            {
				string formatted = String.Format(format, args);
				Trace.WriteLine(formatted);
           }
        }

		/// <summary>
        /// This is a debug trace, used for tracing within this object
        /// </summary>
        public void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
		{
            bool enabled = false;
            switch (level)
            {
                case TraceLevel.Info:
                    enabled = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    enabled = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    enabled = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    enabled = _traceSwitch.TraceVerbose;
                    break;
            }

            if (enabled)
            {
				// Each argument's ToString result is appended with no separator. Example:
				// XFTrace(TraceLevel.Verbose, "id=", 42) writes "id=42" as one line.
				StringBuilder sb = new StringBuilder();
				foreach (object obj in source)
				{
					sb.Append(obj.ToString());
				}
				Trace.WriteLine(sb.ToString());
            }
        }
		
        /// <summary>
        /// Static, so one switch named "RemotePhone" is shared by every instance, by both trace
        /// helpers and by Validate's call through Utilities. TraceSwitch takes its level from the
        /// trace configuration entry with that name.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("RemotePhone",
			"RemotePhone Trace Switch");
	}

	#endregion
}
