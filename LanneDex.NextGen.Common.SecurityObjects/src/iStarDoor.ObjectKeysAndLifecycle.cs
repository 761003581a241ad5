/*
 * Gives an iSTAR door its extra settings and related records: it copies its own settings to
 * another door, turns stored ID columns into ObjectKey values for selection controls and back, and
 * checks where its readers are wired. Related records pass through Container, which this object
 * shares with its base class. Initialize fills Container with the existing input links, Delete
 * adds the links and other dependents marked for deletion, and NewDoorInputLink adds new links.
 * ReadersFromSamePanel calls ConvertReaderIDToIPACMPanelID once per assigned reader, and each call
 * loads the reader and possibly its board through ClientServerConnection.Instance.
 */
#region	"using's"
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
#endregion "using's"


namespace LanneDex.NextGen.Common.SecurityObjects
{
    #region "Class Attributes..."

	#endregion

    /// <summary>
    /// Object containing the details of a Door with iSTAR as a controller object.  </summary>
    public partial class iStarDoor : CC8xDoor, IiStarDoor
    {
        #region "Attributes and Overrides region"

        #region "Declarations region"

        #endregion "Declarations region"

        #region "Construction region"

        #endregion "Construction region"

        #region "Methods region" 

        /// <summary>
        /// Copy the contents to another object of the same type.
        /// </summary>
        /// <param name="newObject">A brand new object to copy to.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // newObject must implement IiStarDoor, because the as cast gives null otherwise and
            // the first assignment then throws a NullReferenceException.
            IiStarDoor door = newObject as IiStarDoor;
            door.DoubleSwipePermission = DoubleSwipePermission;
            door.DoubleSwipePriority = DoubleSwipePriority;
            door.DoubleSwipeRelockScheduleID = DoubleSwipeRelockScheduleID;
            door.DoubleSwipePersonnelGroupID = DoubleSwipePersonnelGroupID;
            door.DoubleSwipePersonnelGroup2ID = DoubleSwipePersonnelGroup2ID;
            door.UnlockGraceTime = UnlockGraceTime;
            door.AlwaysUseShuntExpire = AlwaysUseShuntExpire;
            door.RelockExpiration = RelockExpiration;
            door.ShuntCancelDisable = ShuntCancelDisable;
            door.ReportNonAlarms = ReportNonAlarms;
            door.CrashBarChangeTime = CrashBarChangeTime;
            door.LatchBoltChangeTime = LatchBoltChangeTime;
            door.BondSensorChangeTime = BondSensorChangeTime;
            door.CamSensorChangeTime = CamSensorChangeTime;
            door.DSMSideAChangeTime = DSMSideAChangeTime;
            door.DSMSideBChangeTime = DSMSideBChangeTime;
            door.RTEChangeTime = RTEChangeTime;
            door.ConditionalAccessDelay = ConditionalAccessDelay;
            door.ConditionalAccessRequestEventID = ConditionalAccessRequestEventID;
            door.ConditionalAccessScheduleID = ConditionalAccessScheduleID;
            door.SecondaryInReaderID = SecondaryInReaderID;
            door.SecondaryOutReaderID = SecondaryOutReaderID;

            // The base CopyTo gets the same target object, so anything it writes lands after the
            // iStarDoor-specific values set above.
            base.CopyTo(door);
        }

        #region AddedByCrossFire
        /// <summary> 
        /// This is updated by the Cross Fire Code Generator
        /// </summary>
        [PropertyCacheEnabled("ClusterID")]
        [UserSelectable(UserSelectableParams.HideWhenAddingNew)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoInsert | NoAuditDetailAttributeOptions.NoUpdate)]
        [ToolTipText(typeof(iStarDoor), "iSTARDoorClusterToolTipText")]
        public ObjectKey ClusterObjectKey
        {
            // The key is built from ClusterID on the first read and then cached, so it keeps that
            // ClusterID until the setter replaces it.
            get
            {
                if (_clusterObjectKey == null)
                    _clusterObjectKey = new ObjectKey(typeof(Cluster), ClusterID);
                return _clusterObjectKey;
            }
            set
            {
                // The value is stored as given, and storing null makes the next read rebuild the
                // key from the current ClusterID.
                _clusterObjectKey = value;
            }
        }
        #endregion
		
		/// <summary>
		/// This is updated by the Cross Fire Code Generator
		/// </summary>
		[PropertyCacheEnabled("ConditionalAccessScheduleID")]
		[UserSelectable(UserSelectableParams.HideWhenAddingNew)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoInsert | NoAuditDetailAttributeOptions.NoUpdate)]
		[ToolTipText(typeof(Door), "iStarDoorConditionalAccessScheduleToolTipText")]
		public ObjectKey ConditionalAccessScheduleObjectKey
		{
			// Callers always get a non-null key: a null or zero column gives (TimeSpec, 0), and a
			// stored 42 gives (TimeSpec, 42). The indexer null check runs first, so the typed
			// property is read only when a raw value exists.
			get
			{
				if (this["ConditionalAccessScheduleID"] == null || ConditionalAccessScheduleID == 0)
					return new ObjectKey(typeof(TimeSpec), 0);
				else
					return new ObjectKey(typeof(TimeSpec), ConditionalAccessScheduleID);
			}
			// A null key is ignored and leaves the ID unchanged, while a key with null Values or a
			// first value of 0 sets the column to null instead of storing 0. Values[0] must hold a
			// boxed int, and an empty Values array throws.
			set
			{
				if (value != null)
				{
					if (value.Values == null || (int)value.Values[0] == 0)
						SetNull("ConditionalAccessScheduleID");
					else
						ConditionalAccessScheduleID = (int)value.Values[0];
				}
			}
		}

		/// <summary>
		/// This is updated by the Cross Fire Code Generator
		/// </summary>
		[PropertyCacheEnabled("ConditionalAccessRequestEventID")]
		[UserSelectable(UserSelectableParams.HideWhenAddingNew)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoInsert | NoAuditDetailAttributeOptions.NoUpdate)]
		[ToolTipText(typeof(Door), "iStarDoorConditionalAccessRequestEventToolTipText")]
		public ObjectKey ConditionalAccessEventObjectKey
		{
			// Works like the schedule key, but for XFEvent: a null or zero event ID gives
			// (XFEvent, 0).
			get
			{
				if (this["ConditionalAccessRequestEventID"] == null || ConditionalAccessRequestEventID == 0)
					return new ObjectKey(typeof(XFEvent), 0);
				else
					return new ObjectKey(typeof(XFEvent), ConditionalAccessRequestEventID);
			}
			// Same rules as the schedule setter: null is ignored, and a zero or missing value
			// nulls ConditionalAccessRequestEventID.
			set
			{
				if (value != null)
				{
					if (value.Values == null || (int)value.Values[0] == 0)
						SetNull("ConditionalAccessRequestEventID");
					else
						ConditionalAccessRequestEventID = (int)value.Values[0];
				}
			}
		}

		/// <summary>
		/// This is updated by the Cross Fire Code Generator
		/// </summary>
		[PropertyCacheEnabled("DoubleSwipeRelockScheduleID")]
		[UserSelectable(UserSelectableParams.HideWhenAddingNew)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoInsert | NoAuditDetailAttributeOptions.NoUpdate)]
		[ToolTipText(typeof(Door), "DoubleSwipeScheduleObjectKeyToolTipText")]
		public ObjectKey DoubleSwipeScheduleObjectKey
		{
			// Both 0 and int.MinValue count as unset and give (TimeSpec, 0); this check uses the
			// typed value and does not use the indexer null check the other schedule key uses.
			get
			{
				if (DoubleSwipeRelockScheduleID != 0 && DoubleSwipeRelockScheduleID != int.MinValue)
					return new ObjectKey(typeof(TimeSpec), DoubleSwipeRelockScheduleID);
				else
					return new ObjectKey(typeof(TimeSpec), 0);
			}
			// A null key leaves the ID untouched, and null Values or a first value of 0 nulls the
			// column; any other int is stored.
			set
			{
				if (value != null)
				{
					if (value.Values == null || (int)value.Values[0] == 0)
						SetNull("DoubleSwipeRelockScheduleID");
					else
						DoubleSwipeRelockScheduleID = (int)value.Values[0];
				}
			}
		}

		/// <summary>
		/// This is updated by the Cross Fire Code Generator
		/// </summary>
		[PropertyCacheEnabled("RTEID")]
		[UserSelectable(UserSelectableParams.HideWhenAddingNew)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoInsert | NoAuditDetailAttributeOptions.NoUpdate)]
		[ToolTipText(typeof(Door), "DoorRTEObjectKeyToolTipText")]
		public override ObjectKey RTEObjectKey
		{
			// Any RTEID below 1, zero or negative, gives an iStarInput key with ID 0, so the
			// getter never returns null.
			get
			{
				if (RTEID < 1)
				    return new ObjectKey(typeof(iStarInput), 0); 
                else	
					return new ObjectKey(typeof(iStarInput), RTEID);
			}
			// Unlike the schedule setters, a null key sets RTEID to 0 instead of being ignored,
			// and a key whose first value is 0 stores 0 rather than null. A non-null key must have
			// non-null, non-empty Values.
			set
			{
				if (value != null)
				{
					RTEID = (int)value.Values[0];
				}
				else
				{
					RTEID = 0;
				}
			}
		}

		/// <summary>
		/// This is updated by the Cross Fire Code Generator
		/// </summary>
		[PropertyCacheEnabled("DoorSwitchID")]
		[UserSelectable(UserSelectableParams.HideWhenAddingNew)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoInsert | NoAuditDetailAttributeOptions.NoUpdate)]
		[ToolTipText(typeof(Door), "DoorDoorSwitchObjectKeyToolTipText")]
		public override ObjectKey DoorSwitchObjectKey
		{
			// DoorSwitchID values below 1 map to an iStarInput key with ID 0, in the same way as
			// RTEObjectKey.
			get
			{
				if (DoorSwitchID < 1)
				    return new ObjectKey(typeof(iStarInput), 0); 
                else	
					return new ObjectKey(typeof(iStarInput), DoorSwitchID);
			}
			// A null key resets DoorSwitchID to 0, and otherwise the key's first value is stored
			// unchecked.
			set
			{
				if (value != null)
				{
					DoorSwitchID = (int)value.Values[0];
				}
				else
				{
					DoorSwitchID = 0;
				}
			}
		}

		/// <summary>
		/// This is updated by the Cross Fire Code Generator
		/// </summary>
		[PropertyCacheEnabled("SecondaryInReaderID")]
		[UserSelectable(UserSelectableParams.HideWhenAddingNew)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoInsert | NoAuditDetailAttributeOptions.NoUpdate)]
		[Configurable(ConfigurableParams.DefaultSelectedForSearch|ConfigurableParams.SelectableForSearch)]
		[ToolTipText(typeof(Door), "DoorSecondaryInReaderObjectKeyToolTipText")]
		public virtual ObjectKey SecondaryInReaderObjectKey
		{
			// Points at an iStarReader, and an unassigned ID (below 1) gives a key with ID 0.
			get
			{
				if (SecondaryInReaderID < 1)
				    return new ObjectKey(typeof(iStarReader), 0); 
                else	
					return new ObjectKey(typeof(iStarReader), SecondaryInReaderID);
			}
			// A null key clears SecondaryInReaderID to 0, and any other key writes its first value
			// directly, including 0 or negative values.
			set
			{
				if (value != null)
				{
					SecondaryInReaderID = (int)value.Values[0];
				}
				else
				{
					SecondaryInReaderID = 0;
				}
			}
		}

		/// <summary>
		/// This is updated by the Cross Fire Code Generator
		/// </summary>
		[PropertyCacheEnabled("SecondaryOutReaderID")]
		[UserSelectable(UserSelectableParams.HideWhenAddingNew)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoInsert | NoAuditDetailAttributeOptions.NoUpdate)]
		[Configurable(ConfigurableParams.DefaultSelectedForSearch|ConfigurableParams.SelectableForSearch)]
		[ToolTipText(typeof(Door), "DoorSecondaryOutReaderObjectKeyToolTipText")]
		public virtual ObjectKey SecondaryOutReaderObjectKey
		{
			// Same mapping as the secondary in reader: IDs below 1 become (iStarReader, 0).
			get
			{
				if (SecondaryOutReaderID < 1)
				    return new ObjectKey(typeof(iStarReader), 0); 
                else	
					return new ObjectKey(typeof(iStarReader), SecondaryOutReaderID);
			}
			// A null key sets SecondaryOutReaderID to 0, and otherwise Values[0] is cast to int
			// and stored.
			set
			{
				if (value != null)
				{
					SecondaryOutReaderID = (int)value.Values[0];
				}
				else
				{
					SecondaryOutReaderID = 0;
				}
			}
		}

        /// <summary>
        /// The base setup always runs first, and the input-link query runs only after it, only when
        /// loadContainer is true and the object is not in server construction.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            base.Initialize(loadContainer);

            // During server construction no links are loaded, so Container holds none of the
            // existing iStarDoorInputLink rows.
            if (State != ObjectState.ServerConstruction)
            {
                if (loadContainer)
                {
                    this.LoadContainer = loadContainer;

                    string expression = "DoorID = ?";
                    // Binds to the ? placeholder in the expression. This door's key must already
                    // have a boxed int as its first value, or the cast throws.
                    object[] args = { (int)ObjectKey.Values[0] };
                    // The result is cast with as, so a result that is not an
                    // IDataServiceCollection becomes null and no links are added.
                    var relations = ClientServerConnection.Instance.FindCollection(typeof(iStarDoorInputLink), expression, args) as IDataServiceCollection;
                    if (relations != null)
                    {
                        foreach (IDataServiceObject obj in relations)
                            Container.Add(obj);
                        // The collection is disposed after its items have been added, so Container
                        // holds the link objects from here on.
                        relations.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Dependents are found, marked for deletion and added to Container, and base.Delete runs
        /// last.
        /// </summary>
        protected override void Delete()
        {
            string filter = "DoorID = ? ";
            object[] args = { this.ObjectID };
            // Filters on ObjectID, while Initialize filters on ObjectKey.Values[0]; both pick the
            // links whose DoorID matches this door.
            var doorInputLinks = ClientServerConnection.Instance.FindCollection(typeof(iStarDoorInputLink), filter, args) as IDataServiceCollection;
            if (doorInputLinks != null)
            {
                foreach (IDataServiceObject obj in doorInputLinks)
                {
                    obj.MarkForDeletion = true;
                    Container.Add(obj);
                }

                doorInputLinks.Dispose();
            }

            // delete Aperio reader
            if (this.Aggregate == null && this.InReaderObjectKey != null)
            {
                var aperioReader = ClientServerConnection.Instance.FindObject(this.InReaderObjectKey) as iSTARAperioReader;
                if (aperioReader != null)
                {
                    aperioReader.MarkForDeletion = true;
                    Container.Add(aperioReader);
                }
            }

            // Looks up a single ActionItem whose source is this door's class type and ID, whose
            // action type is the ActivateEvent action and whose property is
            // ConditionalAccessStatus.
            string actionFilter = "SourceType = ? and SourceID = ? and ActionType = ? and PropertyName= ?";
            object[] actionArgs = { this.ClassType.ToString(), this.ObjectID, "LanneDex.CrossFire.Common.Actions.ActivateEvent", "ConditionalAccessStatus" };
            ActionItem conditionalAccessStatusAction = ClientServerConnection.Instance.FindObject(typeof(ActionItem), actionFilter, actionArgs) as ActionItem;
            if (conditionalAccessStatusAction != null)
            {
                conditionalAccessStatusAction.MarkForDeletion = true;
                Container.Add(conditionalAccessStatusAction);
            }                 

            // Runs after all the dependents above have been queued in Container.
            base.Delete();
        }

        /// <summary>
        /// Builds a link to the given input, tags it with this door's current ObjectID and adds it
        /// to Container before returning it, so nothing is written until the container is saved.
        /// </summary>
        public IiStarDoorInputLink NewDoorInputLink(int inputId, InputTypes linkType)
        {
            try
            {
                iStarDoorInputLink doorInputLink = (iStarDoorInputLink)ClientServerConnection.Instance.CreateObject(typeof(iStarDoorInputLink));
                doorInputLink.DoorID = this.ObjectID;
                doorInputLink.InputID = inputId;
                doorInputLink.LinkType = linkType;
                Container.Add(doorInputLink);
                return doorInputLink;
            }
            catch (DataServiceException e)
            {
                // A DataServiceException from creating the link is thrown again to the caller.
                throw e;
            }
        }

        /// <summary>
        /// Returns true only if each assigned reader (ID &gt; 0) resolves to an iPaCM board ID
        /// above 0 and all of them share one board. With no readers assigned it returns true.
        /// Example: in and out readers both on board 5 give the list {5} and true; adding a
        /// secondary in reader on board 7 gives {5, 7}, a count of 2 and false; a reader on a
        /// non-iPaCM board gets -1 and sets false.
        /// </summary>
        public bool ReadersFromSamePanel()
        {
            bool returnVal = true;
            List<int> BoardIDsFoundSoFar = new List<int>();
            int iCompareBoardID = 0;
            
            // Unassigned readers (ID 0 or below) are skipped and cannot make the result false.
            if(InReaderID > 0)
            {
                iCompareBoardID = this.ConvertReaderIDToIPACMPanelID(InReaderID);
                if(iCompareBoardID > 0)
                {
                    // it is an iPaCM, add to list, it's unique
                    if(!BoardIDsFoundSoFar.Contains(iCompareBoardID))
                    {
                        BoardIDsFoundSoFar.Add(iCompareBoardID);
                    }
                }
                else
                {
                    // This is not an iPaCM (link count is 0).
                    returnVal = false;
                }
            }
            if(OutReaderID > 0)
            {
                iCompareBoardID = this.ConvertReaderIDToIPACMPanelID(OutReaderID);
                if(iCompareBoardID > 0)
                {
                    // it is an iPaCM, add to list, it's unique
                    if(!BoardIDsFoundSoFar.Contains(iCompareBoardID))
                    {
                        BoardIDsFoundSoFar.Add(iCompareBoardID);
                    }
                }
                else
                {
                    // This is not an iPaCM (link count is 0).
                    returnVal = false;
                }
            }
            if(SecondaryInReaderID > 0)
            {
                iCompareBoardID = this.ConvertReaderIDToIPACMPanelID(SecondaryInReaderID);
                if (iCompareBoardID > 0)
                {
                    // it is an iPaCM, add to list, it's unique
                    if(!BoardIDsFoundSoFar.Contains(iCompareBoardID))
                    {
                        BoardIDsFoundSoFar.Add(iCompareBoardID);
                    }
                }
                else
                {
                    // This is not an iPaCM (link count is 0).
                    returnVal = false;
                }
            }
            if(SecondaryOutReaderID > 0)
            {
                iCompareBoardID = this.ConvertReaderIDToIPACMPanelID(SecondaryOutReaderID);
                if (iCompareBoardID > 0)
                {
                    // it is an iPaCM, add to list, it's unique
                    if (!BoardIDsFoundSoFar.Contains(iCompareBoardID))
                    {
                        BoardIDsFoundSoFar.Add(iCompareBoardID);
                    }
                }
                else
                {
                    // This is not an iPaCM (link count is 0).
                    returnVal = false;
                }
            }

            // this will represent a door on more than one iPaCM locking system.
            if(BoardIDsFoundSoFar.Count > 1)
                returnVal = false;

            // we don't want to hold onto this, plus it won't count
            // if we have a bunch unused elements, so clear it
            BoardIDsFoundSoFar.Clear();
            
            return returnVal;
        }

        /// <summary>
        /// Returns -1 when no iStarReader is found for the ID, or when its board is neither an
        /// iPaCM nor an iStarComBoard under one. A reader directly on an iPaCM returns its BoardID.
        /// A reader on an iStarComBoard whose parent is an iPaCM returns that parent's ID. Class
        /// types are matched by comparing full type names as strings.
        /// </summary>
        public int ConvertReaderIDToIPACMPanelID(int ReaderID)
        {
            int returnVal = -1;
            // The key uses the Reader type while the result is cast to iStarReader, so a reader of
            // another type yields null and -1.
            ObjectKey readerKey = new ObjectKey(typeof(Reader), ReaderID);

            iStarReader attachedReader =  ClientServerConnection.Instance.FindObject(readerKey, false) as iStarReader;
            if( attachedReader != null)
            {
                if (string.Compare(attachedReader.BoardClassType.FullName, typeof(iStarUltraIPACMBoard).FullName) == 0)
                {
                    returnVal = attachedReader.BoardID;
                }
                else if (string.Compare(attachedReader.BoardClassType.FullName, typeof(iStarComBoard).FullName) == 0)
                {
                    // may be attached to an IPaCM's input/output module.
                    iStarComBoard parentCom488 = ClientServerConnection.Instance.FindObject(
                        new ObjectKey(
                        attachedReader.BoardClassType, attachedReader.BoardID ), false) as iStarComBoard;
                    if (parentCom488 != null)
                    {
                        if (string.Compare(parentCom488.ParentClassType.FullName, typeof(iStarUltraIPACMBoard).FullName) == 0 )
                        {
                            returnVal = parentCom488.ParentID;
                        }
                        // Disposes the looked-up board once its parent ID has been read, so only
                        // the plain int result leaves this method.
                        parentCom488.Dispose();
                    }
                }
                // Disposes the looked-up reader in every branch once it is found.
                attachedReader.Dispose();
            }
            return returnVal;
        }

        /// <summary>
        /// Returns the reader's BoardID whatever the board type, or -1 when no iStarReader is found
        /// for the ID.
        /// </summary>
        public int ConvertReaderIDToBoardID(int ReaderID)
        {
            int returnVal = -1;
            ObjectKey readerKey = new ObjectKey(typeof(Reader), ReaderID);

            iStarReader attachedReader = ClientServerConnection.Instance.FindObject(readerKey, false) as iStarReader;
            if (attachedReader != null)
            {
                returnVal = attachedReader.BoardID;
                attachedReader.Dispose();
            }
            return returnVal;
        }

        /// <summary>
        /// True only when all seven hardware assignments match exactly; the secondary readers and
        /// all timing and schedule settings are not compared.
        /// </summary>
        protected bool MatchesIPACMDoor(iStarDoor existingDoor)
        {
            bool Success = false;
            if(this.RTEID == existingDoor.RTEID &&
              this.DoorSwitchID == existingDoor.DoorSwitchID &&
              this.DoorLockID == existingDoor.DoorLockID &&
              this.InReaderID == existingDoor.InReaderID &&
              this.OutReaderID == existingDoor.OutReaderID &&
              this.ShuntExpirationRelayID == existingDoor.ShuntExpirationRelayID &&
              this.SecondaryRelayID == existingDoor.SecondaryRelayID)
            {
                Success = true;
            }
            return Success;
        }

        /// <summary>
        /// Accepts 0 through 1000 inclusive: 1000 passes, while -1 and 1001 throw a
        /// DataServiceException with ReasonCode InternalError.
        /// </summary>
        protected void ValidateUnlockGraceTime()
        {
            int unlockGraceTime = this.UnlockGraceTime;
            if (unlockGraceTime < 0 || unlockGraceTime > 1000)
            {
                DataServiceException ex = new DataServiceException("InvalidUnlockGraceTimeValue", typeof(iStarDoor));
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalError;
                throw ex;
            }
        }
        #endregion

        #endregion "Methods region"

    }
}
