/*
 * Describes a notification as data for the wire: the identifier of the object it concerns, the
 * full type name of the notification, and optional property names with their values. Only the
 * identifier is taken from the passed object, and everything else is stored as given.
 */
namespace LanneDex.CrossFire.Common.Core
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class WebWSNotification
	{

		#region Constructors
			/// <summary>
			/// Default constructor.
			/// </summary>
			public WebWSNotification(){}
			
			/// <summary>
			/// Constructor to create the object.
			/// </summary>
			public WebWSNotification(Object notificationObject, string notificationTypeFullName)
			{
				// The identifier is kept only when the object is an ObjectKey; any other object,
				// or null, leaves ID null.
				ObjectKey key = notificationObject as ObjectKey;
				if (key != null)
					this.id = key.ObjectIdentifier;
				else
					this.id = null;
				_notificationTypeFullName = notificationTypeFullName;
			}

			/// <summary>
			/// Constructor to create the object.
			/// </summary>
			public WebWSNotification(Object notificationObject, string notificationTypeFullName, string[] properties, object[] values)
				: this(notificationObject, notificationTypeFullName)
			{
				// Names and values are stored as given, with no check that their lengths match.
				_properties = properties;
				_values = values;
			}
			#endregion Constructors
	

		#region Instance Variables

			/// <summary>
			/// Only the identifier is serialized, not the object it came from.
			/// </summary>
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private ObjectIdentifier id;
			
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string _notificationTypeFullName;
			
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string[] _properties;
			
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private object[] _values;

		#endregion Instance Variables

		#region Properties
			/// <summary>
			/// Gets or sets the notificationTypeFullName
			/// </summary>
			public string NotificationTypeFullName
			{
				get
				{
					return this._notificationTypeFullName;
				}
				set
				{
					this._notificationTypeFullName = value;
				}
			}
		
			/// <summary>
			/// Gets or sets the properties
			/// </summary>
			public string[] Properties
			{
				get
				{
					return this._properties;
				}
				set
				{
					this._properties = value;
				}
			}

			/// <summary>
			/// Gets or sets the values
			/// </summary>
			public object[] Values
			{
				get
				{
					return this._values;
				}
				set
				{
					this._values = value;
				}
			}

			/// <summary>
			/// Returns the notification type name, which is null when the default constructor was
			/// used and nothing was set.
			/// </summary>
			public override string ToString()
			{
				return _notificationTypeFullName;
			}
			public ObjectIdentifier ID
			{
				get { return id; }
				set { id = value; }
			}
		#endregion Properties
	}
}
