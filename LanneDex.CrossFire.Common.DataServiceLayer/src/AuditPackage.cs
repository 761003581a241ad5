/*
 * Records one persistence action on a DataServiceObject for auditing: the object, a sequence
 * number, the action, the changed properties and the moment the package was built. The constructor
 * fixes the sequence number, action, changed properties and timestamp, and nothing here can change
 * them later. The object, the operator and the two property tables can still be set afterwards.
 * The whole package is serialized through a data contract on its private fields.
 */
using System;
using System.Collections;
using System.IO.Pipes;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    [DataContract(Namespace = @"LanneDex.CrossFire.Common.DataServiceLayer")]
    public class AuditPackage
    {

        /// <summary>
        /// The timestamp is taken from DateTime.Now here, so it is local time at construction
        /// rather than at persistence. The caller's array reference is kept, so later changes to
        /// that array show through ChangedProperties.
        /// </summary>
        public AuditPackage(DataServiceObject dso, int sequenceNumber, PersistenceActions action, PropertyChangedEventArgs[] changedProperties)
        {
            _dso = dso;
            _sequenceNumber = sequenceNumber;
            _action = action;
            _timeStamp = DateTime.Now;
            _changedProperties = changedProperties;
        }

        public DataServiceObject DataServiceObject
        {
            get
            {
                return (_dso);
            }
            set
            {
                _dso = value;
            }
        }

        public int SequenceNumber
        {
            get
            {
                return (_sequenceNumber);
            }
        }

        public PersistenceActions Action
        {
            get
            {
                return (_action);
            }
        }

        public PropertyChangedEventArgs[] ChangedProperties
        {
            get
            {
                return (_changedProperties);
            }
        }

        /// <summary>
        /// Both Hashtables stay null until a caller assigns them, so readers must allow for null.
        /// </summary>
        public Hashtable NoAuditDetailProperties
        {
            get
            {
                return (_noAuditDetailPropertyList);
            }
            set
            {
                _noAuditDetailPropertyList = value;
            }
        }

        public Hashtable AuditProperties
        {
            get
            {
                return (_auditPropertyList);
            }
            set
            {
                _auditPropertyList = value;
            }
        }

        public IDataServiceObject Operator
        {
            get
            {
                return (_operator);
            }
            set
            {
                _operator = value;
            }
        }

        public DateTime TimeStamp
        {
            get
            {
                return (_timeStamp);
            }
        }

        /// <summary>
        /// The contract is carried by these private fields, not the properties. Because of that, a
        /// deserialized package gets back its read-only values, such as the timestamp and action,
        /// even though those have no setters.
        /// </summary>
        [DataMember]
        private IDataServiceObject _operator = null;
        [DataMember]
        private Hashtable _noAuditDetailPropertyList = null;
        [DataMember]
        private Hashtable _auditPropertyList = null;
        [DataMember]
        private DateTime _timeStamp;
        [DataMember]
        private PropertyChangedEventArgs[] _changedProperties;
        [DataMember]
        private DataServiceObject _dso;
        [DataMember]
        private int _sequenceNumber;
        [DataMember]
        private PersistenceActions _action;
    }
}
