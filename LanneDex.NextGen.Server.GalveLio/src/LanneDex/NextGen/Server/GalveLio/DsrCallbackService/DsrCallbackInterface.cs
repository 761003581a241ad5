// The service that each DSR calls back (registered with the DSR through its management interface's
// registerCallback): its contract and data types, written from the driver's processors of the calls
// (NewEventCallbackProcessor takes each new log entry, NotifyUpdatedCallbackProcessor each updated
// access point). The DSR is a device; only the members the driver reads are here.
namespace LanneDex.NextGen.Server.GalveLio.DsrCallbackService {

    /// <summary>
    /// WCF links this interface to its endpoint settings through ConfigurationName, so the endpoint
    /// entry must carry exactly this name. The contract namespace is repeated on every message and
    /// type below, and must match the DSR's messages for their bodies to be read into these types.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", ConfigurationName="DsrCallbackService.DsrCallbackInterface")]
    public interface DsrCallbackInterface {

        /// <summary>
        /// WCF sends an incoming message to this method by its SOAP Action header, so this Action
        /// string must match exactly what the DSR sends. XmlSerializerFormat makes the
        /// XmlSerializer read the body, which is why the XmlElement and Order settings on the types
        /// below decide the wire shape.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/DsrCallbackInterface/newEventRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/DsrCallbackInterface/newEventResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        newEventResponse newEvent(newEvent request);

        /// <summary>
        /// This operation is routed the same way, by its own Action. The handler answers both
        /// operations with an empty response body, whether or not it knew the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/DsrCallbackInterface/notifyUpdatedRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/DsrCallbackInterface/notifyUpdatedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        notifyUpdatedResponse notifyUpdated(notifyUpdated request);
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="newEvent", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class newEvent {
        /// <summary>
        /// This is the only body part: one logEntry child inside the newEvent wrapper element. Its
        /// form is Unqualified, so the child element itself carries no namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LogEntry logEntry;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="newEventResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class newEventResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="notifyUpdated", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class notifyUpdated {
        /// <summary>
        /// The notifyUpdated body carries one accessPoint child. The handler passes the whole
        /// request on, so the upload service reads this field itself.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AccessPoint accessPoint;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="notifyUpdatedResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class notifyUpdatedResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class LogEntry {
        /// <summary>
        /// The Order values 0 to 4 fix the sequence of a log entry's child elements, in the order
        /// the members are listed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public LogCode code { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public LogFamily family { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public LogOrigin origin { get; set; }
        /// <summary>
        /// If the element is absent, the timestamp keeps the default DateTime value,
        /// DateTime.MinValue, because the property is not nullable.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public System.DateTime timeStamp { get; set; }
        /// <summary>
        /// Each item is its own logData element directly inside the log entry, with no wrapping
        /// array element. For example, two name/value pairs arrive as two sibling logData elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("logData", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public LogData[] logData { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class LogOrigin {
        /// <summary>
        /// originId is kept as text, so it is passed on exactly as the DSR sends it and is not
        /// parsed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string originId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public LogOriginType originType { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class LogData {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string name { get; set; }
        /// <summary>
        /// value is a nested element, so a pair reads as a name element followed by a value element
        /// that wraps a stringValue element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public LogValue value { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class LogValue {
        /// <summary>
        /// Only the string form of a value is mapped. Any other child inside value has no matching
        /// member, and the XmlSerializer skips it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string stringValue { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class AccessPoint {
        /// <summary>
        /// id and serialNumber are both plain strings. The management interface looks access points
        /// up by one or the other: removeAccessPoint by ID, findAccessPointBySerialNumber by serial
        /// number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string id { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string serialNumber { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public AccessPointType accessPointType { get; set; }
        /// <summary>
        /// confirmed and online are non-nullable bools, so a missing element reads as false, the
        /// same as an explicit false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public bool confirmed { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public bool online { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public System.DateTime lastSeen { get; set; }
        /// <summary>
        /// Like lastSeen, this stays DateTime.MinValue when the element is absent, so a minimum
        /// date cannot be told apart from no value sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public System.DateTime timeOfLastCommunicationError { get; set; }
        /// <summary>
        /// The sync status is read by the enum member's name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public AccessPointSynchronizationStatus syncStatus { get; set; }
        /// <summary>
        /// lastAlarm has the same LogEntry shape as the newEvent payload, so one reader can serve
        /// both.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public LogEntry lastAlarm { get; set; }
        /// <summary>
        /// Attributes arrive as repeated accessPointAttributes elements with no wrapper, one
        /// element per named value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("accessPointAttributes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public AccessPointAttributeValue[] accessPointAttributes { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class AccessPointType {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string id { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string displayName { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class AccessPointAttributeValue {
        /// <summary>
        /// name is an XML attribute and Value is the element's text. An entry therefore reads as an
        /// accessPointAttributes element with name BATTERY_LEVEL and the level as its text content.
        /// The value stays a string, so any number in it must be parsed by the reader.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AccessPointAttribute name { get; set; }
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }

    /// <summary>
    /// The XmlSerializer maps these members by their exact names, so the XML text must spell a
    /// member name as written. A name not listed here makes the XmlSerializer throw while reading
    /// the message.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum AccessPointAttribute {
        FIRMWARE_VERSION,
        FIRMWARE_TAMPERED,
        BATTERY_STATUS,
        BATTERY_LEVEL,
        DESCRIPTION,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum AccessPointSynchronizationStatus {
        /// <summary>
        /// As the zero value, PENDING is also what syncStatus holds when the element is missing, so
        /// that case cannot be told apart from a reported pending state.
        /// </summary>
        PENDING,
        SYNCHRONIZED,
        OUT_OF_SYNC,
        CLEARED,
    }
}
