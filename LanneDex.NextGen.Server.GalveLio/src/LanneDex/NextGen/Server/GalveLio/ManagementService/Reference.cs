// The log enums below are the DSR callback service's (its log entries' code, family and origin type);
// the management interface uses none of them.
namespace LanneDex.NextGen.Server.GalveLio.DsrCallbackService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum LogCode {
        
        PROPRIETARY,
        
        DOOR_FORCED,
        
        DOOR_HELD,
        
        DOOR_BOLTTHROWN,
        
        DOOR_BOLTRETRACTED,
        
        MODE_PROGRAMMING,
        
        MODE_LOCKOUT,
        
        MODE_LOCKOUT_TIMED,
        
        MODE_LOCKOUT_USER,
        
        MODE_RELOCK,
        
        MODE_EMERGENCY,
        
        MODE_PANIC,
        
        MODE_RESET,
        
        MODE_NORMAL,
        
        MODE_PASSAGE,
        
        MODE_PASSAGE_TIMED,
        
        MODE_PASSAGE_USER,
        
        MODE_LOCKED,
        
        MODE_LOCKED_TIMED,
        
        MODE_LOCKED_USER,
        
        MODE_SECURED,
        
        MODE_PANIC_END,
        
        BATTERY_DEPLETED,
        
        BATTERY_REPLACED,
        
        BATTERY_CRITICAL,
        
        BATTERY_WARN,
        
        BATTERY_CHECK_ERROR,
        
        USER_MODIFY,
        
        USER_REVOKE,
        
        USER_ADD,
        
        USER_BADTIME,
        
        USER_INVALID,
        
        USER_OK,
        
        ACCESS_DENIED,
        
        ACCESS_DENIED_INVALID_PIN,
        
        ACCESS_DENIED_SCHEDULE,
        
        ACCESS_DENIED_LOCKOUT,
        
        ACCESS_DENIED_BOLTED,
        
        ACCESS_DENIED_EXPIRED,
        
        ACCESS_DENIED_BUSY,
        
        ACCESS_DENIED_SUSPENDED,
        
        ACCESS_DENIED_PANIC,
        
        ACCESS_DENIED_PASSAGE,
        
        ACCESS_GRANTED,
        
        ACCESS_GRANTED_REMOTEUNLOCK,
        
        ACCESS_GRANTED_ONE_TIME_USER,
        
        ACCESS_GRANTED_NOTIFY,
        
        ACCESS_GRANTED_DEADBOLT_OVERRIDE,
        
        ACCESS_KEYOVERRIDE,
        
        ACCESS_INVALIDENTRY,
        
        AUTHORIZATION_SUCCESS_COMMUSER,
        
        AUTHORIZATION_DENY_COMMUSER,
        
        AUTHORIZATION_SUCCESS_MASTER,
        
        AUTHORIZATION_FAIL_MASTER,
        
        LOG_LOGCLEARED,
        
        LOG_LOGWRAPPED,
        
        FIRMWARE_UPDATE_ABORT,
        
        FIRMWARE_UPDATE_ERROR,
        
        FIRMWARE_UPDATE_TIMEOUT,
        
        FIRMWARE_UPDATE_SUCCESS,
        
        FIRMWARE_UPDATE_FAIL,
        
        DB_USERDB_RESET,
        
        DB_USERDB_RESET_USER,
        
        CLOCK_DATETIMESET,
        
        CLOCK_DSTFORWARD,
        
        CLOCK_DSTBACK,
        
        CLOCK_ERROR,
        
        CLOCK_RESET,
        
        NVRAM_CLEAR,
        
        NVRAM_OK,
        
        NVRAM_CLEAR_USER,
        
        NVRAM_LAYUT_CHANGED,
        
        NVRAM_CHECKSUM,
        
        HW_MORTISE_ERROR,
        
        HW_POWER_ERROR,
        
        HW_DPAC_ERROR,
        
        COMMUNICATION_ERROR,
        
        COMMUNICATION_TIMEOUT,
        
        COMMUNICATION_HW_DISABLED,
        
        COMMUNICATION_START,
        
        COMMUNICATION_END,
        
        RESET_PERFORMED,
        
        REMOTE_AUTHORIZATION_REQUEST,
        
        RXOVERRUN,
        
        ACCESSPOINT_RXHELD,
        
        ACCESSPOINT_DELETED,
        
        ACCESSPOINT_CREATED,
        
        ACCESSPOINT_REPLACED,
        
        ACCESSPOINT_CONFIRMED,
        
        ACCESSPOINT_UNCONFIRMED,
        
        ACCESSPOINT_ONLINE,
        
        ACCESSPOINT_OFFLINE,
        
        ACCESSPOINT_REQUEST_CLOCK_RESET,
        
        INTERNAL_ERROR,
        
        LOG_RETRIEVED,
        
        FIRMWARE_TAMPERED,
        
        LOCK_TAMPERED,
        
        AUDIT_LOG,
        
        MISSED_CALLBACKS_FROM_DSR,
        
        INTEGRITY_CHECK_FAILED,
        
        PRESENT_ON_BLACKLIST,
        
        BLACKLIST_CLEARED,
        
        BLACKLIST_LOADED,
        
        ESCAPE_RETURN_START,
        
        ESCAPE_RETURN_END,
        
        ACCESSPOINT_ENABLE_ENHANCED_MODE,
        
        ACCESSPOINT_DISABLE_ENHANCED_MODE,
        
        ACCESSPOINT_CHANGE_POWER_TYPE,
        
        BULK_IMPORT_STATUS,
        
        PRIVACY_START,
        
        PRIVACY_END,
        
        ACCESS_DENIED_PRIVACY,
        
        DOOR_OPEN,
        
        DOOR_CLOSE,
        
        DOOR_EXIT,
        
        ACCESS_DENIED_NOTACTIVATED,
        
        ACCESS_DENIED_DEACTIVATED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum LogFamily {
        
        ACCESS,
        
        ALARM,
        
        GENERAL,
        
        AUDIT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0")]
    public enum LogOriginType {
        
        CONTROLLER,
        
        DOOR,
        
        EXTENSION,
        
        DSR,
        
        CYLINDER,
        
        KEY,
    }
    
}

namespace LanneDex.NextGen.Server.GalveLio.ManagementService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", ConfigurationName="ManagementService.ManagementInterface")]
    public interface ManagementInterface {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getSupportedCredentialFormatsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getSupportedCredentialFormatsResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getSupportedCredentialFormats/Faul" +
            "t/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getSupportedCredentialFormatsResponse getSupportedCredentialFormats(getSupportedCredentialFormats request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getSupportedCredentialFormatsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getSupportedCredentialFormatsResp" +
            "onse")]
        System.Threading.Tasks.Task<getSupportedCredentialFormatsResponse> getSupportedCredentialFormatsAsync(getSupportedCredentialFormats request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAccessPointsOnlineRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAccessPointsOnlineRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAccessPointsOnline/Faul" +
            "t/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="accessPoints")]
        listAccessPointsOnlineResponse listAccessPointsOnline(listAccessPointsOnline request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAccessPointsOnlineRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAccessPointsOnlineRespons" +
            "e")]
        System.Threading.Tasks.Task<listAccessPointsOnlineResponse> listAccessPointsOnlineAsync(listAccessPointsOnline request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/removeAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/removeAccessPointResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/removeAccessPoint/Fault/D" +
            "oorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        removeAccessPointResponse removeAccessPoint(removeAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/removeAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/removeAccessPointResponse")]
        System.Threading.Tasks.Task<removeAccessPointResponse> removeAccessPointAsync(removeAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/disableAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/disableAccessPointResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        disableAccessPointResponse disableAccessPoint(disableAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/disableAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/disableAccessPointResponse")]
        System.Threading.Tasks.Task<disableAccessPointResponse> disableAccessPointAsync(disableAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/unRegisterCallbackRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/unRegisterCallbackResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/unRegisterCallback/Faul" +
            "t/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        unRegisterCallbackResponse unRegisterCallback(unRegisterCallback request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/unRegisterCallbackRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/unRegisterCallbackResponse")]
        System.Threading.Tasks.Task<unRegisterCallbackResponse> unRegisterCallbackAsync(unRegisterCallback request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/findAccessPointBySerialNumberRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/findAccessPointBySerialN" +
            "umberResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/findAccessPointBySerialNumber/" +
            "Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="accessPointBySerialNumber")]
        findAccessPointBySerialNumberResponse findAccessPointBySerialNumber(findAccessPointBySerialNumber request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/findAccessPointBySerialNumberRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/findAccessPointBySerialN" +
            "umberResponse")]
        System.Threading.Tasks.Task<findAccessPointBySerialNumberResponse> findAccessPointBySerialNumberAsync(findAccessPointBySerialNumber request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getAccessPointTypesRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getAccessPointTypesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getAccessPointTypesResponse getAccessPointTypes(getAccessPointTypes request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getAccessPointTypesRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getAccessPointTypesResponse")]
        System.Threading.Tasks.Task<getAccessPointTypesResponse> getAccessPointTypesAsync(getAccessPointTypes request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAllAccessPointsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAllAccessPointsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="accessPoints")]
        listAllAccessPointsResponse listAllAccessPoints(listAllAccessPoints request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAllAccessPointsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAllAccessPointsResponse")]
        System.Threading.Tasks.Task<listAllAccessPointsResponse> listAllAccessPointsAsync(listAllAccessPoints request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listCallbackEndpointsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listCallbackEndpointsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listCallbackEndpoints/Fault" +
            "/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="accessPoints")]
        listCallbackEndpointsResponse listCallbackEndpoints(listCallbackEndpoints request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listCallbackEndpointsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listCallbackEndpointsResponse")]
        System.Threading.Tasks.Task<listCallbackEndpointsResponse> listCallbackEndpointsAsync(listCallbackEndpoints request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/disableEnhancedModeRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/disableEnhancedModeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        disableEnhancedModeResponse disableEnhancedMode(disableEnhancedMode request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/disableEnhancedModeRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/disableEnhancedModeResponse")]
        System.Threading.Tasks.Task<disableEnhancedModeResponse> disableEnhancedModeAsync(disableEnhancedMode request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/enableAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/enableAccessPointResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        enableAccessPointResponse enableAccessPoint(enableAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/enableAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/enableAccessPointResponse")]
        System.Threading.Tasks.Task<enableAccessPointResponse> enableAccessPointAsync(enableAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/clearAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/clearAccessPointResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/clearAccessPoint/Fault/D" +
            "oorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        clearAccessPointResponse clearAccessPoint(clearAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/clearAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/clearAccessPointResponse")]
        System.Threading.Tasks.Task<clearAccessPointResponse> clearAccessPointAsync(clearAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/registerCallbackRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/registerCallbackResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        registerCallbackResponse registerCallback(registerCallback request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/registerCallbackRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/registerCallbackResponse")]
        System.Threading.Tasks.Task<registerCallbackResponse> registerCallbackAsync(registerCallback request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/verifyAccessPointOnlineRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/verifyAccessPointOnlineRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/verifyAccessPointOnline/Fa" +
            "ult/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        verifyAccessPointOnlineResponse verifyAccessPointOnline(verifyAccessPointOnline request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/verifyAccessPointOnlineRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/verifyAccessPointOnlineRespo" +
            "nse")]
        System.Threading.Tasks.Task<verifyAccessPointOnlineResponse> verifyAccessPointOnlineAsync(verifyAccessPointOnline request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/confirmAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/confirmAccessPointResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/confirmAccessPoint/Fault" +
            "/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        confirmAccessPointResponse confirmAccessPoint(confirmAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/confirmAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/confirmAccessPointResponse")]
        System.Threading.Tasks.Task<confirmAccessPointResponse> confirmAccessPointAsync(confirmAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAccessPointsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAccessPointsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAccessPoints/Fault/D" +
            "oorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="accessPoints")]
        listAccessPointsResponse listAccessPoints(listAccessPoints request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAccessPointsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/listAccessPointsResponse")]
        System.Threading.Tasks.Task<listAccessPointsResponse> listAccessPointsAsync(listAccessPoints request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/replaceAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/replaceAccessPointResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        replaceAccessPointResponse replaceAccessPoint(replaceAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/replaceAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/replaceAccessPointResponse")]
        System.Threading.Tasks.Task<replaceAccessPointResponse> replaceAccessPointAsync(replaceAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/setAccessPointEndpointParamsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/setAccessPointEndp" +
            "ointParamsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/setAccessPointEndpointPara" +
            "ms/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAccessPointEndpointParamsResponse setAccessPointEndpointParams(setAccessPointEndpointParams request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/setAccessPointEndpointParamsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/setAccessPointEndp" +
            "ointParamsResponse")]
        System.Threading.Tasks.Task<setAccessPointEndpointParamsResponse> setAccessPointEndpointParamsAsync(setAccessPointEndpointParams request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getAccessPointStatusRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getAccessPointStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getAccessPointStatus/Fault" +
            "/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="accessPointStatus")]
        getAccessPointStatusResponse getAccessPointStatus(getAccessPointStatus request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getAccessPointStatusRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getAccessPointStatusResponse")]
        System.Threading.Tasks.Task<getAccessPointStatusResponse> getAccessPointStatusAsync(getAccessPointStatus request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getStatusRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="onlineSince")]
        getStatusResponse getStatus(getStatus request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getStatusRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getStatusResponse")]
        System.Threading.Tasks.Task<getStatusResponse> getStatusAsync(getStatus request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/addAndConfirmAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/addAndConfirmAccessPointR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/addAndConfirmAccessPoint/F" +
            "ault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        addAndConfirmAccessPointResponse addAndConfirmAccessPoint(addAndConfirmAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/addAndConfirmAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/addAndConfirmAccessPointR" +
            "esponse")]
        System.Threading.Tasks.Task<addAndConfirmAccessPointResponse> addAndConfirmAccessPointAsync(addAndConfirmAccessPoint request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getVersionInfoRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getVersionInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="versionInfo")]
        getVersionInfoResponse getVersionInfo(getVersionInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getVersionInfoRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/getVersionInfoResponse")]
        System.Threading.Tasks.Task<getVersionInfoResponse> getVersionInfoAsync(getVersionInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/enableEnhancedModeRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/enableEnhancedModeRespon" +
            "se")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        enableEnhancedModeResponse enableEnhancedMode(enableEnhancedMode request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/enableEnhancedModeRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/enableEnhancedModeRespon" +
            "se")]
        System.Threading.Tasks.Task<enableEnhancedModeResponse> enableEnhancedModeAsync(enableEnhancedMode request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/addReaderDescriptionRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/addReaderDescriptionRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/addReaderDescription/Fau" +
            "lt/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        addReaderDescriptionResponse addReaderDescription(addReaderDescription request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/addReaderDescriptionRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/ManagementInterface/addReaderDescriptionRes" +
            "ponse")]
        System.Threading.Tasks.Task<addReaderDescriptionResponse> addReaderDescriptionAsync(addReaderDescription request);
    }
}
