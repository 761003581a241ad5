namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region Using Directives

	using System;
	using System.Globalization;
	using System.Runtime.InteropServices;

	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	#endregion

	/// <summary>
	/// COM-visible with a fixed GUID; member order and signatures form part of the COM contract.
	/// </summary>
	[ComVisible(true)]
	[Guid("05395F07-C25B-4FB4-8F08-65F1CA954A9B")]
	public interface IXFEventLog : IDataServiceObject
	{
		// SPARQ #2926
		string MessageType  { get; set; }
		/// <summary>
		/// MessageUTC with MessageLocaleOffset lets a reader rebuild the local time at which the
		/// message was raised.
		/// </summary>
		DateTime MessageUTC { get; set; }
		int MessageLocaleOffset { get; set; }
		string ServerName { get; set; }
		/// <summary>
		/// Read-only here, so callers cannot choose the formatter through this interface.
		/// </summary>
		int FormatterID { get; }

		string PrimaryObjectName { get; set;}
		string PrimaryObjectType { get; set;}
		System.Guid PrimaryObjectIdentity { get; set;}

		string SecondaryObjectName { get; set;}
		string SecondaryObjectType { get; set; }
		System.Guid SecondaryObjectIdentity { get; set;}

		System.Guid IncidentGUID { get; set; }
		System.DateTime LastModifiedTime { get; }
		System.DateTime MessageDateTime { get; set; }
		/// <summary>
		/// Read-only; the text is built from the items added through AddMessageItem, SetMessageCode
		/// and AddObjectType.
		/// </summary>
		string MessageText { get; }

		//NewObjectSpec
		ObjectKey PrimaryObjectKey { get; set;} 
		ObjectKey SecondaryObjectKey { get; set; }

		// added for Log Message Refactoring
		int MessageTypeId { get; set; }
		/// <summary>
		/// The method used to add a new message element to the journal message.
		/// </summary>
	    /// <param name="tag">The message tag, not more than 50 characters.</param>
		/// <param name="messageItem">The message to add.</param>
		void AddMessageItem( string tag, string messageItem );

		/// <summary>
		/// The method used to add a new message element to the journal message.
		/// </summary>
	    /// <param name="tag">The message tag, not more than 50 characters.</param>
		/// <param name="messageItem">The message to add.</param>
		void AddMessageItem(string tag, object messageItem);

		/// <summary>
		/// This overload takes an item already written as XML, unlike the tag and value overloads.
		/// </summary>
		void AddMessageItem(string messageItemXml);

		/// <summary>
		/// The method used to add a message translation text to the journal. 
		/// </summary>
	    /// <param name="tag">The message tag, not more than 50 characters.</param>
		/// <param name="messageText">The name of the regional setting.</param>
		/// <param name="messageCode">The numeric code of the regional setting.</param>
		void SetMessageCode( string tag, string messageText, int messageCode );

		/// <summary>
		/// The method used to add an object type to the journal message. 
		/// </summary>
		/// <param name="tag">The message tag, not more than 50 characters.</param>
		/// <param name="objectType">The object type.</param>
		void AddObjectType(string tag, Type objectType);

		/// <summary>
		/// Write-only members set how the message text is formatted and which culture is used for
		/// it.
		/// </summary>
		int FormatType { set; }
		CultureInfo Culture { set; }
	}
}
