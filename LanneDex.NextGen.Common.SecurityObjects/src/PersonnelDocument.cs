using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// This holds data needed to be able to keep track of a Personnel's documents while
	/// offline if the client is using CM to sync. This class will be the CrossFire
	/// version of the client's// LocalPersonnelDocument class, and will contain data
	/// from the server for syncing.
	/// </summary>
	[ConfigurableClassAttribute(IsGroupable = false, LocalityType = ConfigurableClassLocalityType.PeerToPeer)] // Use P2P
    [CanMonitorAttribute(false)]
	public class PersonnelDocument : DocumentBase, IPersonnelDocumentPair
	{
		/// <summary>
		/// Active state of this document.  True/False.
		/// </summary>
		[PersistentProperty("Enabled", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(PersonnelDocument), "PersonnelDocumentEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.ReadWrite)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool Enabled
		{
			get
			{
				object pVal = this["Enabled"];
				if (pVal == null)
				{
					// A null stored value reads as disabled, matching the declared default of
					// false.
					return false;
				}
			    return (bool)pVal;
			}
			set
			{
				this["Enabled"] = value;
			}
		}

		/// <summary>
		/// Shadows the DocumentBase.EventID so that the getter/setter can map the
		/// variable to PersonnelID while still complying to the contract for the
		/// DocumentBase.EventID property.
		/// </summary>
		[PersistentProperty("EventID", System.Data.DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 0)]
        [ToolTipText(typeof(PersonnelDocument), "PersonnelDocumentEventIDToolTipText")]
        [Configurable(ConfigurableParams.Create)]
        [ControlIntegerRangeValidation(1, 0x7fffffff)]
        public int EventID
		{
			// We will ignore base.EventID for our purposes and use our subclass variable-
			// PersonnelID.
			get
			{
				// EventID stores the owning personnel's ObjectID; Validate always overwrites it
				// from the aggregate.
				object pVal = this["EventID"];
				if (pVal == null)
				{
					return System.Int32.MinValue;
				}
                return (int)pVal;
			}
			set
			{
				this["EventID"] = value;
			}
		}

		#region IPersonnelDocumentPair Members
		/// <summary>
		/// Gets or sets the ObjectID of the Personnel.
		/// </summary>
		/// <value>The ObjectID of the Personnel.</value>
		int IPersonnelDocumentPair.PersonnelID
		{
			get
			{
				return this.EventID;
			}
			set
			{
				this.EventID = value;
			}
		}

		/// <summary>
		/// Gets or sets the ObjectID of the document.
		/// </summary>
		/// <value>The ObjectID of the document.</value>
		int IPersonnelDocumentPair.DocumentID
		{
			get
			{
				// DocumentID is read-only in effect: it always comes from this document's
				// ObjectID, and the setter ignores values.
				return this.ObjectID;
			}
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the document's Type.
		/// </summary>
		/// <value>The document's Type.</value>
		Type IPersonnelDocumentPair.DocumentType
		{
			get
			{
				return this.GetType();
			}
		}

		/// <summary>
		/// Gets or sets the document's ObjectKey.
		/// </summary>
		/// <value>The document's ObjectKey.</value>
		ObjectKey IPersonnelDocumentPair.DocumentKey
		{
			get
			{
				// Built on each read from the runtime type and ObjectID; the setter ignores
				// values.
				return new ObjectKey(this.GetType(), this.ObjectID);
			}
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the Document.
		/// </summary>
		/// <value>The Document.</value>
		IDocuments IPersonnelDocumentPair.Document
		{
			get
			{
				return this;
			}
		}
		#endregion IPersonnelDocumentPair Members

		/// <summary>
		/// Description of the document item for the user's benefit.
		/// </summary>
	    [PersistentProperty("Description", System.Data.DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(DocumentBase), "DocumentsDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.ReadWrite)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public override string Description
		{
		    get
		    {
		        return base.Description;
		    }
			set
			{
				this["Description"] = value;
			}
		}

        [PersistentProperty("LastModifiedTime", System.Data.DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(DocumentBase), "DocumentsLastModifiedTimeToolTipText")]
        [UserSelectable(UserSelectableParams.ReadWrite)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Modify)]
        [DynamicView(typeof(DocumentBase), DynamicViewColumnType.LocalTime, DateTimeKind = DateTimeKind.Local)]
        [Configurable(ConfigurableParams.Create)]
        public override DateTime LastModifiedTime 
	    { 
           get
           {
                return base.LastModifiedTime;
           }
	        set
	        {
                // Values are stored in UTC to match the DateTimeKind.Utc on the persistent
                // property; an Unspecified kind is treated as local time by ToUniversalTime.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
	        }
	    }

        /// <summary>
        /// The objectID's of the aggregate.  Used for multiple objects.
        /// </summary>
        [PersistentProperty("DocumentType", System.Data.DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(DocumentBase), "DocumentsDocumentTypeToolTipText")]
        [UserSelectable(UserSelectableParams.ReadWrite)]
        [UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
        public override DocumentType DocumentType
        {
            get { return base.DocumentType; }
            // Stored as int because the column is Int32.
            set { this["DocumentType"] = (int)value; }
        }

        /// <summary>
        /// This checks the validity of the current object.
        /// </summary>
        protected override void Validate()
        {
            base.Validate();
            
            // check the aggregate
            if (!(Aggregate is IPersonnel))
            {
                // A document must belong to a personnel aggregate; saving fails otherwise.
                throw new DataServiceException(new CrossFireServiceFault(this.GetType(), "PersonnelDocumentWrongAggregate"));
            }

            IPersonnel personnel = (IPersonnel)Aggregate;
            // Ties the document to its owner on every validation, whatever EventID held before.
            EventID = personnel.ObjectID;
            if (string.IsNullOrEmpty(this.Name))
            {
                this.Name = personnel.Name;
            }
            else
            {   //this if Name property has not been propagated from cached DataObject
                // Found that sometimes we get a propagated personnel document with relevant information
                // stored in DataObject but not all (quite possibily less than 30s old).  So here, we need 
                // to update/fix the name to ensure it appropriately maps to personnel object id.  
                if (Name.IndexOf("(0-") >= 0 && this.State == ObjectState.New)
                {
                    string newname = string.Format("({0}-", personnel.ObjectID.ToString());
                    Name = Name.Replace("(0-", newname); 
                }
            }

            // set the partition
            this.PartitionID = personnel.PartitionID;
        }

        protected override Object[] ObjectAuditInfo(String messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList,
            Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            bool fieldAuditEnabled;
            Personnel thePersonnel = null;

            if (Aggregate != null)
            {
                if (Aggregate.MarkForDeletion == true)
                {
                    return null;
                }
                thePersonnel = Aggregate as Personnel;
            }

            // The base call below uses this system setting rather than the enableFieldAudit
            // argument; the DataServiceException fallback uses the argument instead.
            fieldAuditEnabled = CCureSystemVariables.GetSystemVariableBool("Audit", "EnablePersonnelFieldAuditing", false);

            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            Object[] auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, fieldAuditEnabled, enableNoDetailAudit, reserved);

            if (auditInfo == null)
            {
                return null;
            }

            // With no personnel owner, the document's own audit data is kept.
            if (thePersonnel == null)
            {
                return auditInfo;
            }

            try
            {
                string personnelName = thePersonnel.Name;
                int personnelPartitionID = thePersonnel.PartitionID;
                // Document name
                auditInfo[16] = auditInfo[13];
                // Document type
                auditInfo[14] = auditInfo[11];
                // Document GUID
                auditInfo[15] = auditInfo[12];
                // Document Partition ID
                auditInfo[20] = auditInfo[19];

                // Personnel type
                auditInfo[11] = thePersonnel.ClassType.FullName;
                // Personnel GUID
                auditInfo[12] = thePersonnel.GUID;
                // Personnel name
                auditInfo[13] = personnelName;
                // Personnel Partition ID
                if (personnelPartitionID > 0)
                {
                    auditInfo[19] = personnelPartitionID;
                }

                auditInfo[5] = JournalFormatObjects.FormatId(messageType, 1000100);
                auditInfo[9] = Guid.Empty; //Don't audit to the personnel's alternate guid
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

            // return the audit info
            return auditInfo;
        }
	}
}
