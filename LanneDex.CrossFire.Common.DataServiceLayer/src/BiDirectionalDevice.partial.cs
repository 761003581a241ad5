using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Globalization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;






namespace LanneDex.CrossFire.Common.DataServiceLayer
{
	/// <summary>
	/// Object representing a Bidirectional device.
	/// </summary>
	[PersistentClass("BiDirectionalDevice", false)]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
	public class BiDirectionalDevice : CoreDevice
	{
		/// <summary>
		/// Bidirectional device
		/// </summary>
		public BiDirectionalDevice()
		{
			
		}

		/// <summary>
		/// Gets the Bidirectional device's unique id as an integer
		/// </summary>
		public override int ObjectID
		{
			get
			{
				// A device that has not been saved yet has no stored identifier. In that case it
				// reports int.MinValue instead of zero.
				Object biDirectionalDeviceIdentifier = this["ObjectID"];
				if( biDirectionalDeviceIdentifier == null )
				{
					return int.MinValue;
				}
				return (int)biDirectionalDeviceIdentifier;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's Vendor
		/// </summary>
		[PersistentProperty("Vendor", DbType.Int32, Nullable = true,
					  IsIndex = false, DefaultValue = 1)]
		public virtual VendorType Vendor
		{
			get
			{
				Object vendor = this["Vendor"];
				if( vendor == null )
				{
					return VendorType.Unknownn;
				}
				return (VendorType)vendor;
			}
			set
			{
				this["Vendor"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's port number
		/// </summary>
		[PersistentProperty("PortNumber", DbType.Int32,
					   IsIndex = false, DefaultValue = 1)]
		public virtual int PortNumber
		{
			get
			{
				Object portNumber = this["PortNumber"];
				if( portNumber == null )
				{
					return 1;
				}
				return (int)portNumber;
			}
			set
			{
				this["PortNumber"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's TimeOut delay time 
		/// </summary>
		[PersistentProperty("TimeOutDelayTime", DbType.Int32,
					   IsIndex = false, DefaultValue = 20)]
		public virtual int TimeOutDelayTime
		{
			get
			{
				Object timeOutDelayTime = this["TimeOutDelayTime"];
				if( timeOutDelayTime == null )
				{
					return 20;
				}
				return (int)timeOutDelayTime;
			}
			set
			{
				this["TimeOutDelayTime"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's CommFailure delay time 
		/// </summary>
		[PersistentProperty("CommFailureDelayTime", DbType.Int32,
					   IsIndex = false, DefaultValue = 300)]
		public virtual int CommFailureDelayTime
		{
			get
			{
				Object commFailureDelayTime = this["CommFailureDelayTime"];
				if( commFailureDelayTime == null )
				{
					return 300;
				}
				return (int)commFailureDelayTime;
			}
			set
			{
				this["CommFailureDelayTime"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's Header character
		/// </summary>
		[PersistentProperty("HeaderCharacter", DbType.Int32,
					   IsIndex = false, DefaultValue = 0)]
		public virtual int HeaderCharacter
		{
			get
			{
				Object headerCharacter = this["HeaderCharacter"];
				if( headerCharacter == null )
				{
					return 0;
				}
				return (int)headerCharacter;
			}
			set
			{
				this["HeaderCharacter"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's Trailer character 
		/// </summary>
		[PersistentProperty("TrailerCharacter", DbType.Int32,
					   IsIndex = false, DefaultValue = 13)]
		public virtual int TrailerCharacter
		{
			get
			{
				Object trailerCharacter = this["TrailerCharacter"];
				if( trailerCharacter == null )
				{
					return 13;
				}
				return (int)trailerCharacter;
			}
			set
			{
				this["TrailerCharacter"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's poll period
		/// </summary>
		[PersistentProperty("DevicePollPeriod", DbType.Int32,
					   IsIndex = false, DefaultValue = 10)]
		public virtual int DevicePollPeriod
		{
			get
			{
				Object pollPeriod = this["DevicePollPeriod"];
				if( pollPeriod == null )
				{
					return 10;
				}
				return (int)pollPeriod;
			}
			set
			{
				this["DevicePollPeriod"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's Poll Command
		/// </summary>
		[PersistentProperty("PollCommand", DbType.String,
				Size = 2000 , Nullable = true, IsIndex = false)]
		public virtual string PollCommand
		{
			get
			{
				Object Pollcommand = this["PollCommand"];
				if (Pollcommand == null)
				{
					return "";
				}
				return (string)Pollcommand;
			}
			set
			{
				this["PollCommand"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's Poll Command Acknowledgement
		/// </summary>
		[PersistentProperty("PollCommandAcknowledgement", DbType.String,
				   Size = 2000, Nullable = true, IsIndex = false)]
		public virtual string PollCommandAcknowledgement
		{
			get
			{
				Object pollingacknowledgement = this["PollCommandAcknowledgement"];
				if (pollingacknowledgement == null)
				{
					return "";
				}
				return (string)pollingacknowledgement;
			}
			set
			{
				this["PollCommandAcknowledgement"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's SendRetryTime
		/// </summary>
		[PersistentProperty("SendRetryTime", DbType.Int32,
					   IsIndex = false, DefaultValue = 0)]
		public virtual int SendRetryTime
		{
			get
			{
				Object sendRetryTime = this["SendRetryTime"];
				if( sendRetryTime == null )
				{
					return 0;
				}
				return (int)sendRetryTime;
			}
			set
			{
				this["SendRetryTime"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's MessageBufferSize
		/// </summary>
		[PersistentProperty("MessageBufferSize", DbType.Int32,
					   IsIndex = false, DefaultValue = 2000)]
		public virtual int MessageBufferSize
		{
			get
			{
				Object messageBufferSize = this["MessageBufferSize"];
				if( messageBufferSize == null )
				{
					return 2000;
				}
				return (int)messageBufferSize;
			}
			set
			{
				this["MessageBufferSize"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's Online status
		/// </summary>
		[PersistentProperty("OnlineStatus", DbType.Int32,
					   IsIndex = false, DefaultValue = 0)]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.Total)]
		public virtual BiDirectionalOnlineStatus OnlineStatus
		{
			get
			{
				Object status = this["OnlineStatus"];
				if( status == null )
				{
					return BiDirectionalOnlineStatus.Unknown;
				}
				return (BiDirectionalOnlineStatus)status;
			}
			set
			{
				this["OnlineStatus"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's Journal 
		/// unknown message enable flag
		/// </summary>
		[PersistentProperty("JournalUnknownMessage", DbType.Boolean,
					   IsIndex = false, DefaultValue = false)]
		public virtual bool JournalUnknownMessage
		{
			get
			{
				Object journalUnknownMessage = this["JournalUnknownMessage"];
				if( journalUnknownMessage == null )
				{
					return false;
				}
				return (bool)journalUnknownMessage;
			}
			set
			{
				this["JournalUnknownMessage"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's Port type.
		/// </summary>
		[PersistentProperty("PortType", DbType.Int32, IsIndex = false, DefaultValue = 1)]
		public virtual PortType PortType
		{
			get
			{
				Object portType = this["PortType"];
				if( portType == null )
				{
					return Common.DataServiceLayer.PortType.Serial;
				}
				return (PortType)portType;
			}
			set
			{
				this["PortType"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the Bi-Directional device's IP address.
		/// </summary>
		[PersistentProperty("IPAddress", DbType.String, Size = 100,
			Nullable = true, IsIndex = false)]
		public virtual string IPAddress
		{
			get
			{
				Object iPAddress = this["IPAddress"];
				if( iPAddress == null )
				{
					return "";
				}
				return (string)iPAddress;
			}
			set
			{
				this["IPAddress"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Bidirectional device's reconnection period
		/// </summary>
		[PersistentProperty("ReconnectionPeriod", DbType.Int32,
					   IsIndex = false, DefaultValue = 3)]
		public virtual int ReconnectionPeriod
		{
			get
			{
				Object reconnectionPeriod= this["ReconnectionPeriod"];
				if( reconnectionPeriod == null )
				{
					return 3;
				}
				return (int)reconnectionPeriod;
			}
			set
			{
				this["ReconnectionPeriod"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the current action of the device
		/// </summary>
		[PersistentProperty("CurrentActionID", DbType.Int32, IsIndex = false, DefaultValue = 0)]
		public virtual int CurrentActionID
		{
			get
			{
				Object currentActionID = this["CurrentActionID"];
				if(currentActionID==null)
				{
					return int.MinValue;
				}
				return (int)currentActionID; 
			}
			set
			{
				this["CurrentActionID"]=value;
			}
		}


		/// <summary>
		/// Return the Monitoring state of the bidirectional device, based
		/// on the combination of OfflineStatus and Enable status
		/// </summary>
		[PropertyCacheEnabled("OnlineStatus")]
		[MonitorState]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.Total)]
		public BiDirectionalDeviceMonitorState MonitorState
		{
			get
			{
				// The cast relies on BiDirectionalDeviceMonitorState sharing its numeric values
				// with BiDirectionalOnlineStatus.
				return (BiDirectionalDeviceMonitorState)OnlineStatus;
			}
		}

		/// <summary>
		/// Gets or sets the vendor type in enum
		/// </summary>
		public VendorType VendorEnum
		{
			get
			{
				// need to check since the VendorType may be changed to 
				// default vendor is Vendor index is not valid
				if( (int)Vendor < 0 )
				{
					// A negative Vendor index is reported as General, while the Vendor getter
					// itself returns Unknownn only when no value is stored.
					return VendorType.General;
				}
				return Vendor;
			}
			set
			{
				this["Vendor"] = (int)value;
				// The setter writes both the Vendor and VendorEnum keys, so the stored Vendor
				// changes too.
				this["VendorEnum"] = (int)value;
			}
		}

		/// <summary>
		/// Get the GUID which identifies the current action, which is triggered by
		/// the change of the AlertStatus
		/// </summary>
		[PropertyCacheEnabled]
		[DataMember]
		public virtual Guid UnknownActionGuid
		{
			get
			{
				Object actionGuid = this["UnknownActionGuid"];
				if( actionGuid == null )
				{
					return Guid.Empty;
				}
				return (Guid)actionGuid;
			}
			set
			{
				this["UnknownActionGuid"] = value;
			}
		}

		/// <summary>
		/// Get the GUID which identifies the current action, which is triggered by
		/// the change of the AlertStatus
		/// </summary>
		[PropertyCacheEnabled]
		[DataMember]
		public virtual Guid OnlineActionGuid
		{
			get
			{
				Object actionGuid = this["OnlineActionGuid"];
				if( actionGuid == null )
				{
					return Guid.Empty;
				}
				return (Guid)actionGuid;
			}
			set
			{
				this["OnlineActionGuid"] = value;
			}
		}

		/// <summary>
		/// Get the GUID which identifies the current action, which is triggered by
		/// the change of the AlertStatus
		/// </summary>
		[PropertyCacheEnabled]
		[DataMember]
		public virtual Guid CommFailActionGuid
		{
			get
			{
				Object actionGuid = this["CommFailActionGuid"];
				if( actionGuid == null )
				{
					return Guid.Empty;
				}
				return (Guid)actionGuid;
			}
			set
			{
				this["CommFailActionGuid"] = value;
			}
		}

		/// <summary>
		/// Get the GUID which identifies the current action, which is triggered by
		/// the change of the AlertStatus
		/// </summary>
		[PropertyCacheEnabled]
		[DataMember]
		public virtual Guid DisabledActionGuid
		{
			get
			{
				Object actionGuid = this["DisabledActionGuid"];
				if( actionGuid == null )
				{
					return Guid.Empty;
				}
				return (Guid)actionGuid;
			}
			set
			{
				this["DisabledActionGuid"] = value;
			}
		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Copies this devices data to the one specified in the newObject parameter
		/// </summary>
		/// <param name="newObject">Bidirectional device to copy to</param>
		public override void CopyTo( IDataServiceObject newObject )
		{
			BiDirectionalDevice bidirectionalDevice = newObject as BiDirectionalDevice;

			if( bidirectionalDevice == null )
			{
				throw new ArgumentException("CopyTo of the General Purpose Device could not copy the details of the object passed in");
			}

			// CurrentActionID, OnlineStatus and the four action GUIDs are not copied. The target
			// keeps its own values for these.
			bidirectionalDevice.Vendor = this.Vendor;
			bidirectionalDevice.PortNumber = this.PortNumber;
			bidirectionalDevice.DevicePollPeriod = this.DevicePollPeriod;
			bidirectionalDevice.PollCommand=this.PollCommand;
			bidirectionalDevice.PollCommandAcknowledgement=this.PollCommandAcknowledgement;
			bidirectionalDevice.JournalUnknownMessage=this.JournalUnknownMessage;
			bidirectionalDevice.PortType = this.PortType;
			bidirectionalDevice.IPAddress = this.IPAddress;
			bidirectionalDevice.ReconnectionPeriod = ReconnectionPeriod;
			bidirectionalDevice.TimeOutDelayTime = TimeOutDelayTime;
			bidirectionalDevice.CommFailureDelayTime = CommFailureDelayTime;
			bidirectionalDevice.HeaderCharacter = HeaderCharacter;
			bidirectionalDevice.TrailerCharacter = TrailerCharacter;
			bidirectionalDevice.SendRetryTime = SendRetryTime;
			bidirectionalDevice.MessageBufferSize = MessageBufferSize;
			// call core objects copy to object
			base.CopyTo( newObject );
		}

		/// <summary>
		/// Initialize the Bidirectional device
		/// </summary>
		/// <param name="loadContainer">load the container if true</param>
		protected internal override void Initialize(bool loadContainer)
		{
			// Existing devices are the only ones that load linked actions; a new device has no
			// stored GUID to match against, so it goes straight to base initialization.
			if(State != ObjectState.New)
			{
				if (loadContainer)
				{
					try
					{
						CollectionCriteria criteria =
							new CollectionCriteria("TORLEVO.Enterprise.Common.EventManagement.ActionSource",
							"SourceGUID=?", new object[] { this.GUID });

						// PageSize is set to int.MaxValue with PageNumber 1 so that every linked
						// action comes back on a single page and none are skipped.
						criteria.PageSize = int.MaxValue;
						criteria.PageNumber = 1;

						ObservableDSOCollection actions =
							ClientServerConnection.Instance.FindObservableCollection(criteria, false) as ObservableDSOCollection;
						
						if (actions!= null)
						{
							foreach (CoreDSO action in actions)
							{
								Container.Add(action.ToDataServiceObject());
								// Only actions bound to the AlertStatus property fill the four
								// action GUIDs. All other actions are still added to the container
								// above.
								if ((string)action["PropertyName"] == "AlertStatus")
								{
									// PropertyValue is stored as a string, so each status number
									// is formatted with the invariant culture before the compare.
									// The values map as 0 to Unknown, 1 to Online, 2 to CommFail
									// and 3 to Disabled.
									if ((string)action["PropertyValue"] == Convert.ToString(0, CultureInfo.InvariantCulture))
									{
										UnknownActionGuid = (Guid)action["ActionGUID"];
									}
									else if ((string)action["PropertyValue"] == Convert.ToString(1, CultureInfo.InvariantCulture))
									{
										OnlineActionGuid = (Guid)action["ActionGUID"];
									}
									else if ((string)action["PropertyValue"] == Convert.ToString(2, CultureInfo.InvariantCulture))
									{
										CommFailActionGuid = (Guid)action["ActionGUID"];
									}
									else if ((string)action["PropertyValue"] == Convert.ToString(3, CultureInfo.InvariantCulture))
									{
										DisabledActionGuid = (Guid)action["ActionGUID"];
									}
								}
							}
							actions.Dispose();
						}

					}
					catch( ArgumentException )
					{
						//catch the argument exception and load the action emtpy.
					}
					catch( DataServiceException )
					{
						// A data-service failure returns before base.Initialize, so the core
						// device part is left uninitialized. An ArgumentException instead falls
						// through and base initialization still runs.
						return;
					}
				}
			}
			// call the core device Initialize method
			base.Initialize(loadContainer);
		}

		/// <summary>
		/// When deleting the bidirectional device, also remove the monitoring point
		/// attached to it.
		/// </summary>
		protected internal override void Delete()
		{
			// Declared outside the try so that the finally block can dispose the collection even
			// when the lookup throws.
			IDataServiceCollection monitoringPoints = null;
			string filter = "PartitionID = ? and BiDirectionalDeviceID = ?";
			object[] parameters = new object[] { PartitionID, ObjectID };

			try
			{
				monitoringPoints = ClientServerConnection.Instance.FindCollection(typeof(BiDirectionalMonitoringPoint), filter, parameters) as IDataServiceCollection;

				if (monitoringPoints != null && monitoringPoints.Count > 0)
				{
					// Container loading is turned off while enumerating, so each point is fetched
					// without its own children.
					monitoringPoints.LoadContainerOnEnumeration = false;
					foreach (BiDirectionalMonitoringPoint monitoringPoint in monitoringPoints)
					{
						// The points are only marked and added to this device's container. They
						// are removed when the container is processed during the delete, not at
						// this step.
						monitoringPoint.MarkForDeletion = true;
						Container.Add(monitoringPoint);
					}
				}

				CollectionCriteria criteria = new CollectionCriteria("TORLEVO.Enterprise.Common.EventManagement.BiDirectionalAction", "DeviceGUID=?", new object[] { this.GUID });
				criteria.PageSize = int.MaxValue;
				criteria.PageNumber = 1;

				ObservableDSOCollection actions =
					ClientServerConnection.Instance.FindObservableCollection(criteria, false) as ObservableDSOCollection;

				// The linked actions are deleted at once by identifier, in a single server call,
				// rather than being added to the container.
				if (actions != null && actions.Count > 0)
				{
					List<ObjectIdentifier> objectIdentifiersToBeDeleted = new List<ObjectIdentifier>(); 
					foreach (CoreDSO action in actions)
					{
						objectIdentifiersToBeDeleted.Add(action.ObjectIdentifier);
					}
					ServerResult result = ClientServerConnection.Instance.DeleteObjectsById(objectIdentifiersToBeDeleted.ToArray());
					if (result != null && result.Exception != null)
					{
						// A server-side failure is turned into a DataServiceException, which the
						// catch below swallows. The device delete still goes ahead, and any
						// actions that were not removed are left behind.
						throw new DataServiceException("ErrorDeleting");
					}
				}
			}
			catch (DataServiceException)
			{
				// don't need to do special handling at this moment.
			}
			finally
			{
				if (monitoringPoints != null)
				{
					monitoringPoints.Dispose();
					monitoringPoints = null;
				}
				// call base method to delete the currente object
				base.Delete();
			}
		}

		/// <summary>
		/// Validates the current Bidirectional device against other objects in the data model
		/// </summary>
		protected internal override void Validate(IDataServiceObject currentOperator)
		{

			// New devices have every rule checked. Modified devices have a rule checked only when
			// the property it covers appears in ChangedPropertyDictionary.
			if( this.State == ObjectState.New )
			{
				try
				{
					// Templates skip the address and port-collision checks, since they are not
					// bound to a real port. The range checks below still apply to them.
					if( !this.Template )
					{
						if(this.PortType==Common.DataServiceLayer.PortType.Network)
						{
							this.ValidateIPAddress();
						}
						this.ValidatePort();
					}
					// A null Name passes this check; only a name that is empty or all whitespace
					// is rejected.
					if( (Name != null) && (String.IsNullOrEmpty(Name.Trim()) == true) )
					{
						DataServiceException sde = new DataServiceException("ErrorNameEmpty");
						sde.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
						throw sde;
					}

					// Vendor must be 0 or 1. Any other value, including the negative values that
					// VendorEnum maps to General, is rejected.
					if( (int)this.Vendor < 0 || (int)this.Vendor > 1 )
					{
						DataServiceException sde = new DataServiceException("VendorNotValid");
						sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
						throw sde;
					}

					if( DevicePollPeriod < 0 || DevicePollPeriod > 1000 )
					{
						DataServiceException sde = new DataServiceException("DevicePollPeriodNumberNotValid");
						sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
						throw sde;
					}

					// PortNumber must be 1 to 49151. As an example, 49152 is rejected and 1 is
					// accepted. The same range applies to serial and network ports.
					if( PortNumber < 1 || PortNumber > 49151)
					{
						DataServiceException sde = new DataServiceException("CommunicationPortNotValid");
						sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
						throw sde;
					}
					// ReconnectionPeriod is checked only for network devices. A serial device may
					// carry any value here.
					if(this.PortType==Common.DataServiceLayer.PortType.Network)
					{
						if( ReconnectionPeriod < 1 || ReconnectionPeriod > 100)
						{
							DataServiceException sde = new DataServiceException("ReconnectionPeriodNumberNotValid");
							sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
							throw sde;
						}
					}
					
					if( TimeOutDelayTime < 0 || TimeOutDelayTime > 300)
					{
						DataServiceException sde = new DataServiceException("TimeOutDelayNotValid");
						sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
						throw sde;
					} 
					if( CommFailureDelayTime < 0 || CommFailureDelayTime > 9999 )
					{
						DataServiceException sde = new DataServiceException("CommFailDelayNotValid");
						sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
						throw sde;
					}
					// Header and trailer characters must fit in one byte, 0 to 255. The defaults
					// are 0 and 13.
					if( HeaderCharacter < 0  || HeaderCharacter > 255)
					{
						DataServiceException sde = new DataServiceException("HeaderCharacterNotValid");
						sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
						throw sde;
					} 
					if( TrailerCharacter < 0  || TrailerCharacter > 255 )
					{
						DataServiceException sde = new DataServiceException("TrailerCharacterNotValid");
						sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
						throw sde;
					} 
					if( SendRetryTime < 0 || SendRetryTime > 3  )
					{
						DataServiceException sde = new DataServiceException("SendRetryTimeNotValid");
						sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
						throw sde;
					} 
					if( MessageBufferSize < 100 ||MessageBufferSize > 10000 )
					{
						DataServiceException sde = new DataServiceException("MessageBufferSizeNotValid");
						sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
						throw sde;
					} 
				}
				catch( DataServiceException )
				{
					throw;
				}
			}
			else if(this.State == ObjectState.Modified)  
			{
				try
				{
					if (ChangedPropertyDictionary.ContainsKey("Vendor") == true)
					{
						if( (int)this.Vendor < 0 || (int)this.Vendor > 1 )
						{
							DataServiceException sde = new DataServiceException("VendorNotValid");
							sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
							throw sde;
						}
					}
					// The address checks run only when the IP address or the port type changes
					// while PortType is Network.
					if((ChangedPropertyDictionary.ContainsKey("IPAddress")== true 
						|| ChangedPropertyDictionary.ContainsKey("PortType")== true)
						&& this.PortType==Common.DataServiceLayer.PortType.Network)
					{
						if(!this.Template)
						{
							this.ValidateIPAddress();
							this.ValidatePort();
						}
					}
					if (ChangedPropertyDictionary.ContainsKey("PortType") == true)
					{
						this.ValidatePort();
					}
					if(ChangedPropertyDictionary.ContainsKey("PortNumber")== true)
					{
						// The range is checked before the duplicate search, so an out-of-range
						// number fails without querying other devices.
						if( PortNumber < 1 || PortNumber > 49151)
						{
							DataServiceException sde = new DataServiceException("CommunicationPortNotValid");
							sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
							throw sde;
						}
						this.ValidatePort();
					}
	
					if (ChangedPropertyDictionary.ContainsKey("DevicePollPeriod") == true)
					{	
						if( DevicePollPeriod < 0 || DevicePollPeriod > 1000 )
						{
							DataServiceException sde = new DataServiceException("DevicePollPeriodNumberNotValid");
							sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
							throw sde;
						}
					}
					
					if (ChangedPropertyDictionary.ContainsKey("ReconnectionPeriod") == true
						&& this.PortType==Common.DataServiceLayer.PortType.Network)
					{	
						if( ReconnectionPeriod < 1 || ReconnectionPeriod > 100)
						{
							DataServiceException sde = new DataServiceException("ReconnectionPeriodNumberNotValid");
							sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
							throw sde;
						}
					}
					
					if (ChangedPropertyDictionary.ContainsKey("TimeOutDelayTime") == true)
					{
						if( TimeOutDelayTime < 0 || TimeOutDelayTime > 300)
						{
							DataServiceException sde = new DataServiceException("TimeOutDelayNotValid");
							sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
							throw sde;
						}
					}
					if (ChangedPropertyDictionary.ContainsKey("CommFailureDelayTime") == true)
					{ 
						if( CommFailureDelayTime < 0 || CommFailureDelayTime > 9999 )
						{
							DataServiceException sde = new DataServiceException("CommFailDelayNotValid");
							sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
							throw sde;
						}
					}

					if (ChangedPropertyDictionary.ContainsKey("HeaderCharacter") == true)
					{
						if( HeaderCharacter < 0 || HeaderCharacter > 255)
						{
							DataServiceException sde = new DataServiceException("HeaderCharacterNotValid");
							sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
							throw sde;
						}
					}
					if (ChangedPropertyDictionary.ContainsKey("TrailerCharacter") == true)
					{
						if( TrailerCharacter < 0 || TrailerCharacter > 255 )
						{
							DataServiceException sde = new DataServiceException("TrailerCharacterNotValid");
							sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
							throw sde;
						}
					}
					if (ChangedPropertyDictionary.ContainsKey("SendRetryTime") == true)
					{
						if( SendRetryTime < 0 || SendRetryTime > 3  )
						{
							DataServiceException sde = new DataServiceException("SendRetryTimeNotValid");
							sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
							throw sde;
						}
					}
					if (ChangedPropertyDictionary.ContainsKey("MessageBufferSize") == true)
					{
						if( MessageBufferSize < 100 ||MessageBufferSize > 10000 )
						{
							DataServiceException sde = new DataServiceException("MessageBufferSizeNotValid");
							sde.ReasonCode = DataServiceLayerExceptionCode.NumericRangeError;
							throw sde;
						}
					}
					if(ChangedPropertyDictionary.ContainsKey("Enabled") == true)
					{
						// When a device is disabled, all five activation statuses of each of its
						// monitoring points are set to Unknown. Points already marked for deletion
						// are skipped.
						if (Enabled == false)
						{
							foreach (IDataServiceObject monitoringPoint in Container)
							{
								BiDirectionalMonitoringPoint point = monitoringPoint as BiDirectionalMonitoringPoint;
								if (point != null && point.MarkForDeletion == false)
								{
									// make sure the monitoring point become disabled
									point.ActivatedStatus1 = ActivationStatus.Unknown;
									point.ActivatedStatus2 = ActivationStatus.Unknown;
									point.ActivatedStatus3 = ActivationStatus.Unknown;
									point.ActivatedStatus4 = ActivationStatus.Unknown;
									point.ActivatedStatus5 = ActivationStatus.Unknown;
									
								}
							}
						}
					}
				}
				catch (DataServiceException) 
				{
					throw;
				}
			}
        }
		
		/// <summary>
		/// Validate the port. no same type port can be used. That is if serial port already use a port and 
		/// there is a request to create another device with same port number. 
		/// Similarly network port cannot have the same port number and IP address.
		/// </summary>
		private void ValidatePort()
		{
			// All non-template devices are loaded, and every one is compared against this device.
			// The cost grows with the number of devices.
			if(!this.Template)
			{
				// Network port or serial port all needed to be validated.
				DataServiceCollection GPS = ClientServerConnection.Instance.FindCollection(typeof(BiDirectionalDevice),
					"Template = ?", false) as DataServiceCollection;
		
				foreach(BiDirectionalDevice bi in GPS)
				{
					//If Port types are equal then check port type
					if(bi.PortType.CompareTo(this.PortType)==0)
					{
						if(this.PortType==Common.DataServiceLayer.PortType.Serial)
						{
							//If port no. same in both objects and not ID then exception
							if(bi.PortNumber.CompareTo(this.PortNumber)==0 && bi.GUID != GUID)
							{
								DataServiceException sde = new DataServiceException("DuplicatePort");
								sde.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
								throw sde;
							}
						}
						//if network port check port no. and IP address
						else if(this.PortType==Common.DataServiceLayer.PortType.Network)
						{
							//If both ip address and port are same and ids are different then exception
							if(bi.IPAddress.CompareTo(this.IPAddress)==0 && bi.GUID != GUID)
							{	
								//If port no. is same then exception
								if(bi.PortNumber.CompareTo(this.PortNumber)==0)
								{
									DataServiceException sde = new DataServiceException("DuplicatePort");
									sde.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
									throw sde;
								}
							}
						}
					}
				}
				// Disposal happens only after the loop completes. When a duplicate is found and an
				// exception is thrown, the collection is not disposed.
				if (GPS != null)
				{
					GPS.Dispose();
				}
			}
		}

		/// <summary>
		/// Validates the IpAddress and ObjectID for a Bi-Directional Device.
		/// </summary>
		private void ValidateIPAddress()
		{
			// Serial devices return without any check, so callers can invoke this method whatever
			// the port type.
			if(this.PortType==Common.DataServiceLayer.PortType.Network)
			{
				// The trimmed address is written back to the property, so the stored value loses
				// its leading and trailing spaces as a side effect of validation.
				this.IPAddress = this.IPAddress.Trim();
				if(this.IPAddress.Length == 0)
				{
					DataServiceException sde = new DataServiceException("IPAddressCannotBeEmpty");
					sde.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
					throw sde;
				}
				if(!IPValidation.VerifyIPAddress(this.IPAddress))
				{
					DataServiceException sde = new DataServiceException("InvalidIPAddress");
					sde.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
					throw sde;
				}
				// The uniqueness check passes ObjectID so that the device's own record is
				// excluded. A new device has int.MinValue as its ObjectID.
				if(!IPValidation.VerifyIPAddressUnique(this.IPAddress, this.ObjectID))
				{
					DataServiceException sde = new DataServiceException("IPAddressNotUnique");
					sde.ReasonCode = DataServiceLayerExceptionCode.GeneralValidationError;
					throw sde;
				}
			}
		}

	}
}
