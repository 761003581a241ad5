// The data types of the DSR's AccessControlInterface (the part of the service reference that the generated client,
// interface and message contracts beside this file use), written from the driver's use of them: the
// DSR is a device, so only the members the driver reads and writes are here.
namespace LanneDex.NextGen.Server.GalveLio.AccessControlService {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User)), System.Xml.Serialization.XmlIncludeAttribute(typeof(Schedule)), System.Xml.Serialization.XmlIncludeAttribute(typeof(DayPeriod)), System.Xml.Serialization.XmlIncludeAttribute(typeof(DayException)), System.Xml.Serialization.XmlIncludeAttribute(typeof(DayExceptionGroup)), System.Xml.Serialization.XmlIncludeAttribute(typeof(Authorization)), System.Xml.Serialization.XmlIncludeAttribute(typeof(AccessPointMode))]
    public partial class Entity {
        /// <summary>
        /// Every subclass listed in the XmlInclude attributes inherits this element, and
        /// XmlSerializer writes base-class members before the subclass's own, so id always comes
        /// first. Every element here sets Order, and XmlSerializer requires that: a member added to
        /// this type or any subclass without Order makes building the serializer throw.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string id { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class User : Entity {
        /// <summary>
        /// With XmlElement on an array there is no wrapper element, so each flag becomes its own
        /// sibling userFlags element. For example, a user both NEVER_LOCKS and SUSPENDED gets two
        /// userFlags elements. A null array writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("userFlags", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public UserFlag[] userFlags { get; set; }
        /// <summary>
        /// Each credential is written as its own credentials element directly inside the user, in
        /// array order; an empty or null array writes no credentials element at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("credentials", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public Credential[] credentials { get; set; }
        /// <summary>
        /// A null validity is left out of the XML entirely, so an absent element and an unset
        /// period read back the same.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public DateTimePeriod validity { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class Schedule : Entity {
        /// <summary>
        /// The day periods are held as id strings rather than DayPeriod objects, so the link exists
        /// only as matching text, and nothing in these types checks that the ids exist.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("dayPeriodIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string[] dayPeriodIds { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class DayPeriod : Entity {
        /// <summary>
        /// Several days are sent as repeated weekDays elements rather than one combined value,
        /// because WeekDay is a plain enum and not a bit-flag enum.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("weekDays", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public WeekDay[] weekDays { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("timePeriods", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TimePeriod[] timePeriods { get; set; }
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
        /// <summary>
        /// The element name is singular, but each entry in the array becomes one authorizationType
        /// element, so one authorization can carry several types at once.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("authorizationType", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public AuthorizationType[] authorizationType { get; set; }
        /// <summary>
        /// This is a single id string, unlike the arrays around it; when it is null, no scheduleId
        /// element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string scheduleId { get; set; }
        /// <summary>
        /// Each user id becomes one userId element with no wrapper. For example, two ids produce
        /// two consecutive userId elements, placed after scheduleId because of Order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("userId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string[] userId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("accessPointId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string[] accessPointId { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class AccessPointMode : Entity {
        /// <summary>
        /// As a non-nullable enum this is always written; an instance whose mode was never set
        /// sends ACCESSMODE_PRIMARY, the member with value 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public AccessPointModeType accessPointModeType { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string scheduleId { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("accessPointIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string[] accessPointIds { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class Cardholder {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class orphanedEntities {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class Credential {
        /// <summary>
        /// Value-type members such as this one have no matching Specified property, so they are
        /// always written, and a 0 ordinal is sent rather than omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int ordinal { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public CredentialValue value { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public CredentialFormat format { get; set; }
        /// <summary>
        /// Like ordinal, this is written even when it is 0, so the receiver cannot tell an unset
        /// code from a real 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public int facilityCode { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class CredentialValue {
        /// <summary>
        /// When stringValue is null, the value element is still written because it is non-null, but
        /// with no child.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string stringValue { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class DateTimePeriod {
        /// <summary>
        /// Nothing here checks that start comes before end. Either side may be null and is then
        /// left out, though a null end loses the period's upper bound.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public LocalDateTime start { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public LocalDateTime end { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class TimePeriod {
        /// <summary>
        /// The time is split into separate integer fields. For example, 13:05:00.250 becomes hour
        /// 13, minute 5, second 0, millisecond 250. No range is enforced on any field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public LocalTime start { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public LocalTime end { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class LocalDateTime {
        /// <summary>
        /// The date and the time of day are kept as separate objects, and either may be null and
        /// omitted independently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public LocalDate localDate { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public LocalTime localTime { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class LocalDate {
        /// <summary>
        /// These are plain ints with no validation here, so an impossible day such as 31 in a
        /// 30-day month passes through unchanged.
        /// </summary>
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

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class DeviceSpecificCommandType {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string commandName { get; set; }
        /// <summary>
        /// The payload is carried as raw XML, so its contents are not checked against any class
        /// here; the command's own schema has to be built by whoever creates the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public System.Xml.XmlElement commandPayload { get; set; }
    }

    /// <summary>
    /// A log entry as the DSR keeps it; its code, family, origin and data are the callback service's types, as the DSR reports the same entries there.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public partial class LogEntry {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public DsrCallbackService.LogCode code { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public DsrCallbackService.LogFamily family { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public DsrCallbackService.LogOrigin origin { get; set; }
        /// <summary>
        /// XmlSerializer writes this as an xs:dateTime, and the value's DateTimeKind decides
        /// whether a zone designator is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public System.DateTime timeStamp { get; set; }
        /// <summary>
        /// Each data item becomes a sibling logData element after timeStamp; a null array writes
        /// none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("logData", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public DsrCallbackService.LogData[] logData { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes enum members by name, so renaming a member changes the text on the
    /// wire. Reading a name not declared here throws instead of being skipped.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum AuthorizationType {
        ACCESS,
        ACCESS_OVERRIDE_DEADBOLT,
        UAPM,
        WAKEUP,
    }

    /// <summary>
    /// Declaration order fixes the numeric values from 0, and 0 (ACCESSMODE_PRIMARY) is the default
    /// for any unset field of this type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum AccessPointModeType {
        ACCESSMODE_PRIMARY,
        ACCESSMODE_PRIMARYANDSECONDARY,
        FIRST_PERSON_THROUGH,
        UNLOCK,
    }

    /// <summary>
    /// PROX_RAW is value 0, so a Credential built without setting format is sent as PROX_RAW.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum CredentialFormat {
        PROX_RAW,
        MAGNETIC_TRACK_2,
        PIN_CODE,
    }

    /// <summary>
    /// The numeric values follow declaration order, so inserting a member anywhere above
    /// DUPLICATE_ENTITY shifts the values the first two codes carry.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum FaultCode {
        // 0 and 1 are the codes the driver tests for an unknown and a duplicate entity
        UNKNOWN_ENTITY,
        DUPLICATE_ENTITY,
        ACCESSPOINT_COMMUNICATION,
        COMMAND_TIMEOUT,
        ENTITY_IN_USE,
        HARDWARE_COMMUNICATION,
        INTERNAL_ERROR,
    }

    /// <summary>
    /// MONDAY is 0 here, while System.DayOfWeek has Sunday as 0. Casting between them by number
    /// therefore shifts the day: DayOfWeek.Monday is 1, which casts to TUESDAY. Converting by name
    /// keeps the days aligned.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum WeekDay {
        MONDAY,
        TUESDAY,
        WEDNESDAY,
        THURSDAY,
        FRIDAY,
        SATURDAY,
        SUNDAY,
    }

    /// <summary>
    /// This is not a Flags enum, so combined flags are sent as several userFlags elements rather
    /// than one bitwise value.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum UserFlag {
        NEVER_LOCKS,
        SUSPENDED,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum EntityType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum DsrEntityEventType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum bulkImportType {
    }

}
