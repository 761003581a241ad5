// The data types of the DSR's AccessControlInterface (the part of the service reference that the generated client,
// interface and message contracts beside this file use), written from the driver's use of them: the
// DSR is a device, so only the members the driver reads and writes are here.
namespace LanneDex.NextGen.Server.GalveLio.AccessControlService {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class User : Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class Schedule : Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class DayPeriod : Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class DayException : Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class DayExceptionGroup : Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class Authorization : Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class AccessPoint : Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class AccessPointMode : Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class Cardholder : Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class Credential : Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class CredentialFormat : Entity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class LogEntry {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class TimePeriod {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class orphanedEntities {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum AuthorizationType {
        ACCESS, ACCESS_OVERRIDE_DEADBOLT, UAPM, WAKEUP,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum FaultCode {
        ACCESSPOINT_COMMUNICATION, COMMAND_TIMEOUT, ENTITY_IN_USE, HARDWARE_COMMUNICATION, INTERNAL_ERROR,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum WeekDay {
        MONDAY, TUESDAY, WEDNESDAY, THURSDAY, FRIDAY, SATURDAY, SUNDAY,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum UserFlag {
        NEVER_LOCKS, SUSPENDED,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum EntityType {
        USER,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum DeviceSpecificCommandType {
        NONE,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum DsrEntityEventType {
        ADDED,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum bulkImportType {
        NONE,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class LocalDateTime {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public LocalDate localDate { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public LocalTime localTime { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class LocalDate {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int year { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int month { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public int dayOfMonth { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class LocalTime {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int hour { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int minute { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public int second { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public int millisecond { get; set; }
    }

}
