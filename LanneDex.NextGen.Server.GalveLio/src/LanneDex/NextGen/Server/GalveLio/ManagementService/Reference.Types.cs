// The data types of the DSR's ManagementInterface (the part of the service reference that the generated client,
// interface and message contracts beside this file use), written from the driver's use of them: the
// DSR is a device, so only the members the driver reads and writes are here.
namespace LanneDex.NextGen.Server.GalveLio.ManagementService {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccessPoint))]
    public partial class Entity {
        /// <summary>
        /// id is declared on the base type, and XmlSerializer writes base-class members before
        /// derived ones, so on an AccessPoint this element comes ahead of serialNumber even though
        /// both use Order 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string id { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class AccessPoint : Entity {
        /// <summary>
        /// Once one element member of a type sets Order, XmlSerializer requires Order on every
        /// element member of that type, so a new member here needs its own next number (8 onward).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string serialNumber { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public AccessPointType accessPointType { get; set; }
        /// <summary>
        /// Plain bool rather than nullable, so a reply without this element reads as false and
        /// looks the same as an explicit false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public bool confirmed { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public bool online { get; set; }
        /// <summary>
        /// A reply without this element leaves DateTime.MinValue here, not null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public System.DateTime lastSeen { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public System.DateTime timeOfLastCommunicationError { get; set; }
        /// <summary>
        /// An access point built in code without setting this gets PENDING, the enum's zero value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public AccessPointSynchronizationStatus syncStatus { get; set; }
        /// <summary>
        /// With XmlElement rather than XmlArray, each item is its own repeated
        /// accessPointAttributes element directly inside the access point, with no wrapper element
        /// around the list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("accessPointAttributes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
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
        /// The attribute name is written as an XML attribute and Value as the element's text, so
        /// one item reads as &lt;accessPointAttributes
        /// name="DESCRIPTION"&gt;text&lt;/accessPointAttributes&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AccessPointAttribute name { get; set; }
        /// <summary>
        /// Kept as a string for every attribute, so callers parse numeric values such as
        /// BATTERY_LEVEL themselves.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class EndpointParam {
        /// <summary>
        /// Nothing here checks the length or the digits of this string, so it is sent exactly as it
        /// was set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string sharedSecretKeyHexString { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public CryptoAlgorithm cryptoAlgorithm { get; set; }
        /// <summary>
        /// A non-nullable int, so an EndpointParam that never set it sends 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public int keyLifespan { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class DoorServiceRouterException {
        /// <summary>
        /// Nullable so that a fault without this element yields null rather than UNKNOWN_ENTITY,
        /// which is the enum's zero value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.Nullable<FaultCode> faultCode { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class OnlineSince {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class versionInfo {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class accessPointStatus {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class accessPointBySerialNumber {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class CallbackEndpoint {
    }

    /// <summary>
    /// XmlSerializer writes and reads enum members by name, so renaming a member changes the text
    /// on the wire.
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
        PENDING,
        SYNCHRONIZED,
        OUT_OF_SYNC,
        CLEARED,
    }

    /// <summary>
    /// A new EndpointParam carries CLEARTEXT, the zero value, unless cryptoAlgorithm is set.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum CryptoAlgorithm {
        CLEARTEXT,
        AES_CTR_R_3,
    }

    /// <summary>
    /// Serialized by member name like the other enums here.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum CredentialFormat {
        PROX_RAW,
        MAGNETIC_TRACK_2,
        PIN_CODE,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum FaultCode {
        // 0 and 1 are the codes the driver tests for an unknown and a duplicate entity
        UNKNOWN_ENTITY,
        /// <summary>
        /// New codes belong after INTERNAL_ERROR. Inserting one above DUPLICATE_ENTITY would move
        /// the numbers 0 and 1 that are tested.
        /// </summary>
        DUPLICATE_ENTITY,
        ACCESSPOINT_COMMUNICATION,
        COMMAND_TIMEOUT,
        ENTITY_IN_USE,
        HARDWARE_COMMUNICATION,
        INTERNAL_ERROR,
    }

}
