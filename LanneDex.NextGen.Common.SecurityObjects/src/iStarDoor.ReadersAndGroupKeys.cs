/*
 * Resolves this door's reader and double-swipe group keys and answers questions about its readers
 * by querying ClientServerConnection.Instance for single rows or whole objects, disposing whatever
 * it fetches. IsIPACMDevice walks from a reader, input, output or other point up to one or two
 * parent levels to decide whether it sits under an iStarUltraIPACMBoard, and stores its answer in
 * the shared field _IsIPACMDeviceType as well as returning it. InReaderObjectKey and
 * OutReaderObjectKey each cache a key and rebuild it only when the backing ID changes, picking the
 * iStarPIM485Reader class for PIM485 readers. The double-swipe group keys map a zero or
 * int.MinValue ID to a zero Group key, and a zero key back to a null ID.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Management;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Interfaces;

using LanneDex.CrossFire.Common.LogMessageFormats.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Represents a nextgen device of type iStarDoor
	/// </summary>
	public partial class iStarDoor:CC8xDoor,IiStarDoor
	{
		#region Public Methods
        /// <summary>
        /// Checks if controller for the inreader is iPACM. and update the property _IsIPACMDeviceType
        /// </summary>
        /// <param name="objectKey">inreader objectkey</param>
        /// <returns>True if IPACM otherwise false</returns>
        public bool IsIPACMDevice(ObjectKey objectKey)
        {
            // Any exception in the branches below sets the result to false; a null key fails the
            // first test and throws on the next test's objectKey.ClassType, so it also ends as
            // false.
            try
            {
                // A key that names the iPACM board class itself counts as iPACM with no server
                // query.
                if (objectKey != null && objectKey.ClassType.Equals(typeof(iStarUltraIPACMBoard)))
                {
                    _IsIPACMDeviceType = true;
                }
                else if (string.Compare(objectKey.ClassType.FullName, typeof(iStarInput).FullName) == 0
                         || string.Compare(objectKey.ClassType.FullName, typeof(Output).FullName) == 0)
                {
                    // Create the collection criteria
                    CollectionCriteria colcri = new CollectionCriteria(objectKey.ClassType.ToString(),
                                                                 "ObjectID = ?",
                                                                 objectKey.Values[0]);
                    // Get specific properties
                    colcri.Properties = new string[] { "ParentClassType" };
                    // For iStarInput and Output keys only ParentClassType is fetched, because
                    // these points are judged by their direct parent alone.
                    DataServiceCollection serverresult = ClientServerConnection.Instance.FindCollection(colcri) as DataServiceCollection;

                    // When no row matches, _IsIPACMDeviceType keeps whatever an earlier call left
                    // in it, and the return at the end reports that earlier value, or false if it
                    // was never set.
                    if (serverresult.DataTable.Rows.Count > 0)
                    {
                        DataRow row = serverresult.DataTable.Rows[0];
                        // check if parentclasstype equals iPACM
                        String strValue = (string)row["ParentClassType"];
                        // Type.ToString() gives the full type name, so this compares the stored
                        // parent class name against the board's full name; a DBNull parent value
                        // fails the string cast and lands in the catch as false.
                        if (strValue != null && strValue.Equals(typeof(iStarUltraIPACMBoard).ToString()))
                        {
                            _IsIPACMDeviceType = true;
                        }
                        else
                        {
                            _IsIPACMDeviceType = false;
                        }
                    }
                    serverresult.Dispose();
                }
                else if (string.Compare(objectKey.ClassType.FullName, typeof(iStarReader).FullName) == 0)
                {
                    // Create the collection criteria
                    CollectionCriteria colcri = new CollectionCriteria(objectKey.ClassType.ToString(),
                                                                       "ObjectID = ?", objectKey.Values[0]);
                    // Get specific properties
                    colcri.Properties = new string[] { "ParentClassType", "ReaderType" };
                    // Readers also need ReaderType, because a reader on an iPACM counts only for
                    // certain reader types.
                    DataServiceCollection serverresult = ClientServerConnection.Instance.FindCollection(colcri) as DataServiceCollection;

                    if (serverresult.DataTable.Rows.Count > 0)
                    {
                        DataRow row = serverresult.DataTable.Rows[0];
                        // check if parentclasstype equals iPACM
                        String strValue = (string)row["ParentClassType"];
                        if (strValue != null && strValue.Equals(typeof(iStarUltraIPACMBoard).ToString()))
                        {
                            ReaderTypes readername = (ReaderTypes)row["ReaderType"];
                            // Only SIOBRD40, iStarBLEBRD and WIEGANDKEYPAD qualify; for example a
                            // PIM485 reader whose parent is the iPACM board still gives false.
                            if (readername == ReaderTypes.SIOBRD40 || readername == ReaderTypes.iStarBLEBRD || readername == ReaderTypes.WIEGANDKEYPAD)
                            {
                                _IsIPACMDeviceType = true;
                            }
                            else
                            {
                                _IsIPACMDeviceType = false;
                            }
                        }
                        else
                        {
                            _IsIPACMDeviceType = false;
                        }

                    }
                    serverresult.Dispose();
                }
                else
                {
                    // Every other class is checked two levels up: first its direct parent, then,
                    // through ParentID, the parent of that parent, which is expected to be a com
                    // board.
                    CollectionCriteria colcri = new CollectionCriteria(objectKey.ClassType.ToString(),"ObjectID = ?", objectKey.Values[0]);
                    // Get specific properties
                    colcri.Properties = new string[] { "ParentClassType", "ParentID" };
                    DataServiceCollection serverresult = ClientServerConnection.Instance.FindCollection(colcri) as DataServiceCollection;

                    if (serverresult.DataTable.Rows.Count > 0)
                    {
                        DataRow row = serverresult.DataTable.Rows[0];
                        // check if parentclasstype equals iPACM
                        String strValue = (string)row["ParentClassType"];

                        if (strValue != null && strValue.Equals(typeof(iStarUltraIPACMBoard).ToString()))
                        {
                            _IsIPACMDeviceType = true;
                        }
                        else
                        {
                            int parentObjID = (int)row["ParentID"];
                            // The key is built from the parent's class name string and ID as read
                            // from the row.
                            ObjectKey comboardKey = new ObjectKey(strValue, parentObjID);

                            // If the parent object is missing or is not an iStarComBoard, the
                            // as-cast yields null and the else branch records false.
                            iStarComBoard comboard = ClientServerConnection.Instance.FindObject(comboardKey, false) as iStarComBoard;

                            if (!(comboard is null))
                            {
                                // Here the com board's ParentClassType is a Type, so its FullName
                                // is compared with the board type's full name.
                                if (comboard.ParentClassType.FullName.Equals(typeof(iStarUltraIPACMBoard).ToString()))
                                {
                                    _IsIPACMDeviceType = true;
                                } else
                                {
                                    _IsIPACMDeviceType = false;
                                }
                                comboard.Dispose();
                                
                            } else
                            {
                                _IsIPACMDeviceType = false;
                            }

                        }
                    }
                    serverresult.Dispose();
                }
            }
            catch
            {
                _IsIPACMDeviceType = false;
            }

            // A never-assigned nullable field reads as false rather than throwing on the cast.
            return _IsIPACMDeviceType == null ? false : (bool)_IsIPACMDeviceType;
        }
        /// <summary>
        /// Checks if the inreader is of BLE type
        /// </summary>
        public bool InReaderIsBLE(ObjectKey inReaderObjectKey)
        {
            // Loads the whole reader object; a missing key or an object that is not an iStarReader
            // gives false. Unlike IsIPACMDevice, there is no catch, so lookup errors reach the
            // caller.
            bool _InReaderIsBLE = false;

            iStarReader inReader = ClientServerConnection.Instance.FindObject(inReaderObjectKey, false) as iStarReader;

            if (inReader != null)
            {
                if (inReader.ReaderType == ReaderTypes.iStarBLEBRD)
                {
                    _InReaderIsBLE = true;
                }
                // The reader is disposed only after ReaderType has been read from it.
                inReader.Dispose();
            }
            return _InReaderIsBLE;
        }

        /// <summary>
        /// Checks if the outreader is of BLE type
        /// </summary>
        public bool OutReaderIsBLE(ObjectKey outReaderObjectKey)
        {
            // Same lookup as InReaderIsBLE, applied to the out reader's key; only the iStarBLEBRD
            // reader type returns true.
            bool _OutReaderIsBLE = false;
            iStarReader outReader = ClientServerConnection.Instance.FindObject(outReaderObjectKey, false) as iStarReader;
            if (outReader != null)
            {
                if (outReader.ReaderType == ReaderTypes.iStarBLEBRD)
                {
                    _OutReaderIsBLE = true;
                }
                outReader.Dispose();
            }
            return _OutReaderIsBLE;
        }
        /// <summary>
        /// Check if reader is connected to an ipacm and has offline mode
        /// </summary>
        /// <param name="readerKey">reader objectkey</param>
        /// <returns>True if the reader's iPACM has offline mode enabled, otherwise false</returns>
        public bool FromOfflineModeIPACM(ObjectKey readerKey)
        {
            // True only when the reader's iPACM has DisableOfflineMode off, reached either as the
            // reader's direct parent or as the parent of its com board; any other parent class
            // gives false.
            bool IsIPACM = false;
            iStarReader inReader = ClientServerConnection.Instance.FindObject(readerKey, false) as iStarReader;

            if (inReader != null) {
                if (string.Compare(inReader.ParentClassType.FullName, typeof(iStarUltraIPACMBoard).FullName) == 0) {
                    // The parent key comes from the reader's ParentClassType and ParentID, so a
                    // reader with a stale parent ID yields null here and stays false.
                    iStarUltraIPACMBoard IPACM =  ClientServerConnection.Instance.FindObject(new ObjectKey(inReader.ParentClassType,inReader.ParentID), false) as iStarUltraIPACMBoard;
                    if (IPACM != null) {
                        if (!(IPACM.DisableOfflineMode)) {
                            IsIPACM = true;
                        }
                        IPACM.Dispose();
                    }
                } else if (string.Compare(inReader.ParentClassType.FullName, typeof(iStarComBoard).FullName) == 0) {
                    iStarComBoard comboard = ClientServerConnection.Instance.FindObject(new ObjectKey(inReader.ParentClassType, inReader.ParentID), false) as iStarComBoard;
                    if (comboard != null) {
                        // The com board's Parent is tested for the iPACM type before the cast, so
                        // a com board under any other parent gives false.
                        if (comboard.Parent is iStarUltraIPACMBoard) {
                            iStarUltraIPACMBoard IPACM = comboard.Parent as iStarUltraIPACMBoard;
                            if (IPACM != null) {
                                if (!(IPACM.DisableOfflineMode)) {
                                    IsIPACM = true;
                                }
                                // The iPACM object is disposed before the com board that handed it
                                // out.
                                IPACM.Dispose();
                            }
                        }
                        comboard.Dispose();
                    }
                }
                    // The reader is disposed whichever parent branch ran.
                    inReader.Dispose(); 
                
            }

           return IsIPACM;
        }

        #endregion
        #region Public Properties

		/// <summary>
		/// Gets/Sets the door's in reader by its ObjectKey.
		/// </summary>
		[PropertyCacheEnabled("InReaderID")]
		[ToolTipText(typeof(Door), "DoorInReaderObjectKeyToolTipText")]
		[LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"), UserSelectable(UserSelectableParams.OperatorModifyAlways)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreFull)]
        public override ObjectKey InReaderObjectKey
		{
			get
			{
                // Any ID below 1 means no reader: the cache is replaced by a zero iStarReader key
                // without a query.
                if (InReaderID < 1)
                {
                    _inReaderObjectKey = new ObjectKey(typeof(iStarReader), 0);
                }
                else if(_inReaderObjectKey == null || (int)_inReaderObjectKey.Values[0] != InReaderID)
				{
                    // A lookup runs only when nothing is cached or the cached key's ID differs
                    // from InReaderID, and it fetches just ReaderType to choose the key's class.
                    CollectionCriteria criteria = new CollectionCriteria(typeof(iStarReader),
                                                                "ObjectID = ?",
                                                                  InReaderID);
                    criteria.Properties = new string[] { "ReaderType" };
                    DataServiceCollection result = null;

                    try
                    {
                        result = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;
                        
                        if (result != null && result.Count > 0)
                        {
                            DataRow row = result.DataTable.Rows[0];

                            ReaderTypes iReaderType = (ReaderTypes)row["ReaderType"];
                            // PIM485 readers get an iStarPIM485Reader key so later FindObject
                            // calls load that class. Example: InReaderID 12 with type PIM485
                            // caches ObjectKey(iStarPIM485Reader, 12), and a second read with ID
                            // still 12 returns the cached key with no query.
                            if(iReaderType == ReaderTypes.PIM485)
                            {
                                _inReaderObjectKey = new ObjectKey(typeof(iStarPIM485Reader), this.InReaderID);
                            } else
                            {
                                _inReaderObjectKey = new ObjectKey(typeof(iStarReader), this.InReaderID);
                            }
                        }
                        else
                        {
                            // A zero key is cached when no row is found; since its ID 0 differs
                            // from InReaderID, the next read queries again.
                            _inReaderObjectKey = new ObjectKey(typeof(iStarReader), 0);
                        }
                    }
                    catch
                    {
                        // Query failures are not thrown to the caller; they yield the same zero
                        // key as a missing row.
                        _inReaderObjectKey = new ObjectKey(typeof(iStarReader), 0);
                    }
                    finally
                    {
                        // The result collection is disposed on success, miss and failure alike.
                        if(result != null)
                            result.Dispose();
                    }
                }
				return _inReaderObjectKey;
			}
			set
			{
                if (value != null)
                {
                    // Only the numeric ID is kept; the class in the given key is dropped, and the
                    // getter works it out again from ReaderType.
                    this.InReaderID = (int)value.Values[0];
                }
                else
                {
                    // A null key clears the ID to 0, which the getter then reports as the zero
                    // iStarReader key.
                    this.InReaderID = 0;
                }
			}
		}

        /// <summary>
        /// Plain stored value; InReaderObjectKey reads the reader type from the server on its own,
        /// and neither updates the other.
        /// </summary>
        public LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes InReaderType
        {
            get
            {
                return _inReaderType;
            }
            set
            {
                _inReaderType = value;
            }
        }

        /// <summary>
        /// Plain stored value, kept apart from the ReaderType lookup done in OutReaderObjectKey.
        /// </summary>
        public LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes OutReaderType
        {
            get
            {
                return _outReaderType;
            }
            set
            {
                _outReaderType = value;
            }
        }

		/// <summary>
		/// Gets/Sets the door's out reader by its ObjectKey.
		/// </summary>
		[PropertyCacheEnabled("OutReaderID")]
		[ToolTipText(typeof(Door), "DoorOutReaderObjectKeyToolTipText")]
		[LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"), UserSelectable(UserSelectableParams.OperatorModifyAlways)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreFull)]
        public override ObjectKey OutReaderObjectKey
        {
            get
            {
                // Mirrors InReaderObjectKey for OutReaderID and _outReaderObjectKey: IDs below 1
                // give a zero iStarReader key without a query.
                if (OutReaderID < 1)
                {
                    _outReaderObjectKey = new ObjectKey(typeof(iStarReader), 0);
                }
				else if(_outReaderObjectKey == null || (int)_outReaderObjectKey.Values[0] != OutReaderID)
				{
                    // Queried only on a cache miss or when OutReaderID no longer matches the
                    // cached key's ID.
                    CollectionCriteria criteria = new CollectionCriteria(typeof(iStarReader),
                                                                "ObjectID = ?",
                                                                  OutReaderID);
                    criteria.Properties = new string[] { "ReaderType" };
                    DataServiceCollection result = null;

                    try
                    {
                        result = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;

                        if (result != null && result.Count > 0)
                        {
                            DataRow row = result.DataTable.Rows[0];

                            ReaderTypes iReaderType = (ReaderTypes)row["ReaderType"];
                            // Example: OutReaderID 7 with type PIM485 gives
                            // ObjectKey(iStarPIM485Reader, 7); any other type gives
                            // ObjectKey(iStarReader, 7).
                            if (iReaderType == ReaderTypes.PIM485)
                            {
                                _outReaderObjectKey = new ObjectKey(typeof(iStarPIM485Reader), OutReaderID);
                            }
                            else
                            {
                                _outReaderObjectKey = new ObjectKey(typeof(iStarReader), OutReaderID);
                            }
                        }
                        else
                        {
                            // A missing row caches a zero key, so the next read repeats the lookup
                            // while OutReaderID stays nonzero.
                            _outReaderObjectKey = new ObjectKey(typeof(iStarReader), 0);
                        }
                    }
                    catch
                    {
                        _outReaderObjectKey = new ObjectKey(typeof(iStarReader), 0);
                    }
                    finally
                    {
                        if (result != null)
                            result.Dispose();
                    }
				}
				return _outReaderObjectKey;
			}
			set
			{
                if (value != null)
                {
                    // The setter stores only the ID; a null key stores 0.
                    this.OutReaderID = (int)value.Values[0];
                }
                else
                {
                    this.OutReaderID = 0;
                }
			}
		}
		 /// <summary>
        /// Gets the name of the Intrusion Zone linked to this door
        /// </summary>
        [PropertyCacheEnabled("ObjectID"), UserSelectable(UserSelectableParams.OperatorModifyAlways),
            Configurable(ConfigurableParams.OperatorConfig),
            UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
            ToolTipText(typeof(Door), "DoorIntrusionZoneNameToolTipText")]
        public virtual String IntrusionZoneName
        {
            get
            {                     
                // Stays empty when the door has no intrusion zone link, the zone is not found or a
                // lookup throws.
                String iRes = String.Empty;

                IOperator Oper = LanneDex.CrossFire.Common.Objects.Operator.GetCurrentOperator();
                // Operators who may not edit iStarIntrusionZone objects get the NoPrivilege
                // resource text in place of a name.
                if (Oper != null && Oper.CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", typeof(iStarIntrusionZone)))
                {
                    String iStrTmp = "DoorID = ?";
                    Object[] iValues = new Object[] { ObjectID };
                    try
                    {
                        // The link is found by matching its DoorID to this door's ObjectID, and
                        // its IntrusionZoneID then gives the zone key.
                        IDoorIntrusionZoneLink link = ClientServerConnection.Instance.FindObject(typeof(IDoorIntrusionZoneLink), iStrTmp, iValues) as IDoorIntrusionZoneLink;
                        
                        if (link != null)
                        {
                            IiStarIntrusionZone iIZone = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(IiStarIntrusionZone), link.IntrusionZoneID)) as IiStarIntrusionZone;
                            if (iIZone != null)
                            {
                               iRes = iIZone.Name;
                               // The zone is disposed once its name has been copied out.
                               iIZone.Dispose();
                            }
                            link.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Lookup errors are written to the trace output and not rethrown, so the
                        // property returns an empty string.
                        Trace.WriteLine("Unable to retrieve Intrusion Zone name for this door" + ex.Message);
                    }
                }
                else
                {
                    return LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.NoPrivilege;
                }
                return iRes;                
            }            
        }

        /// <summary>
        /// Gets/Sets the double-swipe personnel group by its ObjectKey.
        /// </summary>
        [PropertyCacheEnabled("DoubleSwipePersonnelGroupID")]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"), UserSelectable(UserSelectableParams.OperatorModifyAlways)]
        [ToolTipText(typeof(Door), "DoubleSwipePersonnelGroupKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreFull)]
        public ObjectKey DoubleSwipePersonnelGroupKey
        {
            get
            {
                // Both 0 and int.MinValue are read as no group and give a zero Group key; any
                // other ID gives a fresh key on each read, with no caching.
                if ((this.DoubleSwipePersonnelGroupID == 0) ||
                    (this.DoubleSwipePersonnelGroupID == int.MinValue))
                    return new ObjectKey(typeof(Group), 0);

                return new ObjectKey(typeof(Group), this.DoubleSwipePersonnelGroupID);
            }
            set
            {
                if (value != null)
                {
                    // A null key is ignored and leaves the ID as it was; a key with no values or
                    // with ID 0 clears the ID through SetNull. Example: setting ObjectKey(Group,
                    // 5) stores 5, and the getter then returns ObjectKey(Group, 5).
                    if (value.Values == null || (int)value.Values[0] == 0)
                    {
                        SetNull(nameof(this.DoubleSwipePersonnelGroupID));
                        return;
                    }

                    this.DoubleSwipePersonnelGroupID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        ///Gets/Sets the double-swipe personnel group 2 by its ObjectKey.
        /// </summary>
        [PropertyCacheEnabled("DoubleSwipePersonnelGroup2ID")]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"), UserSelectable(UserSelectableParams.OperatorModifyAlways)]
        [ToolTipText(typeof(Door), "DoubleSwipePersonnelGroup2KeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreFull)]
        public ObjectKey DoubleSwipePersonnelGroup2Key
        {
            get
            {
                // Same mapping as DoubleSwipePersonnelGroupKey: 0 or int.MinValue means no second
                // group.
                if ((this.DoubleSwipePersonnelGroup2ID == 0) ||
                    (this.DoubleSwipePersonnelGroup2ID == int.MinValue))
                    return new ObjectKey(typeof(Group), 0);

                return new ObjectKey(typeof(Group), DoubleSwipePersonnelGroup2ID);
            }
            set
            {
                if (value != null)
                {
                    // A null key leaves the second group ID unchanged; a key with no values or
                    // with ID 0 clears it through SetNull before any ID is stored.
                    if (value.Values == null || (int)value.Values[0] == 0)
                    {
                        SetNull(nameof(this.DoubleSwipePersonnelGroup2ID));
                        return;
                    }

                    this.DoubleSwipePersonnelGroup2ID = (int)value.Values[0];
                }
            }
        }
        #endregion
	}
}
