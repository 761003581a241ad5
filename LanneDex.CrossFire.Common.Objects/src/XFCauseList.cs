/*
 * Keeps the ordered list of cause items for one property of one target object, and persists that
 * list as XML in the Data column. Initialize rebuilds the list from Data. Add, AddRange, Remove,
 * SetExecuteTime and the default-value setters change the list and set _hasChanges, and most of
 * them also blank Data. Validate then calls SerializeData to write the list back into Data before
 * the base class validates. After sorting, the last element is the active cause, while the first
 * element holds the original value and the execution time. SetTarget supplies the TargetType and
 * TargetID that the default-value setters use to build a default cause.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Diagnostics;

    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
	/// XFCauseList.cs provides the entity object class for the CauseList object.
    /// </summary>
	[ClassDescription(typeof(XFCauseList), "XFCauseListDescription"), 
    CacheExempt,
	PersistentClass("CauseList", false),
    DataContract(Namespace="LanneDex.CrossFire.Common.Objects"),
    Guid("587636bd-8347-41d7-a276-11f4f8f42e9a")]
	public class XFCauseList :
		DataServiceObject,
		IXFCauseList
	{
        #region Private fields

         /// <summary>
         /// Kept sorted by Add and AddRange, so its last element is the active cause. Every list
         /// method except the properties reads or changes it under _lock.
         /// </summary>
         [DataMember]
        private List<CauseListItem> _targetCauseList;

        /// <summary>
        /// Set by every change to the list and cleared only by SerializeData after it writes Data.
        /// While it is false, SerializeData writes nothing.
        /// </summary>
        [DataMember]
        private bool _hasChanges;

        /// <summary>
        /// Monitor shared by the list methods. Add calls Remove, and IsPriorityHigher and
        /// IsActiveCause call GetActiveCause, while already holding it. This works because a thread
        /// can re-enter a monitor it owns.
        /// </summary>
        [DataMember]
        private object _lock = new object();

        private static DataContractSerializer _serializer;

        /// <summary>
        /// Created on first use and then shared by every instance. Its known types are all types
        /// TypeManager reports under the Enum base, so items can carry enum-typed values.
        /// </summary>
        private static DataContractSerializer Serializer
        {
            get 
            { 
                if(_serializer == null)
                {
                    _serializer = new DataContractSerializer(typeof(List<CauseListItem>),TypeManager.Instance.FindTypesByBase(typeof(Enum).FullName));
                }
                return _serializer; 
            }
        }

        #endregion

		#region Constructor

		public XFCauseList(): base()
		{
		}

		#endregion

		#region Initialization

        /// <summary>
        /// Fills the list from Data only when Data is non-empty and TargetID is positive. Otherwise
        /// it starts an empty list, even if Data holds text, and only then lets the base class
        /// initialize.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            //Code to deserialize cause list
            if ((!string.IsNullOrEmpty(Data)) && (TargetID>0))
            {
                //Reading serialized cause list
                try
                {
                    using (
                        XmlReader r =
                            XmlReader.Create(
                                new StringReader(Data)
                                )
                        )
                    {
                        // The "as" cast yields null when the XML does not hold a
                        // List<CauseListItem>.
                        _targetCauseList = Serializer.ReadObject(r) as List<CauseListItem>;
                        r.Close();
                    }
                }
                catch (IOException x)
                {
                    if (_trace.TraceError) Trace.WriteLine(x.Message);
                }
            }
            else
                _targetCauseList = new List<CauseListItem>();

            base.Initialize(loadContainer);
        }


		#endregion
		
		#region Other Methods

        /// <summary>
        /// Writing the list into Data first means the base validation and any later persistence see
        /// the current list, not stale XML.
        /// </summary>
        protected override void Validate()
        {
            SerializeData();
            base.Validate();
        }

        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            /* Return null since to many unnecessary changes will other wise be logged.
             * Causelists are just helper objects to preserve sequential order that causes
             * have to executed. Auditing will take place on the target object those changes the list*/
            return null;
        }

        /// <summary>
        /// Leaves TargetType, TargetID and TargetProperty unchanged when the target is null or the
        /// property name is empty. The ID is the first key value cast to int, so the target needs
        /// an int in its first key position.
        /// </summary>
        [CLSCompliant(false)]
        public void SetTarget(ObjectKey target, string property)
        {
            if(target == null || string.IsNullOrEmpty(property))
                return;
            TargetProperty = property;
            TargetType = target.ClassType;
            TargetID = (int)target.Values[0];
        }

        /// <summary>
        /// An equal entry (found by Contains) is removed first through Remove(item, false). That
        /// call copies OriginalValue, SourceObjectName and the event link onto the new item, so the
        /// replacement keeps the undo data. Sorting after the insert moves the new highest-ranked
        /// item to the end. Data is blanked so no stale XML remains until SerializeData rebuilds
        /// it.
        /// </summary>
        [CLSCompliant(false)]
        public void Add(CauseListItem item)
        {
            if(item == null)
                return;

            lock(_lock)
            {
                if(_targetCauseList.Contains(item))
                    Remove(item,false);

                _targetCauseList.Add(item);
                _targetCauseList.Sort();
                _hasChanges = true;
                Data = string.Empty;
            }
        }

        /// <summary>
        /// Ignores a null or empty collection. Unlike Add, it does not remove entries already equal
        /// to the incoming items before appending and sorting.
        /// </summary>
        [CLSCompliant(false)]
        public void AddRange(System.Collections.Generic.ICollection<CauseListItem> items)
        {
            if(items == null || items.Count<1)
                return;

            lock(_lock)
            {
                _targetCauseList.AddRange(items);
                _targetCauseList.Sort();
                _hasChanges = true;
                Data = string.Empty;
            }
        }

        /// <summary>
        /// Removes at most one entry and returns the new active cause, which is the last element,
        /// or null once the list is empty. Each element is first tested for an exact match and
        /// then, when ignorePriority is set, for a looser match.
        /// </summary>
        [CLSCompliant(false)]
        public CauseListItem Remove(CauseListItem item, bool ignorePriority)
        {
            if(item == null)
                return null;

            lock(_lock)
            {
                CauseListItem causeItem;
                for(int n=0; n<_targetCauseList.Count; ++n)
                {
                    causeItem = _targetCauseList[n];
                    if(item == causeItem)
                    {
                        //Make sure the OriginalValue is preserved so undo can be carried out correctly
                        item.OriginalValue = causeItem.OriginalValue;
                        item.SourceObjectName = causeItem.SourceObjectName;
                        // Example: incoming link 0 and stored link 7 sets the item's link to 7.
                        // Incoming link 5 and stored link 7 keeps 5 and records 7 in
                        // EventCauseIDRemoved.
                        if( item.EventCauseLink != causeItem.EventCauseLink )
                        {
                            if ( item.EventCauseLink == 0 )
                                item.EventCauseLink = causeItem.EventCauseLink;
                            else
                                item.EventCauseIDRemoved = causeItem.EventCauseLink;
                        }

                        _targetCauseList.RemoveAt(n);
                        _hasChanges = true;
                        Data = string.Empty;
                        break;
                    }
                    /*
                     * Is just the item priority to be ignored?
                     */
                    if(ignorePriority)
                    {
                        // The looser match ignores priority and accepts an entry with the same
                        // SourceKey and ActionTypeName, unless that entry's Priority is -1. In
                        // that case the stored link always replaces the item's link.
                        if(causeItem.Priority!=-1 &&
                            item.SourceKey == causeItem.SourceKey &&
                            item.ActionTypeName == causeItem.ActionTypeName)
                        {
                            item.OriginalValue = causeItem.OriginalValue;
                            item.SourceObjectName = causeItem.SourceObjectName;
                            if( item.EventCauseLink != causeItem.EventCauseLink )
                                item.EventCauseLink = causeItem.EventCauseLink;

                            _targetCauseList.RemoveAt(n);
                            _hasChanges = true;
                            Data = string.Empty;
                            break;
                        }
                    }
                }

                if(_targetCauseList.Count>0)
                    return _targetCauseList[_targetCauseList.Count-1];

                return null;
            }
        }

        public bool HasCauses()
        {
            lock(_lock)
            {
                return (_targetCauseList.Count>0);
            }
        }

        /// <summary>
        /// Returns true when the list is empty. Otherwise it returns true only if the item compares
        /// strictly greater than the active cause, so an equal rank returns false.
        /// </summary>
        [CLSCompliant(false)]
        public bool IsPriorityHigher(CauseListItem item)
        {
            if(item == null)
                return false;

            lock(_lock)
            {
                CauseListItem causeItem = this.GetActiveCause();

                if(causeItem!=null)
                    return (item.CompareTo(causeItem) > 0);

                return true;
            }
        }

        /// <summary>
        /// Compares the item with the last list element, or with null when the list is empty.
        /// </summary>
        [CLSCompliant(false)]
        public bool IsActiveCause(CauseListItem item)
        {
            if(item == null)
                return false;

            lock(_lock)
            {
                return (item.Equals(this.GetActiveCause()));
            }
        }

        [CLSCompliant(false)]
        public bool IsCauseListElement(CauseListItem item)
        {
            if(item == null)
                return false;

            lock(_lock)
            {
                return _targetCauseList.Contains(item);
            }
        }

        [CLSCompliant(false)]
        public CauseListItem GetActiveCause()
        {
            lock(_lock)
            {
                int count = _targetCauseList.Count;
                if(count>0)
                    return _targetCauseList[count-1];

                return null;
            }
        }

        /// <summary>
        /// Stamps the first element, not the active one. It sets _hasChanges without blanking Data,
        /// so the time reaches Data at the next SerializeData. It does nothing on an empty list.
        /// </summary>
        public void SetExecuteTime(DateTime exeTime)
        {
            lock(_lock)
            {
                int count = _targetCauseList.Count;
                if(count>0)
                {
                    _targetCauseList[0].ActionOccurred = exeTime;
                    _hasChanges = true;
                }
            }
        }

        /// <summary>
        /// Falls back to the current time when the list is empty.
        /// </summary>
        public DateTime GetExecuteTime()
        {
            lock(_lock)
            {
                int count = _targetCauseList.Count;
                if(count>0)
                    return _targetCauseList[0].ActionOccurred;
            }
            return DateTime.Now;
        }


        /// <summary>
        /// Runs under _lock and writes only when the list is non-empty and changed. So once Remove
        /// empties the list and blanks Data, Data stays an empty string. The stream is rewound
        /// before reading because WriteObject leaves its position at the end.
        /// </summary>
        private void SerializeData()
        {
            lock (_lock)
            {
                if (_targetCauseList.Count > 0 && _hasChanges)
                {
                    try
                    {
                        MemoryStream m = new MemoryStream();
                        Serializer.WriteObject(m, _targetCauseList);
                        m.Position = 0;
                        Data = new StreamReader(m).ReadToEnd();
                        _hasChanges = false;
                    }
                    catch (IOException x)
                    {
                        if (_trace.TraceError) Trace.WriteLine(x.Message);
                        throw;
                    }
                }
            }
        }
		#endregion
		
		#region Properties

        /// <summary>
        /// Returns an array copy, so callers cannot change the internal list through it.
        /// </summary>
        public ICollection<CauseListItem> CauseList
        {
            get 
            { 
                return _targetCauseList.ToArray(); 
            }
        }

        public int CasueListCount
        {
            get
            {
                return _targetCauseList.Count;
            }
        }

        /// <summary>
        /// Reads or writes the first element's OriginalValue. The getter returns null on an empty
        /// list.
        /// </summary>
        public string DefaultValue
        {
            get
            {
                if (_targetCauseList.Count>0)
                {
                    return _targetCauseList[0].OriginalValue;
                }
                return null;
            }
            set
            {
                // With items present, the value is written into Data at once. _hasChanges stays
                // true, so Validate serializes the list again.
                if (_targetCauseList.Count > 0)
                {
                    _targetCauseList[0].OriginalValue = value;
                    _hasChanges = true;
                    try
                    {
                        MemoryStream m = new MemoryStream();
                        Serializer.WriteObject(m, _targetCauseList);
                        m.Position = 0;
                        Data = new StreamReader(m).ReadToEnd();
                    }
                    catch (IOException x)
                    {
                        if (_trace.TraceError) Trace.WriteLine(x.Message);
                        throw;
                    }
                }
                //Create new causelist since none exists
                else
                {
                    // On an empty list, this builds a default cause from TargetType and TargetID,
                    // so SetTarget should run first. This branch does not touch Data until the
                    // next SerializeData.
                    CauseListItem causeListItem = CauseListItem.CreateDefaultCause(new ObjectKey(this.TargetType, this.TargetID), value);
                    _targetCauseList.Add(causeListItem);
                    _hasChanges = true;
                }
            }
        }

        /// <summary>
        /// Write-only. It discards every existing cause, leaves a single default cause built from
        /// TargetType and TargetID, and serializes it into Data immediately.
        /// </summary>
        public string ResetDefaultValue
        {
            set
            {
                CauseListItem item = CauseListItem.CreateDefaultCause(new ObjectKey(this.TargetType, this.TargetID), value);
                if (_targetCauseList.Count > 0)
                {
                    _targetCauseList.Clear();
                }
                _targetCauseList.Add(item);
                _hasChanges = true;
                try
                {
                    MemoryStream m = new MemoryStream();
                    Serializer.WriteObject(m, _targetCauseList);
                    m.Position = 0;
                    Data = new StreamReader(m).ReadToEnd();
                }
                catch (IOException x)
                {
                    if (_trace.TraceError) Trace.WriteLine(x.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns int.MinValue while the underlying value is unset.
        /// </summary>
        [ToolTipText(typeof(XFCauseList), "XFCauseListObjectIDToolTipText"), ControlIntegerRangeValidation(int.MinValue, int.MaxValue), PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = false)]
		public virtual int ObjectID
		{
			get
			{
				object o = this["ObjectID"];
	
				if (o == null)
				{
					return int.MinValue;
				}
				else
				{
					return (int)o;
				}
			}
		}
		
		[ToolTipText(typeof(XFCauseList), "XFCauseListGUIDToolTipText"), PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = false)]
		public virtual Guid GUID
		{
			get
			{
				object o = this["GUID"];
	
				if (o == null)
				{
					return new Guid("00000000000000000000000000000000");
				}
				else
				{
					return (Guid)o;
				}
			}
			set
			{
				this["GUID"] = value;
			}
		}
		
		/// <summary>
		/// Stored as the type's full name and resolved through TypeManager on read. It returns null
		/// if the stored value is missing or not a string. Setting null, or a type without a full
		/// name, clears it.
		/// </summary>
		[ToolTipText(typeof(XFCauseList), "XFCauseListTargetTypeToolTipText"), PersistentProperty("TargetType", DbType.String, Size = 300, Nullable = true, IsIndex = false)]
		public virtual Type TargetType
		{
			get
			{
				object o = this["TargetType"];
	
				if (o == null)
				{
					return null;
				}
				else
				{
					if ( o.GetType() != typeof(string))
					{
						return null;
					}
				}	 
				return TypeManager.Instance[(string)o];
			}
			set
			{
				if ( value != null && value.FullName != null)
				{
					this["TargetType"] = value.FullName;
				}
				else
				{
					this["TargetType"] = null;
				}
			}
		}
		
		/// <summary>
		/// Returns an empty string while unset.
		/// </summary>
		[ToolTipText(typeof(XFCauseList), "XFCauseListTargetPropertyToolTipText"), PersistentProperty("TargetProperty", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
		public virtual string TargetProperty
		{
			get
			{
				object o = this["TargetProperty"];
	
				if (o == null)
				{
					return "";
				}
				else
				{
					return (string)o;
				}
			}
			set
			{
				this["TargetProperty"] = value;
			}
		}
		

		
		/// <summary>
		/// Holds the list's XML. It returns an empty string while unset, and Initialize treats that
		/// as no saved list.
		/// </summary>
		[ToolTipText(typeof(XFCauseList), "XFCauseListDataToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailColumnAudit), PersistentProperty("Data", DbType.Xml, Nullable = true, IsIndex = false)]
		public virtual string Data
		{
			get
			{
				object o = this["Data"];
	
				if (o == null)
				{
					return "";
				}
				else
				{
					return (string)o;
				}
			}
			set
			{
				this["Data"] = value;
			}
		}
		
		/// <summary>
		/// Returns int.MinValue while unset. Initialize loads the saved list only when this value
		/// is above zero.
		/// </summary>
		[ToolTipText(typeof(XFCauseList), "XFCauseListTargetIDToolTipText"), ControlIntegerRangeValidation(1, int.MaxValue), PersistentProperty("TargetID", DbType.Int32, Nullable = true, IsIndex = false), Configurable(ConfigurableParams.LimitedToLocalSite )]
		public virtual int TargetID
		{
			get
			{
				object o = this["TargetID"];
	
				if (o == null)
				{
					return int.MinValue;
				}
				else
				{
					return (int)o;
				}
			}
			set
			{
				this["TargetID"] = value;
			}
		}

        /// <summary>
        /// Its error level decides whether the catch blocks write the exception message to Trace
        /// before they rethrow or continue.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("CauseList Object", "Trace switch for the cause list object");

		#endregion
	} // End of Class XFCauseList
} // End of Namespace LanneDex.CrossFire.Common.Objects
