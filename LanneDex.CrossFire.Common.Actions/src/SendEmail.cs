/*
 * Holds the settings of an email notification and, when executed, builds a subject and body from
 * them and asks the server email service to send the message at once. Settings are serialized as a
 * data contract. Fields marked DataMember travel, while the object-key arrays and the failed event
 * key are rebuilt from the id strings and the integer that do travel. The subject depends on
 * SourceType, and the body on five flags. Sending happens only after the service reports that an
 * email server is configured, and send exceptions returned by the service are traced and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Actions.Properties;

namespace LanneDex.CrossFire.Common.Actions
{
    /// <summary>
    /// Server action to send email
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/LanneDex.CrossFire.Common.Actions")]
    public class SendEmail : IServerAction 
    {

        [DataMember]
        private string _emailAddress;
        [DataMember]
        private string _message;
        [DataMember]
        private string _message2;
        /// <summary>
        /// The two activation flags add a line with the date, the time, or both, taken from
        /// DateTime.
        /// </summary>
        [DataMember]
        private bool _timeOfEventActivation;
        [DataMember]
        private bool _dateOfEventActivation;
        [DataMember]
        private bool _sendMessageText;
        [DataMember]
        private bool _sendNameOfEvent;
        /// <summary>
        /// _failedEventID is the serialized form of FailedEvent. _failedEvent is not a data member
        /// and is rebuilt from this id on its first read.
        /// </summary>
        [DataMember]
        private int _failedEventID;
        private ObjectKey _failedEvent;
        [DataMember]
        private string _groupName;
        /// <summary>
        /// These key arrays are not serialized. The comma-separated id strings _personnelGroupIds
        /// and _documentIds are what persist and what the getters rebuild the arrays from.
        /// </summary>
        private ObjectKey[] _personnelGroups;
        private ObjectKey[] _documents;

        /// <summary>
        /// Type name to use in configuration
        /// </summary>
        [DataMember]
        private string _configurationType;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SendEmail()
        {
            // Server action type name for configuration            
            ConfigurationType = "LanneDex.CrossFire.Client.Actions.SendEmail";
        }

        /// <summary>
        /// Get/Set Email Address
        /// </summary>
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { _emailAddress = value; }
        }

        /// <summary>
        /// Get/Set Message
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string Message2
        {
            get { return _message2; }
            set { _message2 = value; }
        }

        /// <summary>
        /// Get/Set dateOfEventActivation
        /// </summary>
        public bool DateOfEventActivation
        {
            get { return _dateOfEventActivation; }
            set { _dateOfEventActivation = value; }
        }

        /// <summary>
        /// Get/Set TimeOfEventActivation
        /// </summary>
        public bool TimeOfEventActivation
        {
            get { return _timeOfEventActivation; }
            set { _timeOfEventActivation = value; }
        }

        /// <summary>
        /// Get/Set SendMessageText
        /// </summary>
        public bool SendMessageText
        {
            get { return _sendMessageText; }
            set { _sendMessageText = value; }
        }

        /// <summary>
        /// Get/Set SendNameOfEvent
        /// </summary>
        public bool SendNameOfEvent
        {
            get { return _sendNameOfEvent; }
            set { _sendNameOfEvent = value; }
        }

        /// <summary>
        /// Get/Set DateTime
        /// </summary>
        public DateTime DateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        /// <summary>
        /// Get/Set FailedEvent
        /// </summary>
        public ObjectKey FailedEvent
        {
            get
            {
                // Builds an XFEvent key lazily from the stored id. If the id was never set it is
                // 0, so the key carries id 0.
                if (_failedEvent == null)
                    _failedEvent = new ObjectKey(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.XFEvent"], _failedEventID);

                return _failedEvent;

            }
            set
            {
                _failedEvent = value;
                // Keeps the id in step with the key by taking the key's first value, which must be
                // an int or the cast throws.
                _failedEventID = (int)_failedEvent.Values[0];
            }
        }

        /// <summary>
        /// Get/Set GroupName
        /// </summary>
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }


        public string PersonnelIds
        {
            get
            {
                return _personnelGroupIds;
            }
            set { _personnelGroupIds = value; }
        }

        public ObjectKey[] PersonnelGroups
        {
            get
            {
                // With no id string, the getter returns the array last assigned, or an empty array
                // rather than null.
                if (_personnelGroups == null)
                    _personnelGroups = new ObjectKey[0];

                List<ObjectKey> _list = new List<ObjectKey>();
                // When ids are present, the array is rebuilt from them on every read, so the
                // string decides the result: "4,9" yields Group keys 4 and 9. int.Parse accepts
                // surrounding spaces but throws FormatException on an empty entry, as in "4,,9".
                if (!string.IsNullOrEmpty(_personnelGroupIds))
                {
                    foreach (string _id in _personnelGroupIds.Split(','))
                    {
                        int _result = int.Parse(_id);
                        ObjectKey key = new ObjectKey(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Group"], _result);
                        _list.Add(key);
                    }
                    _personnelGroups = _list.ToArray();
                }
                return _personnelGroups;
            }
            set
            {
                _personnelGroups = value;
                int _i = 0;
                // Writes the first key's id, then appends a comma and each later id, so keys 4 and
                // 9 give "4,9". An empty array clears the string, so the getter then returns an
                // empty array.
                if (_personnelGroups.Length > 0)
                {
                    foreach (ObjectKey _key in _personnelGroups)
                    {
                        if (_i == 0)
                        {
                            _personnelGroupIds = ((int)_key.Values[0]).ToString();
                        }
                        else
                        {
                            _personnelGroupIds = _personnelGroupIds + ',' + ((int)_key.Values[0]).ToString();
                        }
                        _i++;
                    }
                }
                else
                {
                    _personnelGroupIds = string.Empty;
                }
            }
        }

        public string DocumentIds
        {
            get { return _documentIds; }
            set { _documentIds = value; }
        }
        public ObjectKey[] Documents
        {
            get
            {
                if (_documents == null)
                    _documents = new ObjectKey[0];

                // Same round trip as PersonnelGroups, except that keys are built with the
                // Documents type.
                List<ObjectKey> _list = new List<ObjectKey>();

                if (!string.IsNullOrEmpty(_documentIds))
                {
                    foreach (string _id in _documentIds.Split(','))
                    {
                        int _result = int.Parse(_id);
                        ObjectKey key = new ObjectKey(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Documents"], _result);
                        _list.Add(key);
                    }

                    _documents = _list.ToArray();
                }
                return _documents;
            }

            set
            {
                _documents = value;
                int _i = 0;
                if (_documents.Length > 0)
                {
                    foreach (ObjectKey _key in _documents)
                    {
                        if (_i == 0)
                        {
                            _documentIds = ((int)_key.Values[0]).ToString();
                        }
                        else
                        {
                            _documentIds = _documentIds + ',' + ((int)_key.Values[0]).ToString();
                        }
                        _i++;
                    }
                }
                else
                {
                    _documentIds = string.Empty;
                }
            }
        }
        /// <summary>
        /// Get/Set EmailServer
        /// </summary>
        public string EmailServer
        {
            get { return _emailServer; }
            set { _emailServer = value; }
        }


        /// <summary>
        /// Get/Set SenderEmailAddress
        /// </summary>
        public string SenderEmailAddress
        {
            get { return _senderEmailAddress; }
            set { _senderEmailAddress = value; }
        }

        public string SourceName
        {
            get { return _sourceName; }
            set { _sourceName = value; }
        }

        #region IServerAction Members

        /// <summary>
        /// Executes the action
        /// </summary>
        public void Execute()
        {
            string _sendEmailSubject = string.Empty;

            // With no source type or an XFEvent source, EmailSubject is filled with SourceName
            // alone. Any other source type uses EmailSubject2 with the type's short name,
            // SourceName and ActionValueString as format arguments.
            if (SourceType == null)
                _sendEmailSubject = string.Format(LanneDex.CrossFire.Common.Actions.Properties.Resources.EmailSubject, SourceName);
            else if (SourceType == TypeManager.Instance["LanneDex.CrossFire.Common.Objects.XFEvent"])
                _sendEmailSubject = string.Format(LanneDex.CrossFire.Common.Actions.Properties.Resources.EmailSubject, SourceName);
            else
            {
                string string_helper = string.Empty;
                string_helper = SourceType.Name;
                _sendEmailSubject = string.Format(LanneDex.CrossFire.Common.Actions.Properties.Resources.EmailSubject2, string_helper, SourceName, ActionValueString);
            }

            // Starts null. Concatenating null adds nothing, so each optional part can simply be
            // appended, and with every flag false the body stays null.
            string _body = null;

            if (_sendNameOfEvent == true)
                _body = LanneDex.CrossFire.Common.Actions.Properties.Resources.ObjectName + " " + SourceName + "\r\n"; //conditional test show SOURCE NAME of event

            if (_dateOfEventActivation == true)
                _body = _body + LanneDex.CrossFire.Common.Actions.Properties.Resources.Date + " " + DateTime.ToLocalTime().ToShortDateString() + "\r\n"; //date occured

            if (_timeOfEventActivation == true)
                _body = _body + LanneDex.CrossFire.Common.Actions.Properties.Resources.Time + " " + DateTime.ToLocalTime().ToLongTimeString() + "\r\n"; //time occured

            if (_sendMessageText == true)
            {
                // A blank line separates the message from any name, date or time lines above it.
                // With none of those lines, the message starts the body.
                if (!String.IsNullOrEmpty(_body))
                    _body = _body + "\r\n";
                
                _body = _body + LanneDex.CrossFire.Common.Actions.Properties.Resources.Message + ":\r\n" + _message;

                // The second message is appended on its own line only when it has text.
                if (!String.IsNullOrEmpty(_message2))
                    _body = _body + "\r\n" + _message2; //actual message typed in by user                
            }

            // The cause list is appended after a line break whether or not SendMessageText is set.
            if(_sendCauseList == true)
                _body = _body + "\r\n" + _cuaseListString;
            
            try
            {
                // Configuration is checked first. A null result, a non-bool result or false each
                // trace a note and return without sending or throwing.
                ServerResult _configurationResult = ClientServerConnection.Instance.ServiceRequest(typeof(IEmailService).FullName, "IsEmailServerConfigured");
                if (_configurationResult != null)
                {
                    if (_configurationResult.OperationResult is bool)
                    {
                        bool _isEmailServerConfigured = (bool)_configurationResult.OperationResult;
                        if (_isEmailServerConfigured)
                        {
                            // Arguments follow the service operation's order: name, recipient,
                            // subject, body, attachments, personnel groups, documents, send-now
                            // flag, identification data and authentication. Reading
                            // PersonnelGroups and Documents here reparses their id strings.
                            ServerResult _serverResult = ClientServerConnection.Instance.ServiceRequest(
                                                                    typeof(IEmailService).FullName,
                                                                    "SendEmail", 
                                                                    // Name - no longer used in server email service, so passing null.
                                                                    null,
                                                                    _emailAddress,
                                                                    _sendEmailSubject,
                                                                    _body,
                                                                    // Attachments no longer implemented (added in 5.1 but never implemented).
                                                                    null,
                                                                    PersonnelGroups, 
                                                                    Documents, 
                                                                    true, //immediatly send email, don't wait until autosend frequency occurs
                                                                    null, // identification data = null, assume auto email sender
                                                                    null); // SSPI authentication
                            
                            // An exception carried in the result is traced with a hint chosen by
                            // its type and then rethrown to the caller. The branches differ only
                            // in the traced text.
                            if (_serverResult.Exception != null)
                            {
                                if (_serverResult.Exception is System.FormatException)
                                {
                                    System.Diagnostics.Trace.WriteLine(string.Format("{0} {1}", "SendEmail error: Failure sending email please check email address format. Details - ", _serverResult.Exception));
                                    throw _serverResult.Exception;
                                }
                                else if (_serverResult.Exception is System.Net.Mail.SmtpException)
                                {
                                    System.Diagnostics.Trace.WriteLine(string.Format("{0} {1}", "SendEmail error: Failure sending email may be due to firewall protection bolocking access to SMTP port. Details - ", _serverResult.Exception));
                                    throw _serverResult.Exception;
                                }
                                else if (_serverResult.Exception is System.ArgumentException)
                                {
                                    System.Diagnostics.Trace.WriteLine(string.Format("{0} {1}", "SendEmail error: Failure sending email please check arguments  - ", _serverResult.Exception));
                                    throw _serverResult.Exception;
                                }
                                else
                                {
                                    System.Diagnostics.Trace.WriteLine(string.Format("{0} {1}", "SendEmail error: Failure sending email - ", _serverResult.Exception));
                                    throw _serverResult.Exception;
                                }
                            }

                            // A fault, unlike an exception, is only traced, and Execute returns
                            // normally.
                            if (_serverResult.Fault != null)
                            {
                                System.Diagnostics.Trace.WriteLine(string.Format("{0} {1}", "SendEmail failed sending email - ", _serverResult.Fault));
                            }
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("SendEmail.Execute email server is not configured.");
                        }
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine("SendEmail.Execute email server is not configured.");
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("SendEmail.Execute email server is not configured.");
                }
            }
            catch (Exception _ex)
            {
                // Passes any failure from the service calls, including the exceptions rethrown
                // above, on to the caller of Execute.
                throw _ex;
            }
        }

        /// <summary>
        /// Type name to use in configuration
        /// </summary>
        public string ConfigurationType
        {
            get { return _configurationType; }
            set { _configurationType = value; }
        }

        #endregion


        #region -- DATA MEMBERS --

        /// <summary>
        /// Get/Set Action Value
        /// </summary>
        public string ActionValueString
        {
            get { return _actionValueString; }
            set { _actionValueString = value; }
        }

        /// <summary>
        /// Get/set SourceTypeString  - Used when serializing. 
        /// </summary>
        public string SourceTypeString
        {
            get { return _sourceTypeString; }
            set { _sourceTypeString = value; }
        }

        /// <summary>
        /// Get/set SourceType - Used to determine type of server action source... 
        /// </summary>
        public Type SourceType
        {
            get { return _sourceType; }
            set { _sourceType = value; }
        }

        public bool SendCauseList
        {
            get { return _sendCauseList; }
            set { _sendCauseList = value; }
        }

        public string CauseListString
        {
            get { return _cuaseListString; }
            set { _cuaseListString = value; }
        }

        
        /// <summary>
        /// SourceType, SourceTypeString and ActionValueString are not data members, so they are
        /// null after data contract deserialization until set again. Execute then takes the null
        /// SourceType branch for the subject.
        /// </summary>
        private string _sourceTypeString;
        private string _actionValueString;
        private Type _sourceType;
        [DataMember]
        DateTime _dateTime;
        [DataMember]
        private string _senderEmailAddress;
        [DataMember]
        private string _emailServer;
        [DataMember]
        private string _sourceName;
        [DataMember]
        private bool _sendCauseList;
        [DataMember]
        private string _cuaseListString;
        [DataMember]
        private string _personnelGroupIds = string.Empty;
        [DataMember]
        private string _documentIds = string.Empty;
        #endregion
    }
}
