using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using TORLEVO.Enterprise.Common.Services;
//Additional libraries used
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;
using System.Management;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Class containing all data needed from a iStarBoard item in the database
    /// </summary>
    [CLSCompliant(false)]
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[System.Runtime.InteropServices.Guid("79802e0a-3848-4b1f-96a0-6cd7275b4a4f")]
    [PersistentClassAttribute("iStarBoard", false)]
    [LookUpIDAttribute(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpIDAttribute(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), "TimeZoneKey", "TimeZoneID", "ObjectID", "Name")]
    [ObjectKeyTagPropertiesAttribute("MaintenanceMode")]
    
    // classes and declarations
    [UserSelectableAttribute(0)]
    [ClassDescriptionAttribute(typeof(iStarBoard),"iStarBoardDescription")]
    public  class iStarBoard : 
        DataServiceObject, IHardwareObject, ITimeZoneAware, LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarBoard, LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode
    {
        protected IDataServiceObject parentObject;  
        protected IDataServiceObject controllerObject; 
        
        /// <summary>
        /// Gets or sets the Partitionkey property 
        /// </summary>
        /// 
        [PropertyCacheEnabledAttribute("PartitionID")]

        [ToolTipTextAttribute(typeof(iStarBoard), "PartitionToolTipText")]
        [NoAuditDetailAttribute(NoAuditDetailAttributeOptions.APIWrite | NoAuditDetailAttributeOptions.APIRead)]
        [UserSelectable(UserSelectableParams.LocalView)]
        [Configurable(ConfigurableParams.KernelServer)]

        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
        public ObjectKey PartitionKey
        {
            get
            {
                // PartitionID reads Int32.MinValue when unset, so any value below 1 is shown as
                // partition 0 and never as a negative key.
                if(this.PartitionID >= 1)
                {
                    return new ObjectKey(typeof(Partition), this.PartitionID);
                }
                else
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
            }

            set
            { 
                // A null key, or an empty first value, falls back to the server's default
                // partition instead of leaving the ID unset.
                if(value != null && value.Values != null && value.Values[0] != null)
                {
                    this.PartitionID = (int)value.Values[0];
                }
                else
                {
                    // This calls the application server each time, so the setter needs a live
                    // server connection when no key is given.
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
            }         
        } 
        /// <summary>
        /// Gets or sets the Timezonekey property. Refers to the time schedules of this board 
        /// If no reference for time schedule is provided then the board would always be online
        /// </summary>
        /// 
        [PropertyCacheEnabledAttribute("TimeZoneID")] 
        [UserSelectable(UserSelectableParams.LocalView)] 
        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [ToolTipTextAttribute(typeof(iStarBoard), "BoardTimeZoneKeyToolTipText")]
        [NoAuditDetailAttribute(NoAuditDetailAttributeOptions.APIWrite | NoAuditDetailAttributeOptions.APIRead)]
        public ObjectKey TimeZoneKey
        {
            get
            {
                ObjectKey oKey = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), this.TimeZoneID);
                    
                return oKey;
            }

            set
            {
                // Null is rejected outright, unlike PartitionKey. Convert.ToInt32 turns a null
                // first value into 0.
                if (value != null)
                {
                    this.TimeZoneID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
                }
                else
                {
                    throw new ArgumentNullException();
                }
            }
        }    
    
        /// <summary>
        /// This function returns the iStar Parent Object. Returns null if the parent does not exist (when this class is derived
        /// from DataServerObject the assumption is this object is not a part of another aggregate).
        /// </summary>
        public virtual IDataServiceObject Parent
        {   
            get
            {
                Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarBoard.Parent_get. {0}", this.ObjectKey==null?0:this.ObjectKey.Values[0]);

                // The parent is resolved once and cached until PostSave clears it, so later reads
                // do not go back to the server.
                if(this.parentObject == null)
                {
                    // A new board is not yet saved, so its ParentID may not be set; the aggregate
                    // that holds it stands in as the parent.
                    if(this.State == ObjectState.New)
                    {
                        this.parentObject = this.Aggregate;
                    }
                    else
                    {
                        // The stored ParentID and ParentClassType are checked against the
                        // aggregate first, which avoids a server lookup when the board is already
                        // held by its parent.
                        ObjectKey okParent = new ObjectKey(this.ParentClassType, this.ParentID);
                        if(this.Aggregate != null && okParent.Equals(this.Aggregate.ObjectKey))
                        {
                            this.parentObject = this.Aggregate;
                        }
                        else
                        {
                            try
                            {
                                // The final argument is false; when nothing is found, the cast
                                // leaves parentObject null, and the next read of Parent tries the
                                // lookup again.
                                this.parentObject = ClientServerConnection.Instance.FindObject(this.ParentClassType, new object[] { this.ParentID }, false) as IDataServiceObject;
                            }
                            catch(DataServiceException e)
                            {
                                Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Error, "IStarBoard Parent get failed. {0}", this.ObjectKey==null?0:this.ObjectKey.Values[0]);
                                // The original DataServiceException is kept as the inner
                                // exception, so callers see both this message and the underlying
                                // cause.
                                throw new DataServiceException("IStarBoard Parent get failed.", e);
                            }
                        }
                    }

                    //To keep in-sync.
                    this.controllerObject = FindController(); 
                }

                return this.parentObject;
            }
        }

        /// <summary>
        /// Finds the nearest iStarController above this board. The parent itself is checked first,
        /// then the parent's Aggregate chain, and last the chain of "Controller" properties. It
        /// returns null when none of these reaches a controller. It relies on parentObject already
        /// being set, so it is only called from Parent.
        /// </summary>
        private IDataServiceObject FindController()
        {
            if (this.parentObject == null)
            {
                return null;
            }

            if (this.parentObject is iStarController)
            {
                return this.parentObject;
            }
            
            //Search for iStarController in Aggregate chain.
            IDataServiceObject obj = this.parentObject;

            // The loop ends at the top of the Aggregate chain. If no controller is found there,
            // the search goes on through the "Controller" property chain below.
            while (obj.Aggregate != null)
            {
                obj = obj.Aggregate;

                if (obj is iStarController)
                {
                    return obj;
                }
            }
                    
            //Can not find in Aggregate chain. Then Search Aggregate chain based on parent-child relationship.
            try
            {
                // Errors from property access are traced and swallowed, so callers only ever see
                // null when no controller can be found.
                obj = this.parentObject.Property["Controller"] as IDataServiceObject;

                while (obj != null)
                {
                    if (obj is iStarController)
                    {
                        return (obj);
                    }

                    // If the "Controller" properties ever point back to an earlier object, this
                    // loop never ends, because nothing here tracks the objects already visited.
                    obj = obj.Property["Controller"] as IDataServiceObject;
                }
            }
            catch (Exception)
            {
                //Note: No need to Catch and re-throw the exception here.
                //Error is traced to log.
                //This function is suppose to return null if controller is 
                //not found. Throwing exception on error can cause large
                //number of source code impact.
                Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Error, "In iStarBoard FindController. Failed. {0}", this.ObjectKey==null?0:this.ObjectKey.Values[0]);
            }

            return null;
        }

        /// <summary>
        /// Gets the actual iStar parent's ObjectKey
        /// </summary>
        [PropertyCacheEnabledAttribute("ParentID,ParentClassType")]
        [UserSelectableAttribute(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [Configurable(ConfigurableParams.UIOnly)]
        [NoAuditDetailAttribute(NoAuditDetailAttributeOptions.APIWrite | NoAuditDetailAttributeOptions.APIRead)]
        public virtual ObjectKey HwParentObjectKey
        {
            get
            {
                Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarBoard HwParentObjectKey get. {0}", this.ObjectKey==null?0:this.ObjectKey.Values[0]);
               
                // Zero or negative IDs, and a null ParentClassType, count as having no parent. A
                // key to iStarController with ID 0 is returned instead of null.
                if(this.ParentClassType != null && this.ParentID > 0)
                {
                    return new ObjectKey(this.ParentClassType, this.ParentID);
                }
                else
                {
                    Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Error, "IStarBoard HwParentObjectKey get failed.");
                    return new ObjectKey(typeof(iStarController), 0);
                }
            }
            set
            {
                // A null key clears only ParentID. ParentClassType keeps its earlier value.
                if(value == null)
                {
                    this.ParentID = 0;
                }
                else
                {
                    // The key's first value must be a boxed int, otherwise this cast throws
                    // InvalidCastException.
                    this.ParentID =  (int)value.Values[0];
                    this.ParentClassType = value.ClassType;
                }
            }
        }

        /// <summary>
        /// Returns the iStarController in the hwparent chain 
        /// </summary> 
        public virtual IDataServiceObject Controller
        {
            get
            {
                Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarBoard.Controller_get. {0}", this.ObjectKey==null?0:this.ObjectKey.Values[0]);

                //Avoid storing of duplicate data
                //Therefore for obtaining parent in a chain we'll 
                //always use parent object instead of locally saved Controller object.
                if (this.controllerObject == null)
                {
                    IDataServiceObject obj = this.Parent;
                }
                
                return this.controllerObject;
            }
            set
            {
                // A null value is ignored, so this setter cannot clear the cached controller. Only
                // PostSave clears it.
                if (value != null)
                {                   
                    this.controllerObject = value;
                    //min change, no need to set controllerid here
                }
            }
        }

        /// <summary>
        /// Gets the parent's Name.
        /// </summary>
        public string ParentName 
        { 
            get
            {
                if(this.Parent !=  null)
                {
                    return (string)this.Parent.Property["Name"];
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the Controller's Name.
        /// </summary>
        public string ControllerName   
        { 
            get
            {
                IDataServiceObject o = this.Controller;
                if(o != null)
                {
                    return (string)o.Property["Name"];
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// For a new board, the parent and controller IDs are copied from the resolved objects
        /// before saving, so the stored keys match the objects this board was created under. Saved
        /// boards keep their stored IDs.
        /// </summary>
        protected override void Validate() 
        {   
            try
            {
                //only update Parent related information when object is created
                //if this object is Deleted, and no parent care about this object(when object at server, sync to dataserver code tried)
                //will try to call parent.
                if (this.State == ObjectState.New)  
                {
                    IDataServiceObject parent = this.Parent;
                    if (parent != null)
                    {
                        // This assumes the parent's key holds a single int ID as its first value.
                        this.ParentID = (int)this.Parent.ObjectKey.Values[0];
                        this.ParentClassType = parentObject.GetType();
                    }
                    
                    if (this.controllerObject != null)
                    {
                        this.ControllerID = (int)this.controllerObject.ObjectKey.Values[0];
                    }
                }

                /***************************Time Zone Check****************************************/
                // set the time zone to the aggregating object if the time zone is not set 
                Utility.SetTimeZoneToAggregateTimeZone(this);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only controller, parent, maintenance, network and offline settings are copied. Name,
        /// slot, protocol, partition, time zone and ParentClassType are not copied. newObject must
        /// be an iStarBoard, or the cast gives null and the first assignment throws.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            iStarBoard istarboard = newObject as iStarBoard;
            istarboard.ControllerID = this.ControllerID;
            istarboard.ParentID = this.ParentID;
            istarboard.MaintenanceMode = this.MaintenanceMode;
            istarboard.IPAddress = this.IPAddress;
            istarboard.MACAddress = this.MACAddress;
            istarboard.DisableOfflineMode = this.DisableOfflineMode;
            istarboard.UseDHCP = this.UseDHCP;
        }
        
        /// <summary>
        /// Gets or sets the ParentObjectType property of of iStarBoard
        /// </summary>
        [PropertyCacheEnabledAttribute("ParentID")]

        [NoAuditDetailAttribute(NoAuditDetailAttributeOptions.APIWrite | NoAuditDetailAttributeOptions.APIRead)]
        public System.Type ParentObjectType
        {
            get
            {
                return this.ParentClassType;
            }

            set
            {
                this.ParentClassType = value;
            } 
        }
        /// <summary>
        /// Gets or sets the ParentObjectID property of iStarBoard
        /// </summary>
        [PropertyCacheEnabledAttribute("ParentID")]

        [NoAuditDetailAttribute(NoAuditDetailAttributeOptions.APIWrite | NoAuditDetailAttributeOptions.APIRead)]
        public int ParentObjectID
        {
            get
            {
                return this.ParentID;
            }

            set
            {
                this.ParentID = value;
            } 
        }

        /// <summary>
        /// Returns a string with the Class name and Object ID for debugging purposes 
        /// </summary>
        /// <returns>Class name and Object ID</returns>
        public override String ToString()
        {
            return Name;
        }

        /// <summary>
        /// The aggregate must expose a public int PartitionID property. If it does not, GetProperty
        /// returns null and this throws.
        /// </summary>
        protected void SetPartitionToAggregatePartition()
        {
            if (this.Aggregate != null)
            {
                Type aggType = Aggregate.GetType();
                PropertyInfo prop = aggType.GetProperty("PartitionID");
                PartitionID = (int)prop.GetValue(Aggregate, null);
            }
        }

        /// <summary>
        /// The cached parent and controller are dropped after a save, because ParentID or the
        /// hierarchy may have changed. The next read resolves them again from the stored keys.
        /// </summary>
        protected override void PostSave()
        {
            this.parentObject = null;
            this.controllerObject = null;
        }

        protected override object[] ObjectAuditInfo( 
                        string messageType,
                        PropertyChangedEventArgs[] args, 
                        Hashtable noAuditDetailList,
                        Hashtable auditProperties,
                        bool enableFieldAudit,
                        bool enableNoDetailAudit,
                        //audit properties
                        object reserved)
        {
            // 1) This function is responsible for creating the audit message for both 
            // ObjectChanged and ObjectDeleted: 

            // int and int? foreign key properties are declared within the noAuditDetailList. 
            // However, commonly the entity names are more valuable than the numeric IDs.  
            // The function ConvertIdsToNames provides a convenient, consistent mechanism 
            // to substitute the numeric identifiers for the entity names in the audit message text. 

            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                // IDs are turned into names only for ObjectChanged messages with field audit on.
                // Deletion messages pass through to the base class unchanged.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            } 

            // 2) return result from base
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit,
                //audit properties
                        reserved);
        }

 		public void CleanContainerforMaintenanceModeView()
		{
		}

#region Generated using XCOGEN version 2.23 on 6/24/2009 3:45:04 PM
 //************* Generated code do not modify lines below *******************************

		public iStarBoard()
		{
		}

		public iStarBoard(int objectID)
		{
			this["ObjectID"] = objectID;
		}

		///<summary>
		///Gets the value of or Sets the ObjectID property.
		///</summary>
		[PersistentPropertyAttribute("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated=true, IsIndex = true)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardObjectIDToolTipText")]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int ObjectID
        {
			get
			{
			    object propVal = this["ObjectID"];
                if (propVal == null)
                    return Int32.MinValue;
                else 
				    return (int)propVal;
  			}
			}             

		///<summary>
		///Gets the value of or Sets the Name property.
		///</summary>
		[PersistentPropertyAttribute("Name", DbType.String, Nullable = false, Size=200, IsIndex = true)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardNameToolTipText")]
		[UserSelectableAttribute(0)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual String Name
        {
			get
			{
			    object propVal = this["Name"];
                if (propVal == null)
                    return "";
                else 
				    return (String)propVal;
  			}
			set
            {
                this["Name"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the Description property.
		///</summary>
		[PersistentPropertyAttribute("Description", DbType.String, Size=500, Nullable=true, IsIndex = false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardDescriptionToolTipText")]
		[UserSelectableAttribute(0)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public virtual String Description
        {
			get
			{
			    object propVal = this["Description"];
                if (propVal == null)
                    return "";
                else 
				    return (String)propVal;
  			}
			set
            {
                this["Description"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the GUID property.
		///</summary>
		[PersistentPropertyAttribute("GUID", DbType.Guid, AutoGenerated=true, IsIndex = true)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardGUIDToolTipText")]
		public virtual Guid GUID
        {
			get
			{
			    object propVal = this["GUID"];
                if (propVal == null)
                    return new Guid("00000000000000000000000000000000");
                else 
				    return (Guid)propVal;
  			}
			set
            {
                this["GUID"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the Protected property.
		///</summary>
		[PersistentPropertyAttribute("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue=false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardProtectedToolTipText")]
		public virtual Boolean Protected
        {
			get
			{
			    object propVal = this["Protected"];
                if (propVal == null)
                    return false;
                else 
				    return (Boolean)propVal;
  			}
			set
            {
                this["Protected"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the LastModifiedTime property.
		///</summary>
		[PersistentPropertyAttribute("LastModifiedTime", DbType.DateTime, Nullable=true, IsIndex = false, DateTimeKind=DateTimeKind.Utc)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardLastModifiedTimeToolTipText")]
		[Configurable(ConfigurableParams.KernelServer)]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.APIWrite | NoAuditDetailAttributeOptions.APIRead)]
		[DynamicViewAttribute(typeof(iStarBoard), DynamicViewColumnType.Client, DateTimeKind = DateTimeKind.Local)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public virtual DateTime LastModifiedTime
        {
			get
			{
			    object propVal = this["LastModifiedTime"];
                if (propVal == null)
                    return PlatformValues.MinDate;
                else 
				    return (DateTime)propVal;
  			}
			set
            {
                // Values are stored in UTC, to match the DateTimeKind.Utc declared on the column.
                // A value with unspecified kind is treated as local time when it is converted.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the LastModifiedByID property.
		///</summary>
		[PersistentPropertyAttribute("LastModifiedByID", DbType.Int32, Nullable=true, IsIndex = false, DefaultValue=1)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardLastModifiedByIDToolTipText")]
		[Configurable(ConfigurableParams.KernelServer)]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.APIWrite | NoAuditDetailAttributeOptions.APIRead)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int LastModifiedByID
        {
			get
			{
			    object propVal = this["LastModifiedByID"];
                if (propVal == null)
                    return Int32.MinValue;
                else 
				    return (int)propVal;
  			}
			set
            {
                this["LastModifiedByID"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the PartitionID property.
		///</summary>
		[PersistentPropertyAttribute("PartitionID", DbType.Int32, Nullable = false, IsIndex = true, DefaultValue=1)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardPartitionIDToolTipText")]
		[Configurable(ConfigurableParams.KernelServer)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int PartitionID
        {
			get
			{
			    object propVal = this["PartitionID"];
                if (propVal == null)
                    return Int32.MinValue;
                else 
				    return (int)propVal;
  			}
			set
            {
                this["PartitionID"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the TimeZoneID property.
		///</summary>
		[PersistentPropertyAttribute("TimeZoneID", DbType.Int32, Nullable=true, IsIndex = false, DefaultValue=0)]
		[ToolTipTextAttribute(typeof(iStarBoard), "TimeZone")]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		[Configurable(ConfigurableParams.KernelServer)]
		public virtual int TimeZoneID
        {
			get
			{
			    object propVal = this["TimeZoneID"];
                if (propVal == null)
                    return Int32.MinValue;
                else 
				    return (int)propVal;
  			}
			set
            {
                this["TimeZoneID"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the BoardType property.
		///</summary>
		[PersistentPropertyAttribute("BoardType", DbType.Int32, Nullable=true, IsIndex = false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardBoardTypeToolTipText")]
		[UserSelectableAttribute(UserSelectableParams.LocalView)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual iSTARBoardTypes BoardType
        {
			get
			{
			    object propVal = this["BoardType"];
                if (propVal == null)
                    return LanneDex.NextGen.Common.SecurityObjectDefinitions.iSTARBoardTypes.Unknown;
                else 
				    return (iSTARBoardTypes)propVal;
  			}
			set
            {
                // The enum is stored as an int to match the Int32 column. The getter casts the
                // stored value back to the enum.
                this["BoardType"] = (int)value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the ControllerID property.
		///</summary>
		[PersistentPropertyAttribute("ControllerID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue=0)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardControllerIDToolTipText")]
		[Configurable(ConfigurableParams.KernelServer)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int ControllerID
        {
			get
			{
			    object propVal = this["ControllerID"];
                if (propVal == null)
                    return Int32.MinValue;
                else 
				    return (int)propVal;
  			}
			set
            {
                this["ControllerID"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the ParentID property.
		///</summary>
		[PersistentPropertyAttribute("ParentID", DbType.Int32, Nullable=true, IsIndex = false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardParentIDToolTipText")]
		[Configurable(ConfigurableParams.KernelServer)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int ParentID
        {
			get
			{
			    object propVal = this["ParentID"];
                if (propVal == null)
                    return Int32.MinValue;
                else 
				    return (int)propVal;
  			}
			set
            {
                this["ParentID"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the ParentClassType property.
		///</summary>
		[PersistentPropertyAttribute("ParentClassType", DbType.String, Size=300, Nullable=true, IsIndex = false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardParentClassTypeToolTipText")]
		public virtual Type ParentClassType
        {
			get
			{
			    object propVal = this["ParentClassType"];
                if (propVal == null)
                    return null;
				// Only the stored full type name is resolved through TypeManager. Any other stored
				// kind of value reads as null.
				if (propVal.GetType() != typeof(string))
                        return null;
					
				return TypeManager.Instance[(string)propVal];
  			}
			set
            {
				// A null value throws NullReferenceException here, so the parent type cannot be
				// cleared through this setter.
				if (value.FullName != null)
                    this["ParentClassType"] = value.FullName;
                else
					this["ParentClassType"] = null;
            }
		}             

		///<summary>
		///Gets the value of or Sets the SlotIndex property.
		///</summary>
		[PersistentPropertyAttribute("SlotIndex", DbType.Int32, Nullable=true, IsIndex = false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardSlotIndexToolTipText")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2, Int32.MaxValue)]
		public virtual int SlotIndex
        {
			get
			{
			    object propVal = this["SlotIndex"];
                if (propVal == null)
                    return Int32.MinValue;
                else 
				    return (int)propVal;
  			}
			set
            {
                this["SlotIndex"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the Protocol property.
		///</summary>
		[PersistentPropertyAttribute("Protocol", DbType.Int32, Nullable=true, IsIndex = false, DefaultValue=0)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardProtocolToolTipText")]
		[UserSelectableAttribute(UserSelectableParams.LocalView)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual iStarComBoardProtocol Protocol
        {
			get
			{
			    object propVal = this["Protocol"];
                if (propVal == null)
                    return LanneDex.NextGen.Common.SecurityObjectDefinitions.iStarComBoardProtocol.RS485;
                else 
				    return (iStarComBoardProtocol)propVal;
  			}
			set
            {
                this["Protocol"] = (int)value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the MaintenanceMode property.
		///</summary>
		[PersistentPropertyAttribute("MaintenanceMode", DbType.Boolean, Nullable=true, IsIndex = false, DefaultValue=false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardMaintenanceModeToolTipText")]
		[UserSelectableAttribute(UserSelectableParams.LocalView)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual Boolean MaintenanceMode
        {
			get
			{
			    object propVal = this["MaintenanceMode"];
                if (propVal == null)
                    return false;
                else 
				    return (Boolean)propVal;
  			}
			set
            {
                this["MaintenanceMode"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the IPAddress property.
		///</summary>
		[PersistentPropertyAttribute("IPAddress", DbType.String, Size=100, Nullable=true, IsIndex = false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardIPAddressToolTipText")]
		[UserSelectableAttribute(UserSelectableParams.LocalView, MinimumSupportedVersion = "2.5.0.0")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.All)]
		public virtual String IPAddress
        {
			get
			{
			    object propVal = this["IPAddress"];
                if (propVal == null)
                    return "";
                else 
				    return (String)propVal;
  			}
			set
            {
                this["IPAddress"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the MACAddress property.
		///</summary>
		[PersistentPropertyAttribute("MACAddress", DbType.String, Size=100, Nullable=true, IsIndex = false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardMACAddressToolTipText")]
		[UserSelectableAttribute(UserSelectableParams.LocalView)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.All)]
		public virtual String MACAddress
        {
			get
			{
			    object propVal = this["MACAddress"];
                if (propVal == null)
                    return "";
                else 
				    return (String)propVal;
  			}
			set
            {
                this["MACAddress"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the DisableOfflineMode property.
		///</summary>
		[PersistentPropertyAttribute("DisableOfflineMode", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue=false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardDisableOfflineModeToolTipText")]
		[UserSelectableAttribute(UserSelectableParams.LocalView, MinimumSupportedVersion = "2.5.0.0")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.LocalView)]
		public virtual Boolean DisableOfflineMode
        {
			get
			{
			    object propVal = this["DisableOfflineMode"];
                if (propVal == null)
                    return false;
                else 
				    return (Boolean)propVal;
  			}
			set
            {
                this["DisableOfflineMode"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the UseDHCP property.
		///</summary>
		[PersistentPropertyAttribute("UseDHCP", DbType.Boolean, Nullable=true, IsIndex = false, DefaultValue=false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardUseDHCPToolTipText")]
		[UserSelectableAttribute(UserSelectableParams.LocalView, MinimumSupportedVersion = "2.5.0.0")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.All)]
		public virtual Boolean UseDHCP
        {
			get
			{
			    object propVal = this["UseDHCP"];
                if (propVal == null)
                    return false;
                else 
				    return (Boolean)propVal;
  			}
			set
            {
                this["UseDHCP"] = value;
            }
		}             

		///<summary>
		///Gets the value of or Sets the SerialNumberStatus property.
		///</summary>
		[PersistentPropertyAttribute("SerialNumberStatus", DbType.String, Size=200, Nullable=true, IsIndex = false)]
		[ToolTipTextAttribute(typeof(iStarBoard), "iStarBoardSerialNumberStatusToolTipText")]
		[UserSelectableAttribute(UserSelectableParams.LocalView)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.KernelServer)]
		public virtual String SerialNumberStatus
        {
			get
			{
			    object propVal = this["SerialNumberStatus"];
                if (propVal == null)
                    return "";
                else 
				    return (String)propVal;
  			}
			set
            {
                this["SerialNumberStatus"] = value;
            }
		}             

	//************ End of generated code - do not modify above this line *******************************
#endregion

        protected static TraceSwitch traceSwitch = 
            new TraceSwitch("IStarBoard", "IStarBoard Trace Switch");
	}    
}
