/*
 * Represents a persistent folder that groups hardware objects within a partition. The static
 * helpers find a folder by ID, or fall back to the lowest-ID folder in the default partition, and
 * throw when nothing is found. Validate runs before a save. It rejects new folders on a master
 * application server, takes the partition from a Partition aggregate, and blocks later partition
 * changes. Delete marks every hardware object whose FolderID points here for deletion and adds it
 * to this folder's container. Each typed property reads and writes the base indexer by column name
 * and returns a fixed default when the stored value is null.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Runtime.InteropServices;
using System.Data;
using System.Diagnostics;
using System.Reflection;

using TORLEVO.Enterprise.Common.Services;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects
{
	/// <summary>
	/// HardwareFolder data services object.
	/// </summary>
	/// <remarks>Developers should <b>not</b> use this class directly. Instead use the CrossFire Data Object Model.</remarks>
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [Guid("b45cb6d1-e456-491c-b430-5490a69e2f76")]
    [PersistentClass("HardwareFolder", false)]
    [ClassDescription(typeof(HardwareFolder), "HardwareFolderDescription")]
    [ConfigurableClass( LocalityType = ConfigurableClassLocalityType.Server, ExistOnMAS = false )]
    [CanMonitor( false )]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
	public class HardwareFolder : DataServiceObject, IHardwareFolder
	{

        /// <summary>
        /// Helper method, get the default folder with matching partition id.
        /// </summary>
        /// <typeparam name="TFolder"></typeparam>
        /// <returns></returns>
        public static TFolder GetDefaultFolder<TFolder>() where TFolder : HardwareFolder
        {
            // TFolder is constrained to a class, so this starts as null and stays null if the loop
            // finds no folder.
            TFolder folder = default(TFolder);
            // The partition comes from the proxy application server, not from the server that
            // handles validation.
            int partitionId = RouterUtilities.ProxyApplicationServer.DefaultPartitionId;

            // Fetches every folder of type TFolder in that partition; the loop below then picks
            // one of them.
            IDataServiceCollection hardwareFolderCollection = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(TFolder), "PartitionID=?", partitionId));
            foreach (TFolder currentFolder in hardwareFolderCollection)
            {
                if (folder == null || folder.ObjectID > currentFolder.ObjectID)
                    folder = currentFolder;
            }
            return folder;
        }

        /// <summary>
        /// Helper method, get the specified folder.
        /// </summary>
        /// <typeparam name="TFolder"></typeparam>
        /// <param name="folderID"></param>
        /// <returns></returns>
        public static TFolder GetFolder<TFolder>(int folderID) where TFolder : HardwareFolder
        {
            TFolder folder = default(TFolder);

            // A zero or negative ID, including the Int32.MinValue returned by an unset ObjectID,
            // is treated as a request for the default folder.
            if (folderID <= 0)
            {
                folder = GetDefaultFolder<TFolder>();
            }
            else
            {
                string filter = "ObjectID = ?";
                object[] filterValue = new object[] { folderID };
                // The "as" cast yields null both when no row matches and when the found object is
                // not a TFolder, so both cases reach the null check below.
                folder = ClientServerConnection.Instance.FindObject(typeof(TFolder), filter, filterValue, false) as TFolder;
            }

            // Either branch can produce null. The caller always gets a folder or an exception,
            // never null.
            if (folder == null)
            {
                // The message key is built from the type name, so for a HardwareFolder it becomes
                // "HardwareFolderNotFound".
                DataServiceException objectNotFound = new DataServiceException(typeof(TFolder).Name + "NotFound", typeof(TFolder));
                objectNotFound.ReasonCode = DataServiceLayerExceptionCode.DisposedObject;
                throw objectNotFound;
            }

            return folder;
        }

        /// <summary>
        /// Returns a value indicating if monitoring is licensed for this object type or not.
        /// </summary>
        public virtual bool Licensed
        {
            // Always true for this class; derived folder types can override it to gate monitoring
            // on licensing.
            get { return true; }
        }

        /// <summary>
        /// The checks run in a fixed order. The master-server rejection comes first, then the
        /// partition is copied in, then the partition-change guard and the local-only check run.
        /// </summary>
        protected override void Validate()
        {
            //throw exception if local only folder has been tried to saved on master application server in multiserver environment
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
                State == ObjectState.New &&
                RouterUtilities.ResponsibleApplicationServer.IsMasterApplicationServer)
            {
                // Only a new folder is rejected, and only when multiserver is authorized and the
                // responsible server is the master. Existing folders can still be saved there.
                throw new DataServiceException("ExistOnMASHardwareFolderErrorMsg", ClassType);
            }

            if (this.State == ObjectState.New)
            {
                if (this.Aggregate != null && this.Aggregate is Partition)
                {
                    // Assigning through PartitionKey stores the key's first value into
                    // PartitionID, so a new folder created under a Partition inherits that
                    // partition.
                    this.PartitionKey = this.Aggregate.ObjectKey;
                }
            }
            // A folder's partition is fixed once saved. Any modification that touches PartitionID
            // fails, even one that sets the same value again.
            if (this.State == ObjectState.Modified && this.ChangedPropertyDictionary.ContainsKey("PartitionID"))
            {
                DataServiceException exception = new DataServiceException("InvalidFolderChangePartition", ClassType);
                exception.ReasonCode = DataServiceLayerExceptionCode.DisposedObject;
                throw exception;
            }
            // Runs after PartitionKey is set, so the local-only check sees the final partition.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
        }

        protected override void Delete()
        {
            // Collects every loaded type that implements IHardwareObject, the candidates that can
            // live in a folder.
            System.Type[] objectTypes = TypeManager.Instance.FindTypesByInterface(typeof(IHardwareObject));

            foreach (System.Type currentType in objectTypes)
            {
                try
                {
                    // Only types that expose a FolderID property are queried. The filter below
                    // names that column, so querying other types would not apply.
                    if (currentType.GetProperty("FolderID") != null)
                    {
                        IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(currentType, "FolderID = ?", this.ObjectID) as IDataServiceCollection;
                        if (collection != null)
                        {
                            foreach (IDataServiceObject currentObject in collection)
                            {
                                // The objects are marked for deletion and added to this folder's
                                // container, so the container processes them together with the
                                // folder.
                                currentObject.MarkForDeletion = true;
                                this.Container.Add(currentObject);
                            }
                            // The collection is released once its objects have been moved into the
                            // container.
                            collection.Dispose();
                        }
                    }
                }
                catch (Exception exception)
                {
                    // A failure for one type is swallowed so the remaining types are still
                    // processed. It is written to the trace only when the switch is at Error level
                    // or higher.
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("Error deleting hardware folder" + exception.Message);
                    }
                }
            }
        }

        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // ID-to-name conversion happens only for field-level audits of "ObjectChanged"
            // messages. It rewrites args in place before the base class builds the audit record,
            // so audit entries show names instead of raw IDs.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <exclude/>
        [PropertyCacheEnabled("PartitionID")]
        [ConfigurableAttribute(ConfigurableParams.AddValidConfigurableType | ConfigurableParams.AddReadOnlyConfigurableType)]
        [UserSelectable(UserSelectableParams.False)]
        [ToolTipText(typeof(HardwareFolder), "PartitionToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ValueDisplayName | NoAuditDetailAttributeOptions.NoAuditRemark)]
        public ObjectKey PartitionKey
        {
            get
            {
                // An unset PartitionID reads as Int32.MinValue. That value, like 0 or any negative
                // number, maps to a key with value 0 rather than a negative key.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                else
                {
                    return new ObjectKey(typeof(Partition), PartitionID);
                }
            }
            set
            {
                // A missing key or missing first value falls back to the application server's
                // default partition instead of leaving PartitionID unset.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // The first key value must be a boxed int; any other type makes this cast
                    // throw.
                    PartitionID = (int)value.Values[0];
                }
            }
        }

        #region IObjectDisplay Members
        /// <exclude/>
        public override string ToString()
        {
            // Returns Name, which is an empty string when no name has been stored.
            return this.Name;
        }
        #endregion

        /// <exclude/>
		private static TraceSwitch _trace = new TraceSwitch("Hardware Folder Trace Switch", "Trace switch for the hardware folder data service object");
        /// <exclude/>
		public HardwareFolder() {}

//////////////////////////////////

		/// <exclude/>
		[ToolTipText(typeof(HardwareFolder), "HardwareFolderObjectIDToolTipText")]
		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int ObjectID
		{
			get
			{
				// The base indexer returns null for a column with no value yet, which happens for
				// a new object before the database generates the ID.
				object obj = this["ObjectID"];
				if ( obj == null )
				{
					// Int32.MinValue is the "no ID yet" sentinel that GetFolder treats as a
					// request for the default folder.
					return Int32.MinValue;
				}
				else
				{
					return (Int32)obj;
				}
			}
		}

        /// <exclude/>
		[UserSelectable()]
		[ToolTipText(typeof(HardwareFolder), "HardwareFolderNameToolTipText")]
		[PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual string Name
		{
			get
			{
				object obj = this["Name"];
				if ( obj == null )
				{
					// Returns an empty string instead of null, so callers such as ToString never
					// see null.
					return "";
				}
				else
				{
					return (string)obj;
				}
			}
			set
			{
				this["Name"] = value;
			}
		}

        /// <exclude/>
        [UserSelectable()]
        [ToolTipText(typeof(HardwareFolder), "HardwareFolderDescriptionToolTipText")]
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine", QuickSearch = true)]
        public virtual string Description
        {
            get
            {
                // Description is nullable in storage, and an unset value also reads as an empty
                // string.
                object obj = this["Description"];
                if (obj == null)
                {
                    return "";
                }
                else
                {
                    return (string)obj;
                }
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <exclude/>
		[ToolTipText(typeof(HardwareFolder), "HardwareFolderGUIDToolTipText")]
		[PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
		public virtual Guid GUID
		{
			get
			{
				object obj = this["GUID"];
				if ( obj == null )
				{
					return new Guid( "00000000000000000000000000000000" );
				}
				else
				{
					return (Guid)obj;
				}
			}
			set
			{
				this["GUID"] = value;
			}
		}

        /// <exclude/>
		[ToolTipText(typeof(HardwareFolder), "HardwareFolderProtectedToolTipText")]
		[PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0 )]
		public virtual bool Protected
		{
			get
			{
				object obj = this["Protected"];
				if ( obj == null )
				{
					// Reads false until a value has been stored, matching the column's
					// DefaultValue of 0.
					return false;
				}
				else
				{
					return (bool)obj;
				}
			}
			set
			{
				this["Protected"] = value;
			}
		}

        /// <exclude/>
        [ToolTipText(typeof(HardwareFolder), "HardwareFolderPartitionIDToolTipText")]
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = true)]
        [ConfigurableAttribute(ConfigurableParams.AddReadOnlyConfigurableType)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object obj = this["PartitionID"];
                if (obj == null)
                {
                    // Uses the same Int32.MinValue sentinel as ObjectID, which the PartitionKey
                    // getter maps to key value 0.
                    return Int32.MinValue;
                }
                else
                {
                    return (Int32)obj;
                }
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <exclude/>
        [ToolTipText(typeof(HardwareFolder), "HardwareFolderLastModifiedTimeToolTipText")]
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = System.DateTimeKind.Utc)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ValueDisplayName | NoAuditDetailAttributeOptions.NoAuditRemark)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object obj = this["LastModifiedTime"];
                if (obj == null)
                {
                    // An unset timestamp reads as the platform's minimum date instead of
                    // DateTime.MinValue.
                    return PlatformValues.MinDate;
                }
                else
                {
                    return (DateTime)obj;
                }
            }
            set
            {
                // The value is converted to UTC before storing, to match the column's Utc kind. A
                // Local or Unspecified value is shifted by the machine's offset, and a Utc value
                // is kept as is.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <exclude/>
        [ToolTipText(typeof(HardwareFolder), "HardwareFolderLastModifiedByIDToolTipText")]
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ConfigurableAttribute(ConfigurableParams.AddReadOnlyConfigurableType)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ValueDisplayName | NoAuditDetailAttributeOptions.NoAuditRemark)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object obj = this["LastModifiedByID"];
                if (obj == null)
                {
                    // Int32.MinValue means no modifying user has been recorded.
                    return Int32.MinValue;
                }
                else
                {
                    return (Int32)obj;
                }
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <exclude/>
        [ToolTipText(typeof(HardwareFolder), "HardwareFolderTemplateToolTipText")]
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object obj = this["Template"];
                if (obj == null)
                {
                    // An unset Template flag reads as false, matching the column's declared
                    // default.
                    return false;
                }
                else
                {
                    return (bool)obj;
                }
            }
            set
            {
                this["Template"] = value;
            }
        }
	 //////////////////////////////////
	}
}
