using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IEmail Interface

	/// <summary>
	/// The interface definition for the Voice Email Control Configuration object.
	/// </summary>
	[ComVisible(true), Guid("057F9202-15BB-481B-A487-A155E23BA975")]
	public interface IEmail: IObject, IDataServiceObject
	{
		/// <summary>
		/// Gets or sets the GUID for the Voice Email Control Configuration object.
		/// </summary>
		Guid GUID
		{
			// The GUID identifies this mail configuration apart from its numeric key, so keep it
			// stable once the record is saved.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the ID of the operator who last modified this Voice Email
		/// Control Configuration.
		/// </summary>
		int LastModifiedByID
		{
			// This holds the operator's ID, not a key object; it is set together with
			// LastModifiedTime.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets last modified time of Voice Email Control Configuration.
		/// </summary>
		DateTime LastModifiedTime
		{
			// Set this together with LastModifiedByID so both record the same change.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the SMTPServer. A server for sending email through TCP/IP to SMTP.
		/// </summary>
		string SMTPServer
		{
			// Host name of the SMTP server that sends all mail for this configuration; the
			// IEmailCommon send methods depend on it being set.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets Sender. Used by Email message when no other sender criteria are found.
		/// </summary>
		string Sender
		{
			// Fallback sender address, used only when a message carries no sender of its own.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets Recipient. Used by Email message when no other recipient criteria are found.
		/// </summary>
		string Recipient
		{
			// Fallback recipient address, used only when a message carries no recipient of its
			// own.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets Password.
		/// </summary>
		byte[] Password
		{
			// The password is held as a byte array, not a string, so callers must not treat it as
			// readable text or log it.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets Port.
		/// </summary>
		int Port
		{
			// SMTP port number; it must match what the server expects for the chosen UseSSL
			// setting.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets UseSSL.
		/// </summary>
		bool UseSSL
		{
			// When true, the connection to SMTPServer is opened over SSL on Port.
			get;
			set;
		}
	}

	#endregion

	#region IEmailCommon Interface
	/// <summary>
	/// The interface definition for the Sending email functions.
	/// </summary>
	// Not COM Visible
	public interface IEmailCommon
	{
		/// <summary>
		/// Validate if email has been configured.
		/// Return true if email has been configured, false if not configured
		/// </summary>
		/// <param name="trace"></param>
		/// <returns></returns>
		bool IsEmailConfigured(bool trace);

		/// <summary>
		/// Send Email
		/// return true if it is success, otherwise return false
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <param name="subject"></param>
		/// <param name="body"></param>
		/// <param name="attachments"></param>
		/// <returns></returns>
		bool SendEmail(string from, string to, string subject, string body, string[] attachments);

		/// <summary>
		/// Send Email with persistence flag
		/// if persistence flag is set then the message is kept in the send queue 
		/// until it is successfully sent
		/// return true if it is success, otherwise return false
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <param name="subject"></param>
		/// <param name="body"></param>
		/// <param name="attachments"></param>
		/// <param name="persistence"></param>
		/// <returns></returns>
		bool SendEmail(string from, string to, string subject, string body, string[] attachments, bool persistence);

		/// <summary>
		/// Send Email with group members' email as recipients, and also attach documents to the email.
		/// </summary>
		/// <param name="from">Email address in "from"</param>
		/// <param name="to">Email address in "to". When there is no email send out, this email will be send to</param>
		/// <param name="subject">Email subject</param>
		/// <param name="body">Email body</param>
		/// <param name="attachments">Array of file path that contains the files user wants to attach</param>
		/// <param name="toGroupKeys">Array of object key of email group, whose members' email addresses will be recipients</param>
		/// <param name="documentKeys">Array of object key of documents user wants to attach</param>
		/// <param name="timeout">Send off email timeout interval, when it is null, the internal default value will be used</param>
		/// <returns></returns>
		bool SendEmail(string from, string to, string subject, string body, string[] attachments, ObjectKey[] toGroupKeys,
			ObjectKey[] documentKeys, int? timeout);

		/// <summary>
		/// Send Email, with a list of recipients, documents to be attached to email
		/// </summary>
		/// <param name="from">Email address for sender</param>
		/// <param name="to">recipient email addresses specified explicitly</param>
		/// <param name="subject">email subject</param>
		/// <param name="body">email body</param>
		/// <param name="attachments">document attachments. This is where the xml report will be attached</param>
		/// <param name="toGroupKeys">recipients email addresses will come from group members, this 
		/// is used with recipient email explicitly specified</param>
		/// <param name="ccGroupKeys">cc email addresses will come from group members</param>
		/// <param name="bccGroupKeys">bcc email addresses will come from group members</param>
		/// <param name="documentKeys">doucments to be attached</param>
		/// <param name="persistence">if true, if can not be sent off at the first time. the system will keep retry until it is sent off successfully</param>
		/// <param name="timeout">timeout for sending off email, if timeout is not successful, the messag will be put into send queue and then sent
		/// later</param>
		/// <returns></returns>
		bool SendEmail(string from, string to, string subject, string body, string[] attachments, ObjectKey[] toGroupKeys,
			ObjectKey[] ccGroupKeys, ObjectKey[] bccGroupKeys, ObjectKey[] documentKeys, bool persistence, int? timeout);

		/// <summary>
		/// Send Email, with a list of recipients, documents to be attached to email
		/// </summary>
		/// <param name="from">Email address for sender</param>
		/// <param name="to">recipient email addresses specified explicitly</param>
		/// <param name="subject">email subject</param>
		/// <param name="body">email body</param>
		/// <param name="attachments">document attachments. This is where the xml report will be attached</param>
		/// <param name="toGroupKeys">recipients email addresses will come from group members, this 
		/// is used with recipient email explicitly specified</param>
		/// <param name="ccGroupKeys">cc email addresses will come from group members</param>
		/// <param name="bccGroupKeys">bcc email addresses will come from group members</param>
		/// <param name="documentKeys">doucments to be attached</param>
		/// <param name="timeout">timeout for sending off email, if timeout is not successful, the messag will be put into send queue and then sent
		/// later</param>
		/// <returns></returns>
		bool SendEmail(string from, string to, string subject, string body, string[] attachments, ObjectKey[] toGroupKeys,
			ObjectKey[] ccGroupKeys, ObjectKey[] bccGroupKeys, ObjectKey[] documentKeys, int? timeout);

		/// <summary>
		/// send Email by using email message object
		/// </summary>
		/// <param name="msgInfo"></param>
		/// <param name="timeout"></param>
		/// <returns></returns>
		bool SendEmail(EmailMessageInfo msgInfo, int? timeout);
	}

	#endregion
}
