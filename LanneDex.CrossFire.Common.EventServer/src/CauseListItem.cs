using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.EventServer.Properties;
using System.Xml.Schema;
using LanneDex.CrossFire.Common.Actions;

namespace LanneDex.CrossFire.Common.EventServer
{
	/// <summary>
	/// This class represents an item in the cause list.
	/// </summary>
	[DataContract(Namespace = "LanneDex.CrossFire.Common.EventServer")]
	public sealed class CauseListItem : IComparable
	{
		///<summary>Create a cause list item for the default cause</summary>
		///<param name="key">key that the default action is for</param>
		///<param name="originalValue">The enum value of the default cause</param>
		///<returns>The created cause list item</returns>
		public static CauseListItem CreateDefaultCause(ObjectKey key, string originalValue)
		{
			CauseListItem item = new CauseListItem();
			item._key = key;
			item._originalValue = originalValue;
			item._actionTypeName = "Default";
			item._sourceObjectName = "Default State";
			// -1 is the marker PrintItem uses to recognize the default cause.
			item._priority = -1;
			// Both times are local here, unlike the name-only factory, which uses UTC.
			item._actionOccurred = DateTime.Now;
			item._hostReceivedRequest = DateTime.Now;
			item._insideTimeSpec = false;
			item.IsDefaultCause = true;
			return item;
		}

		/// <summary>
		/// Factory to create a cause list item.
		/// </summary>
		/// <param name="sourceKey">The source key.</param>
		/// <param name="actionTypeName">Name of the action type.</param>
		/// <param name="priority">The priority.</param>
		/// <param name="occurred">The occurred.</param>
		/// <returns>The created cause list item.</returns>
		public static CauseListItem CreateCauseListItem(ObjectKey sourceKey, string actionTypeName, int priority, DateTime occurred)
		{
			// With no separate receive time, the occurrence time is used for both.
			return CreateCauseListItem(sourceKey, null, actionTypeName, priority, occurred, occurred);
		}

		/// <summary>
		/// Factory to create a cause list item.
		/// </summary>
		/// <param name="sourceKey">The source key.</param>
		/// <param name="actionItemKey">The action item key.</param>
		/// <param name="actionTypeName">Name of the action type.</param>
		/// <param name="priority">The priority.</param>
		/// <param name="occurred">The occurred.</param>
		/// <param name="received">The received</param>
		/// <returns>The created cause list item.</returns>
		private static CauseListItem CreateCauseListItem(ObjectKey sourceKey, ObjectKey actionItemKey, string actionTypeName, int priority, DateTime occurred, DateTime received)
		{
			CauseListItem item = new CauseListItem();
			item._key = sourceKey;
			item._actionItemKey = actionItemKey;
			item._actionTypeName = actionTypeName;
			item._priority = priority;
			item._actionOccurred = occurred;
			item._hostReceivedRequest = received;

            //Special case, when survey objects are created causes are reapplied, this is not an activate event but the real
            //cause is deferred to schedule. Designer does not define the real cause here and there fore has to be an exception in the server.
            //If this is /will be used for more than survey then a nasty flag has to be created in actiontype or similar. 
            if (item._actionTypeName == "LanneDex.CrossFire.Common.Actions.ActivateEventOutsideTimespec")
                item._insideTimeSpec = false;
            else
                item._insideTimeSpec = true;

			item.IsDefaultCause = false;

			return item;
		}
        /// <summary>
        /// Factory to create a cause list item to be used for defaults etc
        /// </summary>
        public static CauseListItem CreateCauseListItem(string causerName, string actionType, int priority)
        {
            // Both times are set to the same UTC instant, so only priority orders these items
            // against each other when their times tie.
            DateTime now = DateTime.UtcNow;
            // No source key is set, so SourceKey is null on items made here.
            CauseListItem item = CreateCauseListItem(null, null, actionType, priority, now, now);
            item._sourceObjectName = causerName;
            return item;
        }

		/// <summary>
		/// Factory to create a cause list item.
		/// </summary>
		/// <param name="causerName">The causer name.</param>
		/// <param name="sourceKey">The source key.</param>
		/// <param name="actionItemKey">The action item key.</param>
		/// <param name="actionType">Type of the action.</param>
		/// <param name="priority">The priority.</param>
        /// <param name="scheduleKey">The schedule key</param>
		/// <param name="occurred">The occurred</param>
		/// <param name="received">The received</param>
		/// <returns>The created cause list item.</returns>
		public static CauseListItem CreateCauseListItem(string causerName, ObjectKey sourceKey, ObjectKey actionItemKey, string actionType,
			int priority, ObjectKey scheduleKey, DateTime occurred, DateTime received)
		{
			CauseListItem item = CreateCauseListItem(sourceKey, actionItemKey, actionType, priority, occurred, received);
			item._sourceObjectName = causerName;
            item._scheduleKey = scheduleKey;
			return item;
		}

		/// <summary>
		/// Factory to create a cause list item.
		/// </summary>
		/// <param name="actionItemKey">The action item key.</param>
		/// <param name="sourceKey">The source key.</param>
		/// <param name="causerName">Name of the causer.</param>
		/// <param name="actionTypeName">Name of the action type.</param>
		/// <param name="priority">The priority.</param>
		/// <param name="occurred">The occurred.</param>
		/// <returns>The created cause list item.</returns>
		public static CauseListItem CreateCauseListItem(ObjectKey actionItemKey, ObjectKey sourceKey, string causerName, string actionTypeName,
            ObjectKey scheduleTimeZonePairKey, int priority, DateTime occurred)
		{
			CauseListItem item = CreateCauseListItem(sourceKey, actionItemKey, actionTypeName, priority, occurred, occurred);
            item._scheduleKey = scheduleTimeZonePairKey;
            item._sourceObjectName = causerName;
			return item;
		}

		public CauseListItem(CauseListItem copiedItem)
		{
			// IsDefaultCause and EventCauseIDRemoved are not copied, so on the copy they keep
			// their defaults of false and 0.
			_actionOccurred = copiedItem._actionOccurred;
			_actionTypeName = copiedItem._actionTypeName;
			_hostReceivedRequest = copiedItem._hostReceivedRequest;
			_insideTimeSpec = copiedItem._insideTimeSpec;
			_priority = copiedItem._priority;
			_originalValue = copiedItem._originalValue;
			_sourceObjectName = copiedItem._sourceObjectName;
			_actionItemKey = copiedItem._actionItemKey;
			_key = copiedItem._key;
			EventCauseLink = copiedItem.EventCauseLink;
			_scheduleKey = copiedItem._scheduleKey;
			_lastActionItemKey = copiedItem._lastActionItemKey;
		}
		/// <summary>
		/// In case multiple causes have the same priority the last one added to the list, id from schedule action map
        /// releavant for idle ID that are add and remove depending om if the time zone os active or not.
		/// </summary>
		public ObjectKey LastActiveActionKey
		{
			get { return _lastActionItemKey; }
            set { _lastActionItemKey = value; }
		}
        /// <summary>
        /// Local time zone that activated the cause list
        /// </summary>
        public ObjectKey ScheduleKey
        {
            get { return _scheduleKey; }
        }

		/// <summary>
		/// Updates the cause list item.
		/// </summary>
		/// <param name="priority">The priority.</param>
		/// <param name="occuredTime">The occured time.</param>
		public void UpdateCauseListItem(int priority, DateTime occuredTime)
		{
			// Priority takes part in equality, hashing and sort order. Updating an item that is
			// already in a sorted list or a hash-based collection leaves it out of place there.
			_priority = priority;
			_actionOccurred = occuredTime;
		}

		/// <summary>
		/// Gets a value indicating whether this instance is default cause.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is default cause; otherwise, <c>false</c>.
		/// </value>
        public bool IsDefaultCause { get; private set; }

    /// <summary>
		/// Gets or sets the original value.
		/// </summary>
		/// <value>The original value.</value>
		public string OriginalValue
		{
			get { return _originalValue; }
			set { _originalValue = value; }
		}

		/// <summary>
		/// Gets or sets the name of the action type.
		/// </summary>
		/// <value>The name of the action type.</value>
		public string ActionTypeName
		{
			get { return _actionTypeName; }
			set { _actionTypeName = value; }
		}

		/// <summary>
		/// Gets or sets the name of the source object.
		/// </summary>
		/// <value>The name of the source object.</value>
		public string SourceObjectName
		{
			get { return _sourceObjectName; }
			set { _sourceObjectName = value; }
		}

		/// <summary>
		/// Gets the source key.
		/// </summary>
		/// <value>The source key.</value>
		public ObjectKey SourceKey
		{
			get { return _key; }
		}

		/// <summary>
		/// Gets or sets the priority.
		/// </summary>
		/// <value>The priority.</value>
		public int Priority
		{
			get { return _priority; }
			set { _priority = value; }
		}

		/// <summary>
		/// Gets or sets the action occurred.
		/// </summary>
		/// <value>The action occurred.</value>
		public DateTime ActionOccurred
		{
			get { return _actionOccurred; }
			set { _actionOccurred = value; }
		}

		/// <summary>
		/// Gets the time the host received the request.
		/// </summary>
		/// <value>The time the host received the request.</value>
		public DateTime HostReceivedRequest
		{
			get { return _hostReceivedRequest; }
		}

		/// <summary>
		/// Gets or sets the inside time spec.
		/// </summary>
		/// <value>The inside time spec.</value>
		public bool InsideTimeSpec
		{
			get { return _insideTimeSpec; }
			set { _insideTimeSpec = value; }
		}

        /// <summary>
        /// Gets or sets the event cause link id.
        /// </summary>
        /// <value>The event cause link id.</value>
        [DataMember(IsRequired = false)]
        public Int32 EventCauseLink
        {
            get;
            set;
        }

        /// <summary>
        /// This property has no DataMember attribute, so data contract serialization does not carry
        /// it.
        /// </summary>
        public Int32 EventCauseIDRemoved
        {
            get;
            set;
        }

        /// <summary>
		/// Gets the action item key.
		/// </summary>
		public ObjectKey ActionItemKey { get { return _actionItemKey; } }

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="System.Object"/>.</param>
		/// <returns>true if the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>; otherwise, false.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			CauseListItem causeList = obj as CauseListItem;
			if (causeList == null)
				return false;

			bool sourceMatch = false;
			if (causeList.SourceKey == null)
				sourceMatch = _key == causeList.SourceKey;
			else
				sourceMatch = causeList.SourceKey.Equals(_key);

			// The fields that decide equality depend on obj. Priority and source key must always
			// match. If obj has an action item key, the two action item keys decide. If not, the
			// action type names are compared case-insensitively, and a null or empty type name on
			// obj matches any name on this item.
			if (causeList.Priority == _priority && sourceMatch)
			{
				if (causeList.ActionItemKey != null)
					return causeList.ActionItemKey.Equals(_actionItemKey);
				else
					return (string.IsNullOrEmpty(causeList.ActionTypeName) || String.Compare(causeList.ActionTypeName, _actionTypeName,
						true, CultureInfo.InvariantCulture) == 0);
			}

			return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// The hash mixes the same fields that Equals checks: source key, then action item key
			// or type name, then priority.
			int hashCode = _key != null ? _key.GetHashCode() : 0;
			if (_actionItemKey != null)
				hashCode ^= _actionItemKey.GetHashCode();
			else if (string.IsNullOrEmpty(_actionTypeName) == false)
				hashCode ^= _actionTypeName.GetHashCode();

			hashCode ^= _priority.GetHashCode();

			return hashCode;
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder("SourceObject=");
			sb.Append(_key);
			sb.Append(", actionItemID=");

			if (_actionItemKey != null)
				sb.Append(_actionItemKey.ToString());

			sb.Append(", priority=");
			sb.Append(_priority.ToString(CultureInfo.InvariantCulture.NumberFormat));
			sb.Append(", time=");
			sb.Append(_actionOccurred.ToString(CultureInfo.InvariantCulture.DateTimeFormat));

			return sb.ToString();
		}

		/// <summary>
		/// Prints the header for all CauseListItems.
		/// </summary>
		/// <returns>
		/// Returns a <see cref="System.String"/> that contains the header.
		/// </returns>
		public static string PrintHeader()
		{
			string causeListHeader = Resources.CauseList;
			string causeHeader = Resources.Cause;
			string actionHeader = Resources.Action;
			string dateTimeHeader = Resources.DateTime;
			string priorityHeader = Resources.Priority;

			StringBuilder sb = new StringBuilder(String.Format("{0}:\r\n", causeListHeader));

			// The column widths of 30, 30 and 40 match the ones PrintItem pads to.
			sb.AppendFormat("{0, -30}", causeHeader);
			sb.AppendFormat("{0, -30}", actionHeader);
			sb.AppendFormat("{0, -40}", dateTimeHeader);
			sb.Append(priorityHeader);
			sb.AppendLine();
			return sb.ToString();
		}

		/// <summary>
		/// Prints an individual CauseListItem.
		/// </summary>
		/// <param name="propertyName">Property where the cause took effect</param>
		/// <returns>
		/// A <see cref="System.String"/> that represent a single causelist item
		/// </returns>
		public string PrintItem(string propertyName)
		{
			string actionTypeName = string.Empty;
			string value = string.Empty;
			int nameMaxLength = 30;

			StringBuilder sb = new StringBuilder();

			// Rows without an action item key write only the cause and action columns.
			if (_actionItemKey == null)
			{
				// A priority of -1 marks the default cause created by CreateDefaultCause. For it,
				// the original value is read as an enum number and shown through the resource id
				// "<PropertyTypeName>_<EnumName>".
				if(_priority == -1)
				{
					actionTypeName = Resources.DefaultState;
					try
					{
						int valueInt = Convert.ToInt32(_originalValue, CultureInfo.InvariantCulture);
						PropertyInfo pi = _key.ClassType.GetMember(propertyName,
							BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public)[0] as PropertyInfo;
						value = CoreUtilities.GetTranslatedStringFromResourceId(_key.ClassType, pi.PropertyType.Name + "_" + Enum.GetName(pi.PropertyType, valueInt));

					}
					catch (ArgumentException)
					{
						value = _originalValue;
					}
					catch (FormatException)
					{
						value = _originalValue;
					}
				}
				else
				{
					try
					{
						value = CoreUtilities.GetTranslatedNameFromType(TypeManager.Instance[ActionTypeName]);
					}
					catch
					{
						value = _actionTypeName;
					}
				}

				actionTypeName = _sourceObjectName ?? string.Empty;
				// Names over 30 characters are cut to 28, which leaves at least two padding spaces
				// in the 30-wide column. A 35-character name prints as its first 28 characters
				// plus 2 spaces.
				if (actionTypeName.Length > 30)
					actionTypeName = _sourceObjectName.Substring(0, nameMaxLength - 2);
				sb.AppendFormat("{0, -30}", actionTypeName);
				sb.AppendFormat("{0, -30}", value);
			}
			else
			{
				actionTypeName = _sourceObjectName;
				if (actionTypeName.Length > 30)
					actionTypeName = _sourceObjectName.Substring(0, nameMaxLength - 2);
				sb.AppendFormat("{0, -30}", actionTypeName);
				sb.AppendFormat("{0, -30}", CoreUtilities.GetTranslatedNameFromType(TypeManager.Instance[ActionTypeName]));
				// ToLocalTime treats an Unspecified kind as UTC and leaves a Local time unchanged.
				sb.AppendFormat("{0, -40}", _actionOccurred.ToLocalTime());
				sb.Append(_priority.ToString(CultureInfo.InvariantCulture.NumberFormat));
				sb.AppendLine();
			}

			return sb.ToString();
		}


		#region IComparable Members

		/// <summary>
		/// Compares the specified obj to compare the objects.
		/// </summary>
		/// <returns>A value indicating that the CauseListItem is greater or less than.</returns>
		public int CompareTo(object obj)
		{
			CauseListItem cli = obj as CauseListItem;

			// A null or non-CauseListItem argument returns 1, so such values sort before every
			// item.
			if (cli == null)
			{
				return 1;
			}

			// We should sort out the priority.
			if (_priority > cli.Priority)
				return 1;
			else if (_priority < cli.Priority)
				return -1;

			// If the priorities are equal but the dates differ, then the last event to happen
			// should be last in the list.
			int result = _actionOccurred.CompareTo(cli.ActionOccurred);
			if(result != 0)
				return result;
			return _hostReceivedRequest.CompareTo(cli.HostReceivedRequest);
		}
		#endregion

		#region Comparison operators
		/// <summary>
		/// Implements the operator ==.
		/// </summary>
		/// <param name="obj1">The OBJ1.</param>
		/// <param name="obj2">The OBJ2.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator ==(CauseListItem obj1, CauseListItem obj2)
		{
			// Two nulls are equal, and a null and a non-null are not. Otherwise Equals decides.
			if ((object)obj1 == null)
			{
				if ((object)obj2 != null)
					return false;
				else
					return true;
			}

			return obj1.Equals(obj2);
		}

		/// <summary>
		/// Implements the operator !=.
		/// </summary>
		/// <param name="obj1">The OBJ1.</param>
		/// <param name="obj2">The OBJ2.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator !=(CauseListItem obj1, CauseListItem obj2)
		{
			return !(obj1 == obj2);
		}

		/// <summary>
		/// Implements the operator &gt;.
		/// </summary>
		/// <param name="obj1">The OBJ1.</param>
		/// <param name="obj2">The OBJ2.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator >(CauseListItem obj1, CauseListItem obj2)
		{
			// A null left operand throws. A null right operand reaches CompareTo, which returns 1,
			// so x > null is true and x < null is false.
			if (obj1 == null)
				throw new ArgumentNullException("obj1");

			return obj1.CompareTo(obj2) > 0;
		}

		/// <summary>
		/// Implements the operator &lt;.
		/// </summary>
		/// <param name="obj1">The OBJ1.</param>
		/// <param name="obj2">The OBJ2.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator <(CauseListItem obj1, CauseListItem obj2)
		{
			if (obj1 == null)
				throw new ArgumentNullException("obj1");

			return obj1.CompareTo(obj2) < 0;
		}

		#endregion

		#region Xml Members

		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Elements are read in the exact order WriteXml writes them: OriginalValue,
		/// ActionTypeName, SourceObjectName, SourceKey (ClassType, Value), ActionItemKey
		/// (ClassType, Value), Priority, ActionOccurred, HostReceivedRequest. A change to either
		/// method needs the same change in the other.
		/// </summary>
		public void ReadXml(XmlReader reader)
		{
			try
			{
				// If the reader is not on a CauseListItem element, nothing is consumed and the
				// fields keep their values.
				if (reader.Name != GetType().Name)
					return;

				reader.Read();
				reader.ReadStartElement();

				// An element with no text content gives an empty string, and only an element that
				// had content has its end tag read here.
				if (reader.HasValue)
				{
					_originalValue = reader.ReadContentAsString();
					reader.ReadEndElement();
				}
				else
					_originalValue = string.Empty;

				reader.ReadStartElement();

				if (reader.HasValue)
				{
					_actionTypeName = reader.ReadContentAsString();
					reader.ReadEndElement();
				}
				else
					_actionTypeName = string.Empty;

				reader.ReadStartElement();

				if (reader.HasValue)
				{
					_sourceObjectName = reader.ReadContentAsString();
					reader.ReadEndElement();
				}
				else
					_sourceObjectName = string.Empty;

				reader.ReadStartElement();
				string sClass = reader.ReadElementString(_nameClassType);
				reader.Read();
				Int32 sValue = reader.ReadContentAsInt();
				_key = new ObjectKey(TypeManager.Instance[sClass], sValue);
				reader.ReadEndElement();

				reader.ReadEndElement();

				reader.ReadStartElement();

				reader.ReadStartElement();
				if (reader.HasValue)
				{
					sClass = reader.ReadContentAsString();
					reader.ReadEndElement();
				}
				else
					sClass = string.Empty;

				reader.ReadStartElement();
				if (reader.HasValue)
				{
					sValue = reader.ReadContentAsInt();
					reader.ReadEndElement();
				}
				else
					sValue = 0; // No Key in Cause

				// A missing or non-positive action item id leaves _actionItemKey null. This
				// matches WriteXml, which writes empty ClassType and Value for a null key.
				if (sValue > 0)
					_actionItemKey = new ObjectKey(TypeManager.Instance[sClass], sValue);

				reader.ReadEndElement();

				reader.ReadStartElement();
				_priority = reader.ReadContentAsInt();
				reader.ReadEndElement();

				reader.ReadStartElement();
				// Dates are parsed with the invariant culture to match WriteXml. The invariant
				// general pattern keeps whole seconds only, so two times less than a second apart
				// compare equal after reading.
				_actionOccurred = Convert.ToDateTime(reader.ReadContentAsString(), CultureInfo.InvariantCulture.DateTimeFormat);
				reader.ReadEndElement();

				reader.ReadStartElement();
				_hostReceivedRequest = Convert.ToDateTime(reader.ReadContentAsString(), CultureInfo.InvariantCulture.DateTimeFormat);
				reader.ReadEndElement();

				reader.ReadEndElement();
			}
			catch
			{
				throw;
			}
		}

		public void WriteXml(XmlWriter writer)
		{
			try
			{
				writer.WriteElementString(_nameOriginalValue, OriginalValue);
				writer.WriteElementString(_nameActionTypeName, _actionTypeName);
				writer.WriteElementString(_nameSourceObjectName, _sourceObjectName);

				writer.WriteStartElement(_nameSourceKey);
				// Only the first key value is written, and ReadXml rebuilds the key from that
				// single integer.
				writer.WriteElementString(_nameClassType, _key.ClassType.FullName);
				writer.WriteElementString(_nameValue, _key.Values[0].ToString());
				writer.WriteEndElement();

				writer.WriteStartElement(_nameActionItemKey);

				if(_actionItemKey != null)
				{
					writer.WriteElementString(_nameClassType, _actionItemKey.ClassType.FullName);
					writer.WriteElementString(_nameValue, _actionItemKey.Values[0].ToString());
				}
				else
				{
					writer.WriteElementString(_nameClassType, String.Empty);
					writer.WriteElementString(_nameValue, String.Empty);
				}

				writer.WriteEndElement();
				writer.WriteElementString(_namePriority, _priority.ToString(CultureInfo.InvariantCulture.NumberFormat));
				writer.WriteElementString(_nameActionOccurred, _actionOccurred.ToString(CultureInfo.InvariantCulture.DateTimeFormat));
				writer.WriteElementString(_nameHostReceivedRequest, _hostReceivedRequest.ToString(CultureInfo.InvariantCulture.DateTimeFormat));
			}
			catch
			{
				throw;
			}
		}
		#endregion

		#region Private members

		/// <summary>
		/// Local time zone that added the cause, makes sure that added causes can be delted correctly.
		/// e.g. when the time zone expires, recursive location drill locks
		/// </summary>
		[DataMember]
		private ObjectKey _lastActionItemKey;

		/// <summary>
		/// Local time zone that added the cause, makes sure that added causes can be delted correctly.
		/// e.g. when the time zone expires, recursive location drill locks
		/// </summary>
		[DataMember]
		private ObjectKey _scheduleKey;


		/// <summary>
		/// The source object key
		/// </summary>
		[DataMember]
		private ObjectKey _key;

		/// <summary>
		/// The CauseItem action item key
		/// </summary>
		[DataMember]
		private ObjectKey _actionItemKey;

		/// <summary>
		/// The priority of the item
		/// </summary>
		[DataMember]
		private int _priority;

		/// <summary>
		/// The time the action has occurred
		/// </summary>
		[DataMember]
		private DateTime _actionOccurred;

		/// <summary>
		/// The time the host received the request
		/// </summary>
		[DataMember]
		private DateTime _hostReceivedRequest;

		/// <summary>
		/// true if the action is within the time range of the cause, false otherwise
		/// </summary>
		[DataMember]
		private bool _insideTimeSpec;

		/// <summary>
		/// Enum value written as a string.
		/// Used for getting a cause of a certain enum value for setting the state for events.
		/// </summary>
		[DataMember]
		private string _originalValue;

		/// <summary>
		/// The action type name
		/// </summary>
		[DataMember]
		private string _actionTypeName;

		/// <summary>
		/// The source object name
		/// </summary>
		[DataMember]
		private string _sourceObjectName;

		private const string _nameOriginalValue = "OriginalValue";
		private const string _eventCauseLink = "ECL";

		private const string _nameSourceKey = "SourceKey";
		private const string _nameActionItemKey = "ActionItemKey";
		private const string _nameClassType = "ClassType";
		private const string _nameValue = "Value";
		private const string _namePriority = "Priority";
		private const string _nameActionTypeName = "ActionTypeName";
		private const string _nameSourceObjectName = "SourceObjectName";
		private const string _nameActionOccurred = "ActionOccurred";
		private const string _nameHostReceivedRequest = "HostReceivedRequest";

		/// <summary>
		/// Outside code gets instances only through the factories, the copy constructor or
		/// deserialization.
		/// </summary>
		private CauseListItem()
		{
		}
		#endregion
	}
}
