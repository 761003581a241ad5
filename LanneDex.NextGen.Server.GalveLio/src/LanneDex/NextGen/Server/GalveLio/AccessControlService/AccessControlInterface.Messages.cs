// The request and response message contracts of the DSR's AccessControlInterface (the part of the service
// reference that the generated client and interface beside this file use), written from that client:
// each request carries the client method's parameters, each response its return value.
namespace LanneDex.NextGen.Server.GalveLio.AccessControlService {
    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyDayExceptionGroup", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyDayExceptionGroup {
        /// <summary>
        /// This is the only body member, so Order 0 places the whole DayExceptionGroup directly
        /// inside the modifyDayExceptionGroup wrapper as one child element named dayExceptionGroup.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DayExceptionGroup dayExceptionGroup;
        /// <summary>
        /// A MessageHeader member travels in the SOAP header block, outside the wrapper element, so
        /// it does not take part in the body's Order sequence.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyDayExceptionGroupResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyDayExceptionGroupResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findSchedules", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findSchedules {
        /// <summary>
        /// An array marked with XmlElementAttribute is written flat: each id becomes its own
        /// scheduleIds element directly inside the wrapper, with no list element around them. For
        /// example, two ids give two sibling scheduleIds elements, and a null array writes none.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] scheduleIds;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findSchedulesResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findSchedulesResponse {
        /// <summary>
        /// Read the same flat way: each schedules element in the reply becomes one Schedule in this
        /// array, in document order.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Schedule[] schedules;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeSchedule", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeSchedule {
        /// <summary>
        /// The schedule to remove is named by a single string, while addSchedule and modifySchedule
        /// carry a whole Schedule object.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string schedule;
        /// <summary>
        /// Every add, modify and remove request here carries a requestId header; none of the find
        /// or get requests do.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeScheduleResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeScheduleResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayPeriodFromSchedule", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayPeriodFromSchedule {
        /// <summary>
        /// The Order values fix the sequence of the wrapper's children: scheduleId is written
        /// first, dayPeriodId second.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string scheduleId;
        /// <summary>
        /// Swapping the two Order values would reverse the element order in the body the service
        /// receives.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dayPeriodId;
        /// <summary>
        /// The request identifier rides in the header, so the body holds only the two ids.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayPeriodFromScheduleResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayPeriodFromScheduleResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeAccessPointMode", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeAccessPointMode {
        /// <summary>
        /// The mode is named by id alone; addAccessPointMode and modifyAccessPointMode carry a full
        /// AccessPointMode instead.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointModeId;
        /// <summary>
        /// Header member; it is not counted among the body's ordered elements.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeAccessPointModeResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeAccessPointModeResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pulseOpen", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class pulseOpen {
        /// <summary>
        /// pulseOpen carries no requestId header; it has only the access point id and the duration
        /// in its body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// miliseconds is a long, a value type, so the element is always written and goes out as 0
        /// when left unset. The field name is the element name, so renaming it changes the message.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long miliseconds;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pulseOpenResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class pulseOpenResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyDayPeriod", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyDayPeriod {
        /// <summary>
        /// modifyDayPeriod and addDayPeriod carry the same DayPeriod body member; they differ in
        /// the wrapper name and in that only addDayPeriodResponse returns a value.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DayPeriod dayPeriod;
        /// <summary>
        /// Request identifier sent as a header next to the DayPeriod body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyDayPeriodResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyDayPeriodResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="setDateTime", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class setDateTime {
        /// <summary>
        /// The access point comes first in the body, as in every request here that pairs an
        /// accessPointId with a second value.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// The XmlSerializer writes DateTime as an XML dateTime in round-trip form, so the value's
        /// Kind decides whether a zone part is written: Utc gives Z, Local an offset and
        /// Unspecified none.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime date;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="setDateTimeResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class setDateTimeResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findAuthorizations", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findAuthorizations {
        /// <summary>
        /// The ids are flattened into repeated authorizationIds elements; with a null array the
        /// wrapper goes out empty.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] authorizationIds;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findAuthorizationsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findAuthorizationsResponse {
        /// <summary>
        /// Each authorizations element of the reply is read into one Authorization, in the order
        /// the reply lists them.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Authorization[] authorizations;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeAccessPointsFromAuthorization", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeAccessPointsFromAuthorization {
        /// <summary>
        /// Though it is an array, the member keeps the singular element name, so three ids go out
        /// as three accessPointId elements ahead of the authorization id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] accessPointId;
        /// <summary>
        /// Order 1 places the single authorizationId after every accessPointId element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string authorizationId;
        /// <summary>
        /// Header member, so it does not take part in the body's Order sequence.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeAccessPointsFromAuthorizationResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeAccessPointsFromAuthorizationResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeAuthorization", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeAuthorization {
        /// <summary>
        /// Removal takes the authorization as a plain string, while addAuthorization and
        /// modifyAuthorization send the whole Authorization object.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string authorization;
        /// <summary>
        /// Request identifier in the header, as on the other authorization changes.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeAuthorizationResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeAuthorizationResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addAuthorization", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addAuthorization {
        /// <summary>
        /// The full Authorization object goes out as one element named authorization.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Authorization authorization;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addAuthorizationResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addAuthorizationResponse {
        /// <summary>
        /// The verbatim identifier lets the C# keyword serve as the field name, so the reply
        /// element is named return; its string is what the client method hands back.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayExceptionToDayExceptionGroup", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayExceptionToDayExceptionGroup {
        /// <summary>
        /// The group comes first (Order 0), then the exception to add to it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dayExceptionGroupId;
        /// <summary>
        /// Order 1 keeps dayExceptionId after the group id, in the same order as
        /// removeDayExceptionFromDayExceptionGroup.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dayExceptionId;
        /// <summary>
        /// Header member; it is not part of the ordered body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayExceptionToDayExceptionGroupResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayExceptionToDayExceptionGroupResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getLogsByDate", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getLogsByDate {
        /// <summary>
        /// getLogsByDate has three ordered body members and no header: the access point first, then
        /// the range start and end.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// DateTime is a value type, so an unset start still goes out, as DateTime.MinValue.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime logEntryStartDate;
        /// <summary>
        /// Order 2 places the end after the start; like the start, its Kind decides the zone part
        /// that is written.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime logEntryEndDate;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getLogsByDateResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getLogsByDateResponse {
        /// <summary>
        /// Each logEntry element of the reply becomes one LogEntry, and the singular element name
        /// is repeated for every entry.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LogEntry[] logEntry;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getNewLogs", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getNewLogs {
        /// <summary>
        /// Unlike getLogsByDate, this request names only the access point and passes no date range.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getNewLogsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getNewLogsResponse {
        /// <summary>
        /// Uses the same flat logEntry element as getLogsByDateResponse, so both replies read
        /// entries in the same way.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LogEntry[] logEntry;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyAccessPointMode", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyAccessPointMode {
        /// <summary>
        /// The whole AccessPointMode is sent, the same body member that addAccessPointMode uses.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AccessPointMode accessPointMode;
        /// <summary>
        /// The request identifier is carried in the header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyAccessPointModeResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyAccessPointModeResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findDayExceptionGroups", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findDayExceptionGroups {
        /// <summary>
        /// Flattened into repeated dayExceptionGroupIds elements, one per id asked for.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] dayExceptionGroupIds;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findDayExceptionGroupsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findDayExceptionGroupsResponse {
        /// <summary>
        /// Each dayExceptionGroups element in the reply is read into one DayExceptionGroup.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DayExceptionGroup[] dayExceptionGroups;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayException", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayException {
        /// <summary>
        /// A single string naming the day exception to remove.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dayExceptionId;
        /// <summary>
        /// Header member carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayExceptionResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayExceptionResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findDayPeriods", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findDayPeriods {
        /// <summary>
        /// One dayPeriodIds element is written per id; a null array writes none.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] dayPeriodIds;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findDayPeriodsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findDayPeriodsResponse {
        /// <summary>
        /// The reply's dayPeriods elements fill this array in document order.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DayPeriod[] dayPeriods;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findAccessPointModes", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findAccessPointModes {
        /// <summary>
        /// Repeated accessPointModeIds elements, one per requested id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] accessPointModeIds;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findAccessPointModesResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findAccessPointModesResponse {
        /// <summary>
        /// Each accessPointModes element becomes one AccessPointMode.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AccessPointMode[] accessPointModes;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="deleteAllOrphanEntities", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class deleteAllOrphanEntities {
        /// <summary>
        /// The header is the only member, so the wrapper element of the body goes out empty.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="deleteAllOrphanEntitiesResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class deleteAllOrphanEntitiesResponse {
        /// <summary>
        /// Returned through a verbatim field named return; each return element of the reply is read
        /// as one orphanedEntities item, the type name as it stands.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public orphanedEntities[] @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="setAuthorizationTypeForAuthorization", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class setAuthorizationTypeForAuthorization {
        /// <summary>
        /// The authorization comes first here, while setNewScheduleInAuthorization puts the
        /// schedule id first.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string authorizationId;
        /// <summary>
        /// Order 1 places the type after the authorization id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AuthorizationType authorizationType;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="setAuthorizationTypeForAuthorizationResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class setAuthorizationTypeForAuthorizationResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="setNewScheduleInAuthorization", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class setNewScheduleInAuthorization {
        /// <summary>
        /// The schedule id comes first, reversing the order used in
        /// setAuthorizationTypeForAuthorization.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string scheduleId;
        /// <summary>
        /// Order 1 places the authorization id second.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string authorizationId;
        /// <summary>
        /// Header member outside the ordered body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="setNewScheduleInAuthorizationResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class setNewScheduleInAuthorizationResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getEntityIdCountForAccessPoint", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getEntityIdCountForAccessPoint {
        /// <summary>
        /// entityType is Order 0, ahead of the access point, the same order
        /// findEntityIdsForAccessPoint uses.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EntityType entityType;
        /// <summary>
        /// The access point id sits between the entity type and the flag.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// bool is a value type, so the flag is always written and goes out as false when left
        /// unset.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool allowDuplicates;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getEntityIdCountForAccessPointResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getEntityIdCountForAccessPointResponse {
        /// <summary>
        /// The count comes back as a long in a single count element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long count;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findUsers", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findUsers {
        /// <summary>
        /// One userIds element is written per id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] userIds;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findUsersResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findUsersResponse {
        /// <summary>
        /// Each users element of the reply becomes one User.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public User[] users;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="deviceSpecificCommand", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class deviceSpecificCommand {
        /// <summary>
        /// The access point comes first, then the command type.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// Order 1 places the command type after the access point id; the reply carries nothing but
        /// its wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceSpecificCommandType deviceSpecificCommandType;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="deviceSpecificCommandResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class deviceSpecificCommandResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="reloadAccessPointProvisioningData", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class reloadAccessPointProvisioningData {
        /// <summary>
        /// A single access point id; an empty wrapper comes back in reply.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// Unlike the lock, unlock and reset requests, this one carries a requestId header.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="reloadAccessPointProvisioningDataResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class reloadAccessPointProvisioningDataResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeUsersFromAuthorization", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeUsersFromAuthorization {
        /// <summary>
        /// The array keeps the singular element name, so each user id is its own userId element
        /// ahead of the authorization id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] userId;
        /// <summary>
        /// Order 1 places the authorization after every userId element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string authorizationId;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeUsersFromAuthorizationResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeUsersFromAuthorizationResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayPeriod", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayPeriod {
        /// <summary>
        /// A single string naming the day period to remove.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dayPeriodId;
        /// <summary>
        /// Header member; the body holds only dayPeriodId.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayPeriodResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayPeriodResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="unlock", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class unlock {
        /// <summary>
        /// unlock carries only the access point id, with no header; its reply is an empty wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="unlockResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class unlockResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayExceptionGroupFromSchedule", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayExceptionGroupFromSchedule {
        /// <summary>
        /// The schedule id comes first, the same order as addDayExceptionGroupToSchedule.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string scheduleId;
        /// <summary>
        /// Order 1 places the group id second.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dayExceptionGroupId;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayExceptionGroupFromScheduleResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayExceptionGroupFromScheduleResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getDateTime", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getDateTime {
        /// <summary>
        /// Only the access point is named; the time comes back in the reply.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getDateTimeResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getDateTimeResponse {
        /// <summary>
        /// Read from the element named return. A reply without a zone part yields a DateTime of
        /// Unspecified Kind under the round-trip mode.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findEntityIdsForAccessPoint", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findEntityIdsForAccessPoint {
        /// <summary>
        /// The same three ordered body members as getEntityIdCountForAccessPoint, so the two
        /// requests differ only in wrapper name and reply.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EntityType entityType;
        /// <summary>
        /// Order 1 keeps the access point between the entity type and the flag.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// Always written; false when not set.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool allowDuplicates;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findEntityIdsForAccessPointResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findEntityIdsForAccessPointResponse {
        /// <summary>
        /// Each entity element in the reply is one id string, the same flat element name the
        /// get*Ids replies use.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] entity;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getAuthorizationIds", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getAuthorizationIds {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getAuthorizationIdsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getAuthorizationIdsResponse {
        /// <summary>
        /// getAuthorizationIds sends an empty wrapper; the ids come back as repeated entity
        /// elements.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] entity;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayPeriodToSchedule", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayPeriodToSchedule {
        /// <summary>
        /// The schedule comes first, then the day period to add to it, the same order as
        /// removeDayPeriodFromSchedule.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string scheduleId;
        /// <summary>
        /// Order 1 places dayPeriodId second.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dayPeriodId;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayPeriodToScheduleResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayPeriodToScheduleResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addUsersToAuthorization", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addUsersToAuthorization {
        /// <summary>
        /// Repeated userId elements, one per user, all written ahead of the authorization id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] userId;
        /// <summary>
        /// Order 1 places the authorization id after the users.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string authorizationId;
        /// <summary>
        /// Header member outside the ordered body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addUsersToAuthorizationResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addUsersToAuthorizationResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addAccessPointMode", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addAccessPointMode {
        /// <summary>
        /// A full AccessPointMode goes out as one accessPointMode element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AccessPointMode accessPointMode;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addAccessPointModeResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addAccessPointModeResponse {
        /// <summary>
        /// The string the service returns, read from the element named return.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayPeriod", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayPeriod {
        /// <summary>
        /// The same DayPeriod body member that modifyDayPeriod uses.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DayPeriod dayPeriod;
        /// <summary>
        /// Header member; the body holds only the day period.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayPeriodResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayPeriodResponse {
        /// <summary>
        /// The reply's return element as a string; modifyDayPeriodResponse has none.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getDayExceptionIds", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getDayExceptionIds {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getDayExceptionIdsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getDayExceptionIdsResponse {
        /// <summary>
        /// getDayExceptionIds sends an empty wrapper, and each entity element in the reply is one
        /// id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] entity;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayExceptionGroup", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayExceptionGroup {
        /// <summary>
        /// The same body member as modifyDayExceptionGroup, inside the addDayExceptionGroup
        /// wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DayExceptionGroup dayExceptionGroup;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayExceptionGroupResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayExceptionGroupResponse {
        /// <summary>
        /// The returned string, read from the element named return.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getUserIds", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getUserIds {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getUserIdsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getUserIdsResponse {
        /// <summary>
        /// getUserIds sends an empty wrapper; the user ids come back as repeated entity elements.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] entity;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyDayException", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyDayException {
        /// <summary>
        /// A full DayException object, as in addDayException.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DayException dayException;
        /// <summary>
        /// Header member outside the body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyDayExceptionResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyDayExceptionResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="reset", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class reset {
        /// <summary>
        /// reset names only the access point and carries no requestId header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="resetResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class resetResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getScheduleIds", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getScheduleIds {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getScheduleIdsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getScheduleIdsResponse {
        /// <summary>
        /// getScheduleIds sends an empty wrapper; each entity element of the reply is one schedule
        /// id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] entity;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeAllAuthorizationsFromAccessPoint", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeAllAuthorizationsFromAccessPoint {
        /// <summary>
        /// A single access point id; the authorizations themselves are not listed in the request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeAllAuthorizationsFromAccessPointResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeAllAuthorizationsFromAccessPointResponse {
        /// <summary>
        /// Unlike most remove replies, which are empty, this one returns a string array, one return
        /// element per string.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayExceptionFromDayExceptionGroup", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayExceptionFromDayExceptionGroup {
        /// <summary>
        /// The group comes first, then the exception, matching addDayExceptionToDayExceptionGroup.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dayExceptionGroupId;
        /// <summary>
        /// Order 1 places the exception id second.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dayExceptionId;
        /// <summary>
        /// Header member; it is not part of the ordered body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayExceptionFromDayExceptionGroupResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayExceptionFromDayExceptionGroupResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getAccessPointModeIds", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getAccessPointModeIds {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getAccessPointModeIdsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getAccessPointModeIdsResponse {
        /// <summary>
        /// getAccessPointModeIds sends an empty wrapper, and the mode ids come back as repeated
        /// entity elements.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] entity;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addAccessPointsToAuthorization", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addAccessPointsToAuthorization {
        /// <summary>
        /// As in removeAccessPointsFromAuthorization, each id in the array becomes its own
        /// accessPointId element ahead of the authorization id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] accessPointId;
        /// <summary>
        /// Order 1 places the authorization id after all access point ids.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string authorizationId;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addAccessPointsToAuthorizationResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addAccessPointsToAuthorizationResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifySchedule", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifySchedule {
        /// <summary>
        /// The same Schedule body member as addSchedule; only the wrapper name and the reply
        /// differ.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Schedule schedule;
        /// <summary>
        /// Header member outside the ordered body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyScheduleResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyScheduleResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeUserCascading", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeUserCascading {
        /// <summary>
        /// A single user id; removeUser carries the same body under a different wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string userId;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeUserCascadingResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeUserCascadingResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addUser", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addUser {
        /// <summary>
        /// The full User object, the same body member as modifyUser.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public User user;
        /// <summary>
        /// Header member; the body holds only the user.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addUserResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addUserResponse {
        /// <summary>
        /// The string the service returns for the added user, read from the return element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayExceptionGroupToSchedule", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayExceptionGroupToSchedule {
        /// <summary>
        /// The schedule id comes first, the same order as removeDayExceptionGroupFromSchedule.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string scheduleId;
        /// <summary>
        /// Order 1 places the group id second.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dayExceptionGroupId;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayExceptionGroupToScheduleResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayExceptionGroupToScheduleResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="clearAll", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class clearAll {
        /// <summary>
        /// Like deleteAllOrphanEntities, clearAll carries only the header, and its body wrapper
        /// goes out empty.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="clearAllResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class clearAllResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addSchedule", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addSchedule {
        /// <summary>
        /// The full Schedule object goes out as one schedule element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Schedule schedule;
        /// <summary>
        /// Header member outside the body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addScheduleResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addScheduleResponse {
        /// <summary>
        /// The returned string, read from the element named return.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getDayExceptionGroupIds", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getDayExceptionGroupIds {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getDayExceptionGroupIdsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getDayExceptionGroupIdsResponse {
        /// <summary>
        /// getDayExceptionGroupIds sends an empty wrapper; each entity element of the reply is one
        /// group id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] entity;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayExceptionGroup", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayExceptionGroup {
        /// <summary>
        /// A single string naming the group to remove.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dayExceptionGroupId;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeDayExceptionGroupResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeDayExceptionGroupResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyUser", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyUser {
        /// <summary>
        /// The full User, the same body member that addUser sends.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public User user;
        /// <summary>
        /// Header member; modifyUserResponse carries back only its wrapper.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyUserResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyUserResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayException", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayException {
        /// <summary>
        /// The full DayException, the same body member as modifyDayException.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DayException dayException;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addDayExceptionResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addDayExceptionResponse {
        /// <summary>
        /// The string the service returns, read from the return element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeUser", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeUser {
        /// <summary>
        /// The same userId body member as removeUserCascading, under the removeUser wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string userId;
        /// <summary>
        /// Header member outside the body.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeUserResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeUserResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="uploadBulkProvisioningDataFile", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class uploadBulkProvisioningDataFile {
        /// <summary>
        /// The XmlSerializer writes a byte array as base64 text in one arg0 element, so the whole
        /// file is held in memory and sent in a single message.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] arg0;
        /// <summary>
        /// Order 1 places the import type after the file content. This request carries no requestId
        /// header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bulkImportType bulkImportType;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="uploadBulkProvisioningDataFileResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class uploadBulkProvisioningDataFileResponse {
        /// <summary>
        /// bool is a value type, so the reply's return element is read into true or false.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyAuthorization", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyAuthorization {
        /// <summary>
        /// The full Authorization, the same body member as addAuthorization.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Authorization authorization;
        /// <summary>
        /// Header carrying the request identifier.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyAuthorizationResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class modifyAuthorizationResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findDayExceptions", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findDayExceptions {
        /// <summary>
        /// One dayExceptionIds element is written per id asked for.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] dayExceptionIds;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findDayExceptionsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findDayExceptionsResponse {
        /// <summary>
        /// Each dayExceptions element of the reply becomes one DayException, in document order.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DayException[] dayExceptions;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="lock", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class @lock {
        /// <summary>
        /// The class name is escaped with @ because lock is a C# keyword, while the wrapper element
        /// is still named lock. The request carries only the access point id and no header.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="lockResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class lockResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addOrUpdateCardholder", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addOrUpdateCardholder {
        /// <summary>
        /// The Cardholder goes first, Order 0, followed by the event type.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Cardholder cardholder;
        /// <summary>
        /// Order 1 places the event type after the cardholder element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DsrEntityEventType cardholderEvent;
        /// <summary>
        /// Header carrying the request identifier; the reply is an empty wrapper.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
        public DsrUUID requestId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addOrUpdateCardholderResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addOrUpdateCardholderResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getDayPeriodIds", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getDayPeriodIds {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getDayPeriodIdsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getDayPeriodIdsResponse {
        /// <summary>
        /// getDayPeriodIds sends an empty wrapper, and each entity element of the reply is one day
        /// period id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] entity;
    }
}
