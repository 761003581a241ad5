/*
 * Derives and exposes the iStarController's communication, firmware and reader settings.
 * CommunicationRole and MasterIPAddress are worked out from CommMethod records looked up through
 * ClientServerConnection. IsUltraFirmwareVersionAbove6_6 and SupportsEcc rank firmware strings
 * with CompareFirmwareVersion. The persisted flags fall back to fixed defaults when older records
 * hold null. iStarPIM485ReaderConfig packs each PIM485 board's reader slot range into a 16-entry
 * array, first from the database and then from the in-memory board Container.
 * ValidateLastAdmittedCards checks a personnel group's worst-case card total against a 1000-card
 * limit.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Media;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.EventServer;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// iStarController represents a security subsystem for an ISTAR-type system controller.
	/// </summary>
	public partial class iStarController : Controller, IiStarController
	{
		/// <summary>
		/// Gets or sets the Communication Role type for this iStarController.
		/// </summary>
		[Configurable(ConfigurableParams.Normal)]
		[UserSelectable(UserSelectableParams.MutuallyExclusiveWithRelatedProperty)]
		[ToolTipText(typeof(iStarController), "iStarControllerCommunicationRoleToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		[PropertyCacheEnabled("ObjectID")]  // If changed this object will also need to be manually refreshed from the cache
		public iStarController.CommunicationRoles CommunicationRole
		{
			get
			{
				// An unsaved controller skips the database lookup and returns whatever was last
				// assigned.
				if(this.State == ObjectState.New)
				{
					return this._communicationRole;
				}

				// Any role other than None works as a cache. A None result is looked up again on
				// every get, so a controller with no comm methods queries each time.
				if (_communicationRole != CommunicationRoles.None)
				{
					return _communicationRole;
				}

				_communicationRole = CommunicationRoles.None;

				string filter = "ControllerID = ?";
				IDataServiceCollection comms = null;

				try 
				{
					// Fetches this controller's comm methods, sorted by OrderQualifier.
					comms = ClientServerConnection.Instance.FindCollection(typeof(CommMethod), filter, new object[]{this.ObjectID}, new string[] {"OrderQualifier"}) as IDataServiceCollection;

					// Two rows mean Both, whatever their qualifiers. With one row, qualifier 1
					// gives Primary, 2 gives Secondary, and any other value leaves None. Zero rows
					// or more than two rows also leave None.
					if (comms.Count == 2)
					{
						_communicationRole = CommunicationRoles.Both;
					}
					else if (comms.Count == 1)
					{
						if(((CommMethod)comms[0]).OrderQualifier == 1)
						{
							_communicationRole = CommunicationRoles.Primary;
						}
						else if(((CommMethod)comms[0]).OrderQualifier == 2)
						{
							_communicationRole = CommunicationRoles.Secondary;
						}
					}
				}
				catch(DataServiceException ex)
				{
					// Data service errors are only traced. The role stays None, so the next get
					// retries the lookup.
					Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Error, "Error getting Communication Role: {0}", ex.Message);
				}
				finally
				{
					// Disposal sits in finally so the collection is released on both the success
					// and the error path.
					if(comms != null)
					{
						comms.Dispose();
						comms = null;
					}
				}

				return _communicationRole;
			}
			set
			{
				this._communicationRole = value;
			}
		}

		/// <summary>
		/// Gets the IP address of the master controller of this controller's cluster.
		/// </summary>
		[UserSelectable(UserSelectableParams.ValueMustBeDifferent)]
		[PropertyCacheEnabled]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		public string MasterIPAddress
		{
			get
			{   			
			// A new controller has no cluster master to look up, so it gets an empty address.
			if (this.State == ObjectState.New)
			{
				return string.Empty;
			}

			string ipAddress = string.Empty;

				string filter = "ClusterID = ? and OrderQualifier = ?";
				// The cluster's comm method with OrderQualifier 1 marks its master; the controller
				// that owns that row supplies the address.
				object[] parms = new object[] { this.ClusterID, 1 };
				IDataServiceCollection comms = null;

				try
				{
					comms = ClientServerConnection.Instance.FindCollection(typeof(CommMethod), filter, parms, new string[] { "ControllerID" }) as IDataServiceCollection;

					// Only exactly one match yields an address. Zero matches or several leave the
					// empty string.
					if ((comms != null) && comms.Count == 1)
					{
						int controllerID = ((CommMethod)comms[0]).ControllerID;

						iStarController controller = ClientServerConnection.Instance.FindObject(typeof(iStarController), controllerID, false) as iStarController;

						if (controller != null)
						{
              // On the two Edge EH types, PrimaryEthernet set means the reported address is taken
              // from IPAddress2Status instead of IPAddress1Status.
              if (controller.ControllerType == ControllerTypes.iStarEdgeEHI || controller.ControllerType == ControllerTypes.iStarEdgeEHII)
							{
								if (controller.PrimaryEthernet)
								{
									ipAddress = controller.IPAddress2Status;
								}
								else
								{
									ipAddress = controller.IPAddress1Status;
								}
							}
							else
							{
								ipAddress = controller.IPAddress1Status;
							}
						}
					}
				}
				catch (DataServiceException ex)
				{
					// On a data service error the empty address is returned.
					Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Error, "Error getting Communication Role: {0}", ex.Message);
				}
				finally
				{
					if (comms != null)
					{
						comms.Dispose();
						comms = null;
					}
				}

				return ipAddress;
			}
		}

    /// <summary>
    /// Gets a value indicating whether the controller type is UltraFamily.
    /// </summary>
    public bool IsUltraFamily
    {
      get
      {
        // Exactly these six types count as Ultra family; ACM8Pro is not among them.
        return this.ControllerType == ControllerTypes.ACM4N ||
               this.ControllerType == ControllerTypes.ACM8 ||
               this.ControllerType == ControllerTypes.ACM16 ||
							 this.ControllerType == ControllerTypes.iStarEdgeEHII ||
               this.ControllerType == ControllerTypes.ACM16E ||
               this.ControllerType == ControllerTypes.ACM16U;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the controller type is Active and its firmware version is above 6.6.
    /// </summary>
    public bool IsUltraFirmwareVersionAbove6_6
    {
      get
      {
				// The comparison is inclusive, so firmware "6.6" passes, and "6.10" also passes
				// because parts are compared as numbers.
				return ((this.IsUltraFamily) && !string.IsNullOrEmpty(this.FirmwareVersionStatus) && (CompareFirmwareVersion(this.FirmwareVersionStatus, "6.6") >= 0));
      }
    }

    /// <summary>
    /// Compares dotted firmware versions part by part, numerically where both parts are numbers,
    /// so "6.10" ranks above "6.6".
    /// </summary>
    public static int CompareFirmwareVersion(string version, string threshold)
    {
      // Callers must pass non-null strings; both callers in this class check FirmwareVersionStatus
      // for null or empty first.
      string[] left = version.Split('.');
      string[] right = threshold.Split('.');
      for (int i = 0; i < Math.Min(left.Length, right.Length); i++)
      {
        int l, r;
        // When both parts parse as integers they compare numerically: "6.10" against "6.6" gives
        // 10 against 6, which is positive. Otherwise string.CompareTo is used, which compares by
        // the current culture, so "6b" against "6" is decided as text.
        int result = int.TryParse(left[i], out l) && int.TryParse(right[i], out r) ? l.CompareTo(r) : left[i].CompareTo(right[i]);
        if (result != 0)
        {
          return result;
        }
      }

      // When all shared parts are equal, the longer version ranks higher: "6.0" against "6.0.0"
      // returns -1.
      return left.Length.CompareTo(right.Length);
    }

		/// <summary>
		/// Returns if a PoE board is installed.
		/// </summary>
		[PersistentProperty("PoEBoardInstalled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
    [ToolTipText(typeof(iStarController), "iStarControllerPoEBoardInstalledToolTipText")]
		[Configurable(ConfigurableParams.UserAppliedConfiguration)]
    [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
    [UserSelectable(UserSelectableParams.ValueMustBeDifferent)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool PoEBoardInstalled
		{
			get
			{
				// The indexer returns null for records saved before this column existed; these
				// read as false.
				object value = this["PoEBoardInstalled"];

				// This is defaulted to false.
				// Exception for old records that will not have this option flaged
				if (value == null)
				{
					return false;
				}

				return (bool)value;
			}
			set
			{
				this["PoEBoardInstalled"] = value;
			}
		}

		/// <summary>
		/// Returns if the controller allowes the LED-LCD Power to be turned on or off
		/// </summary>
		[PersistentProperty("LEDLCDPowerOff", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
    [ToolTipText(typeof(iStarController), "iStarControllerLEDLCDPowerOffToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool LEDLCDPowerOff
		{
			get
			{
				// Null from older records reads as false, as for PoEBoardInstalled.
				object value = this["LEDLCDPowerOff"];

				// This is defaulted to false.
				// Exception for old records that will not have this option flaged
				if (value == null)
				{
					return false;
				}

				return (bool)value;
			}
			set
			{
				this["LEDLCDPowerOff"] = value;
			}
		}

		/// <summary>
		///  On Board Reader LED Settings 
		/// </summary>
		[PersistentProperty("OnBoardReaderLEDControl", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(iStarController), "iStarControllerOnBoardReaderLEDControlToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual iStarEdgeControllerOnboardReaderLEDControl OnBoardReaderLEDControl
		{
			get
			{
				// Null from older records reads as SATP. The setter stores the enum as an int,
				// which the getter unboxes back to the enum.
				object value = this["OnBoardReaderLEDControl"];

				// This is defaulted to SATP.
				// Exception for old records that will not have this option flaged
				if (value == null)
				{
					return iStarEdgeControllerOnboardReaderLEDControl.SATP;
					
				}

				return (iStarEdgeControllerOnboardReaderLEDControl)value;
			}
			set
			{
				this["OnBoardReaderLEDControl"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the LCD message set that this controller is using.
		/// </summary>
		[Configurable(ConfigurableParams.AsRequired)]
		[UserSelectable(UserSelectableParams.MutuallyExclusiveWithRelatedProperty)]
		[PropertyCacheEnabled("RMLCDMessageSetID")]
		[ToolTipText(typeof(iStarController), "RMLCDMessageSetToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		public ObjectKey RMLCDMessageSetObjectKey
		{
			get
			{
				// int.MinValue means no message set is assigned; it is exposed as a key with ID 0.
				if (this.RMLCDMessageSetID == int.MinValue)
				{
					return new ObjectKey(typeof(RMReaderLCDMessageSet), 0);
				}

				ObjectKey key = new ObjectKey(typeof(RMReaderLCDMessageSet), this.RMLCDMessageSetID);

				return key;
			}
			set 
			{
				// A null key, or one without Values, leaves the ID unchanged. Otherwise only the
				// first key value is used, converted with invariant culture.
				if (value != null && value.Values != null)
				{
					this.RMLCDMessageSetID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the controller supports ECC.
		/// </summary>
		[Configurable(ConfigurableParams.UserAppliedConfiguration)]
		[UserSelectable(UserSelectableParams.MutuallyExclusiveWithRelatedProperty)]
		[PropertyCacheEnabled("FirmwareVersionStatus")]
		[ToolTipText(typeof(iStarController), "RMLCDMessageSetToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		public string SupportsEcc
		{
			get
			{
				// Unknown firmware gives an empty string rather than Yes or No.
				if (string.IsNullOrEmpty(this.FirmwareVersionStatus))
					return string.Empty;

				// Firmware below 6.0.0 gives No, and so does any of the four listed types on any
				// firmware. By CompareFirmwareVersion, "6.0" ranks below "6.0.0", so it also gives
				// No.
				if (CompareFirmwareVersion(this.FirmwareVersionStatus, "6.0.0") < 0
				|| this.ControllerType == ControllerTypes.ACM4N
				|| this.ControllerType == ControllerTypes.ACM8
				|| this.ControllerType == ControllerTypes.ACM8Pro
				|| this.ControllerType == ControllerTypes.ACM16)
					return Resources.No;

				return Resources.Yes;
			}
		}

		/// <summary>
		/// Gets or sets the iStarPIM485 Board reader configuration
		/// </summary>
		public int[] iStarPIM485ReaderConfig
		{
			get
			{
				// The same 16-entry array is reused: each get zeroes it and rebuilds it, so an
				// array returned by an earlier get changes too.
				if(_PIMReaders == null)
				{
					_PIMReaders = new int[16];
				}
				else
				{
					// A second read clears the cached array before it is rebuilt from the database
					// and the in-memory Container.
					for(int i = 0; i < 16; i++)
					{
						this._PIMReaders[i] = 0;
					}
				}

				{
					string filter = "ControllerID = ?";
					object[] parms = new object[] {this.ObjectID};
					// The first pass uses the boards and readers already saved for this
					// controller.
					IDataServiceCollection boardCollecton = ClientServerConnection.Instance.FindCollection(typeof(iStarPIM485Board), filter, parms) as IDataServiceCollection;
					if(boardCollecton != null)
					{
						boardCollecton.LoadContainerOnEnumeration = false;
						IDataServiceCollection readerCollection = ClientServerConnection.Instance.FindCollection(typeof(iStarPIM485Reader), filter, parms) as IDataServiceCollection;
						if (readerCollection != null)
						{
							readerCollection.LoadContainerOnEnumeration = false;
							foreach (iStarPIM485Board board in boardCollecton)
							{
								// Starting first at 17 and last at 0 means a board with no
								// matching readers ends with last below first, and its entry stays
								// 0.
								int firstReader = 17;
								int lastReader = 0;
								foreach (iStarPIM485Reader reader in readerCollection)
								{
									// Each board scans the whole reader list, keeping the lowest
									// and highest slot index among its own readers.
									if (reader.Board.Equals(board))
									{
										if (reader.SlotIndex > lastReader)
											lastReader = reader.SlotIndex;

										if (reader.SlotIndex < firstReader)
											firstReader = reader.SlotIndex;
									}
								}

								if (lastReader >= firstReader)
								{
									// Packs the last slot into the high byte and the first into
									// the low byte. For readers in slots 3 and 5: (5 << 8) | 3 =
									// 1283. Board slot 1 maps to element 0, so a board slot
									// outside 1 to 16 throws IndexOutOfRangeException.
									_PIMReaders[board.SlotIndex - 1] = (((lastReader & 0xff) << 8) | firstReader & 0xff);
								}
							}

							readerCollection.Dispose();
						}

						boardCollecton.Dispose();

					}
				}
				// The second pass walks the in-memory Container: PIM485 boards under GC boards and
				// under Com boards. Any board here that has readers overwrites the database entry
				// for its slot.
				foreach (IDataServiceObject item in this.Container)
				{
					// Check for GC Board
					if (item is iStarGCBoard)
					{
						iStarGCBoard gcBoard = item as iStarGCBoard;
						foreach (IDataServiceObject subitem in gcBoard.Container)
						{
							if (subitem is iStarPIM485Board)
							{
								iStarPIM485Board pimBoard = subitem as iStarPIM485Board;
								int firstReader = 17;
								int lastReader = 0;
								foreach (IDataServiceObject readerItem in pimBoard.Container)
								{
									if (readerItem is iStarPIM485Reader)
									{
										iStarPIM485Reader reader = readerItem as iStarPIM485Reader;
										// A reader counts only if its BoardID matches this board's
										// ObjectID, even though it sits in the board's Container.
										if (reader.BoardID == pimBoard.ObjectID)
										{
											if (reader.SlotIndex > lastReader)
												lastReader = reader.SlotIndex;

											if (reader.SlotIndex < firstReader)
												firstReader = reader.SlotIndex;
										}
									}
								}
								if (lastReader >= firstReader)
								{
									_PIMReaders[pimBoard.SlotIndex - 1] = (((lastReader & 0xff) << 8) | firstReader & 0xff);
								}
							}
						}

						//No other boards can have Gc boards
						continue;
					}

					// Check for iStar Board
					if(item is iStarComBoard)
					{
						iStarComBoard comboard = item as iStarComBoard;
						foreach (IDataServiceObject subitem in comboard.Container)
						{
							if (subitem is iStarPIM485Board)
							{
								iStarPIM485Board pimBoard = subitem as iStarPIM485Board;
								int firstReader = 17;
								int lastReader = 0;
								foreach (IDataServiceObject readerItem in pimBoard.Container)
								{
									if (readerItem is iStarPIM485Reader)
									{
										iStarPIM485Reader reader = readerItem as iStarPIM485Reader;
										if (reader.BoardID == pimBoard.ObjectID)
										{
											if (reader.SlotIndex > lastReader)
												lastReader = reader.SlotIndex;

											if (reader.SlotIndex < firstReader)
												firstReader = reader.SlotIndex;
										}
									}
								}
								if (lastReader >= firstReader)
								{
									_PIMReaders[pimBoard.SlotIndex - 1] = (((lastReader & 0xff) << 8) | firstReader & 0xff);
								}
							}
						}
					}
				}

				return this._PIMReaders;
			}
			set
			{
				this._PIMReaders = value;
			}
		}

		/// <summary>
		/// Gets the number of configured readers for an controller
		/// </summary>
		public int ConfiguredReaderCount
		{
			get
			{
				// Counts readers by this controller's ID and class type name, so readers of other
				// controller classes with the same ID are not counted. A null collection counts as
				// 0.
				DataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(Reader), "ControllerID = ? AND ControllerClassType = ?",  new object[]{this.ObjectID,this.ClassType.FullName}, null, CollectionOptions.DontFetch) as DataServiceCollection;
				if (collection != null)
				{
					return collection.Count;
				}

				return 0;
			}
		}

    /// <summary>
        /// Gets, if the connected board is an UltraACM the Header PIN is read from DB.
        /// </summary>
    [Configurable(ConfigurableParams.ReadOnly)]
        [UserSelectable(UserSelectableParams.ValueMustBeDifferent)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public iSTARBoardTypes UltraACMBoardType
        {
            get
            {
                // Non-Ultra controllers always report Integrated, whatever value was stored.
                if (!this.IsUltraFamily)
                {
                    return iSTARBoardTypes.Integrated;
                }

                return _UltraACMBoardType;
               }
            set
            {
                this._UltraACMBoardType = value;
            }
        }

		#region Method
		#region Manage Card count for person group when repared after a total memory failure.
		/// <summary>
		/// Returns false when the group's worst-case card total would exceed 1000. For example, 190
		/// members × 5 cards = 950; adding 60 last-admitted cards gives 1010 and fails, while
		/// adding 50 gives exactly 1000 and passes.
		/// </summary>
		public bool ValidateLastAdmittedCards(int numberOfLastAdmittedCards, int personnelGroupID)
		{
			const int MAX_ULTRA_CARD_LIMIT = 1000;
			bool isSuccesfull = true;

			try
			{
				string filter = "GroupID = ? and GroupType = ?";
				// The per-person card limit is read from the Personnel system variable, falling
				// back to 5.
				int maxCardsPerPerson = CCureSystemVariables.GetSystemVariableInt("Personnel", "MaxCardsPerPerson", 5, false);
				// Each GroupMember row of Personnel type counts as one person. An empty group
				// skips the check and returns true, whatever numberOfLastAdmittedCards is.
				IDataServiceCollection cardCollection = ClientServerConnection.Instance.FindCollection(typeof(GroupMember), filter, new object[] { personnelGroupID, typeof(Personnel).FullName }, null, CollectionOptions.DontFetch) as IDataServiceCollection;
				if (cardCollection != null && cardCollection.Count > 0)
				{
					int personnelInGroup = cardCollection.Count;
					int totalCardCount = personnelInGroup * maxCardsPerPerson;
					if (totalCardCount > MAX_ULTRA_CARD_LIMIT || totalCardCount + numberOfLastAdmittedCards > MAX_ULTRA_CARD_LIMIT)
					{
						isSuccesfull = false;
					}
				}
			}
			catch
			{
				// Any exception during the lookup counts as a failed validation.
				return false;
			}

			return isSuccesfull;
		}
		#endregion
		#endregion
	}
}
