// The request and response message contracts of the DSR's ManagementInterface (the part of the service
// reference that the generated client and interface beside this file use), written from that client:
// each request carries the client method's parameters, each response its return value.
namespace LanneDex.NextGen.Server.GalveLio.ManagementService {
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSupportedCredentialFormats", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getSupportedCredentialFormats {
        /// <summary>
        /// Each class is one wrapped SOAP body: its WrapperName is the outer element, and each
        /// field becomes an unqualified child element in its Order position. Field names, wrapper
        /// names and Order values together make up the wire format, so renaming a field changes the
        /// element the body carries. Here the access point type is sent by its ID, and a null
        /// string writes no element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointTypeId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getSupportedCredentialFormatsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getSupportedCredentialFormatsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CredentialFormat[] @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="listAccessPointsOnline", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class listAccessPointsOnline {
        /// <summary>
        /// This parameter's element is accessPointType, while getSupportedCredentialFormats sends
        /// accessPointTypeId. Each must keep its own spelling, because the element name is what
        /// goes on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointType;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="listAccessPointsOnlineResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class listAccessPointsOnlineResponse {
        /// <summary>
        /// AccessPoint here resolves inside the ManagementService namespace, so it is not the
        /// DsrCallbackService AccessPoint class despite the same name. Objects of the two types
        /// cannot be used in place of each other.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AccessPoint[] accessPoints;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeAccessPoint", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeAccessPoint {
        /// <summary>
        /// Removal names the access point by ID. The response class has no members, so the reply
        /// carries no data back, and a completed call is the only result.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="removeAccessPointResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class removeAccessPointResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="disableAccessPoint", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class disableAccessPoint {
        /// <summary>
        /// Disabling, like enabling, clearing and the single access point status lookup below,
        /// takes just the access point ID; its response is empty as well.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="disableAccessPointResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class disableAccessPointResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="unRegisterCallback", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class unRegisterCallback {
        /// <summary>
        /// Its body matches registerCallback's: a single callbackURL element holding the URL as
        /// plain text.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string callbackURL;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="unRegisterCallbackResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class unRegisterCallbackResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findAccessPointBySerialNumber", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findAccessPointBySerialNumber {
        /// <summary>
        /// Looks an access point up by serial number instead of by ID. A null serialNumber is left
        /// out of the body, since the XmlSerializer writes no element for a null string.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string serialNumber;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findAccessPointBySerialNumberResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class findAccessPointBySerialNumberResponse {
        /// <summary>
        /// The field, its type and its element all share the lowercase name
        /// accessPointBySerialNumber, so the response body holds one element of that name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public accessPointBySerialNumber accessPointBySerialNumber;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getAccessPointTypes", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getAccessPointTypes {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getAccessPointTypesResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getAccessPointTypesResponse {
        /// <summary>
        /// Access point types come back as an array read from repeated return elements. This
        /// AccessPointType also belongs to the ManagementService namespace, not the callback one.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AccessPointType[] @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="listAllAccessPoints", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class listAllAccessPoints {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="listAllAccessPointsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class listAllAccessPointsResponse {
        /// <summary>
        /// listAllAccessPoints takes no parameters and, unlike listAccessPoints, filters by no
        /// type. Its result uses the same accessPoints element and AccessPoint item type.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AccessPoint[] accessPoints;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="listCallbackEndpoints", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class listCallbackEndpoints {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="listCallbackEndpointsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class listCallbackEndpointsResponse {
        /// <summary>
        /// The wire element is accessPoints although the items are CallbackEndpoint objects. The
        /// element name, not the item type, is what must match the body, so the name stays as
        /// written.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CallbackEndpoint[] accessPoints;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="disableEnhancedMode", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class disableEnhancedMode {
        /// <summary>
        /// Both applyToAll and accessPointIds are sent. As a non-nullable bool, applyToAll is
        /// written in every request, false included, and comes ahead of the ID list by its Order.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool applyToAll;
        /// <summary>
        /// Each ID becomes its own accessPointIds element with no wrapper, so three IDs give three
        /// sibling elements. A null array writes no elements at all.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] accessPointIds;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="disableEnhancedModeResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class disableEnhancedModeResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="enableAccessPoint", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class enableAccessPoint {
        /// <summary>
        /// Enabling is the counterpart of disableAccessPoint: the same single accessPointId element
        /// and the same empty reply.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="enableAccessPointResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class enableAccessPointResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="clearAccessPoint", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class clearAccessPoint {
        /// <summary>
        /// Clearing also takes only the ID and gets an empty reply.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="clearAccessPointResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class clearAccessPointResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="registerCallback", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class registerCallback {
        /// <summary>
        /// The URL sent here is where the DSR's newEvent and notifyUpdated calls go.
        /// DsrCallbackServiceHandler tells callers apart by their sender address, not by this URL.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string callbackURL;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="registerCallbackResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class registerCallbackResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="verifyAccessPointOnline", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class verifyAccessPointOnline {
        /// <summary>
        /// Takes one access point ID and gets back a single bool.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="verifyAccessPointOnlineResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class verifyAccessPointOnlineResponse {
        /// <summary>
        /// A missing return element leaves the bool false, the same as an explicit false reply.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="confirmAccessPoint", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class confirmAccessPoint {
        /// <summary>
        /// The ID is at Order 0 and the flag at Order 1, so the two elements are written in that
        /// sequence.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// confirmed is a non-nullable bool, so it is written in every request, whether false or
        /// true.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool confirmed;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="confirmAccessPointResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class confirmAccessPointResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="listAccessPoints", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class listAccessPoints {
        /// <summary>
        /// Lists access points filtered by a type given as plain text under the element
        /// accessPointType, the same element name listAccessPointsOnline uses. A null string writes
        /// no element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointType;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="listAccessPointsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class listAccessPointsResponse {
        /// <summary>
        /// The result shape matches listAllAccessPointsResponse and listAccessPointsOnlineResponse:
        /// one accessPoints field of AccessPoint items.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AccessPoint[] accessPoints;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="replaceAccessPoint", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class replaceAccessPoint {
        /// <summary>
        /// accessPointId picks the entry to change, and newSerialNumber follows it at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// The new serial number is sent as text; apart from the ID, nothing in the message ties it
        /// to the current entry.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string newSerialNumber;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="replaceAccessPointResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class replaceAccessPointResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="setAccessPointEndpointParams", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class setAccessPointEndpointParams {
        /// <summary>
        /// The ID comes first and the endpoint parameters second, as Order 0 and 1 set.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// A single EndpointParam object is written as one endpointParam element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EndpointParam endpointParam;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="setAccessPointEndpointParamsResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class setAccessPointEndpointParamsResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getAccessPointStatus", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getAccessPointStatus {
        /// <summary>
        /// A status query for one access point, keyed by ID. It differs from getStatus below, which
        /// has no parameters.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getAccessPointStatusResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getAccessPointStatusResponse {
        /// <summary>
        /// The status comes back as one accessPointStatus element, held in a field with the same
        /// lowercase name and type.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public accessPointStatus accessPointStatus;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getStatus", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getStatus {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getStatusResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getStatusResponse {
        /// <summary>
        /// getStatus takes no parameters; its reply holds one onlineSince element of type
        /// OnlineSince.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OnlineSince onlineSince;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addAndConfirmAccessPoint", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addAndConfirmAccessPoint {
        /// <summary>
        /// This request names its type field doorTypeId, where other requests here use
        /// accessPointTypeId or accessPointType. The spelling must stay as written.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doorTypeId;
        /// <summary>
        /// The serial number follows the type at Order 1. Both are strings, so a null one is simply
        /// left out of the body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string serialNumber;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addAndConfirmAccessPointResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addAndConfirmAccessPointResponse {
        /// <summary>
        /// The reply is one string, read from the return element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getVersionInfo", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getVersionInfo {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getVersionInfoResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class getVersionInfoResponse {
        /// <summary>
        /// Version details come back as one versionInfo element. getVersionInfo itself has no
        /// parameters, so its body is just the empty wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public versionInfo versionInfo;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="enableEnhancedMode", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class enableEnhancedMode {
        /// <summary>
        /// Same body as disableEnhancedMode: applyToAll, written in every request, then zero or
        /// more accessPointIds elements.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool applyToAll;
        /// <summary>
        /// As with disabling, a null ID array sends no accessPointIds elements, which leaves
        /// applyToAll alone in the body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] accessPointIds;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="enableEnhancedModeResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class enableEnhancedModeResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addReaderDescription", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addReaderDescription {
        /// <summary>
        /// accessPointId at Order 0 and readerName at Order 1 are both plain strings.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessPointId;
        /// <summary>
        /// The reader name is sent as given, and the reply carries no data.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string readerName;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="addReaderDescriptionResponse", WrapperNamespace="http://xml.assaabloy.com/dsr/2.0", IsWrapped=true)]
    public partial class addReaderDescriptionResponse {
    }
}
