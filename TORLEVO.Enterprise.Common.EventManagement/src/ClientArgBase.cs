/*
 * Base payload for client-started events. It holds the operator and workstation that began an
 * action, the action source, a set of data objects, a monitor, an optional serialized text and two
 * flags. Every property passes straight through to a private field marked as a data member, so the
 * field names, not the property names, make up the serialized contract. No property validates or
 * copies its value.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Runtime.Serialization;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    public class ClientArgBase : CrossFireEventArgs
    {
        [DataMember]
        private CoreDSO _initiatedByOperator;

        [DataMember]
        private CoreDSO _initiatedByWorkstation;

        [DataMember]
        private string _serializeInfo;

        [DataMember]
        private CoreDSO _actionSource;

        /// <summary>
        /// The array is stored and returned by reference, so a caller that changes its elements
        /// after setting it changes this payload too. Null, empty and duplicate entries are all
        /// accepted.
        /// </summary>
        [DataMember]
        private CoreDSO[] _dataObjects;

        [DataMember]
        private CoreDSO _monitor;

        [DataMember]
        private bool _identifyMonitors;

        [DataMember]
        private bool _forceConnection;

        /// <summary>
        /// This field is capitalized, unlike the others. With no Name given to the attribute, the
        /// field name is the serialized member name, so renaming the field changes the wire
        /// contract.
        /// </summary>
        [DataMember]
        private CoreDSO _RejectedByOperator;

        public CoreDSO Monitor
        {
            get
            {
                return this._monitor;
            }
            set
            {
                this._monitor = value;
            }
        }

        public CoreDSO[] DataObjects
        {
            get
            {
                return this._dataObjects;
            }
            set
            {
                this._dataObjects = value;
            }
        }

        public string SerializeInfo
        {
            get
            {
                return this._serializeInfo;
            }
            set
            {
                this._serializeInfo = value;
            }
        }

        public CoreDSO ActionSource
        {
            get
            {
                return this._actionSource;
            }
            set
            {
                this._actionSource = value;
            }
        }

        public bool IdentifyMonitors
        {
            get
            {
                return this._identifyMonitors;
            }
            set
            {
                this._identifyMonitors = value;
            }
        }

        public bool ForceConnection
        {
            get
            {
                return this._forceConnection;
            }
            set
            {
                this._forceConnection = value;
            }
        }

        public CoreDSO InitiatedByOperator
        {
            get
            {
                return this._initiatedByOperator;
            }
            set
            {
                this._initiatedByOperator = value;
            }
        }

        public CoreDSO InitiatedByWorkstation
        {
            get
            {
                return this._initiatedByWorkstation;
            }
            set
            {
                this._initiatedByWorkstation = value;
            }
        }

        public CoreDSO RejectedByOperator
        {
            get
            {
                return this._RejectedByOperator;
            }
            set
            {
                this._RejectedByOperator = value;
            }
        }

        /// <summary>
        /// Leaves every field at its default, with all references null and both flags false.
        /// Callers set what they need through the properties afterward.
        /// </summary>
        public ClientArgBase()
        {
        }
    }
}
