namespace LanneDex.NextGen.Server.GalveLio.AccessControlService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://xml.assaabloy.com/dsr/2.0", ConfigurationName="AccessControlService.AccessControlInterface")]
    public interface AccessControlInterface {
        
        // CODEGEN: Generating message contract since message modifyDayExceptionGroup does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyDayExceptionGroupReq" +
            "uest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyDayExceptionGroupResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyDayExceptionGroup/Fa" +
            "ult/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        modifyDayExceptionGroupResponse modifyDayExceptionGroup(modifyDayExceptionGroup request);
        
        // CODEGEN: Generating message contract since message findSchedules does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findSchedulesRequest" +
            "", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findSchedulesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findSchedules/Fault/Doo" +
            "rServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="schedules")]
        findSchedulesResponse findSchedules(findSchedules request);
        
        // CODEGEN: Generating message contract since message removeSchedule does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeScheduleRequ" +
            "est", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeScheduleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeSchedule/Fault" +
            "/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeScheduleResponse removeSchedule(removeSchedule request);
        
        // CODEGEN: Generating message contract since message removeDayPeriodFromSchedule does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayPeriodFro" +
            "mScheduleRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayPeriodFromScheduleRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayPeriodFromSchedul" +
            "e/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeDayPeriodFromScheduleResponse removeDayPeriodFromSchedule(removeDayPeriodFromSchedule request);
        
        // CODEGEN: Generating message contract since message removeAccessPointMode does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAccessPointMo" +
            "deRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAccessPointModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAccessPointMode/" +
            "Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeAccessPointModeResponse removeAccessPointMode(removeAccessPointMode request);
        
        // CODEGEN: Generating message contract since message pulseOpen does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/pulseOpenRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/pulseOpenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/pulseOpen/Fault/Door" +
            "ServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        pulseOpenResponse pulseOpen(pulseOpen request);
        
        // CODEGEN: Generating message contract since message modifyDayPeriod does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyDayPeriodReq" +
            "uest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyDayPeriodResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyDayPeriod/Fa" +
            "ult/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        modifyDayPeriodResponse modifyDayPeriod(modifyDayPeriod request);
        
        // CODEGEN: Generating message contract since message setDateTime does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/setDateTimeRequest" +
            "", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/setDateTimeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/setDateTime/Fault/Doo" +
            "rServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        setDateTimeResponse setDateTime(setDateTime request);
        
        // CODEGEN: Generating message contract since message findAuthorizations does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findAuthorizationsR" +
            "equest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findAuthorizationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findAuthorizations/F" +
            "ault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="authorizations")]
        findAuthorizationsResponse findAuthorizations(findAuthorizations request);
        
        // CODEGEN: Generating message contract since message removeAccessPointsFromAuthorization does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAccessPointsF" +
            "romAuthorizationRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAccessPointsFromAuth" +
            "orizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAccessPointsFro" +
            "mAuthorization/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeAccessPointsFromAuthorizationResponse removeAccessPointsFromAuthorization(removeAccessPointsFromAuthorization request);
        
        // CODEGEN: Generating message contract since message removeAuthorization does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAuthorizatio" +
            "nRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAuthorizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAuthorizatio" +
            "n/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeAuthorizationResponse removeAuthorization(removeAuthorization request);
        
        // CODEGEN: Generating message contract since message addAuthorization does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addAuthorizationRe" +
            "quest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addAuthorizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addAuthorization/Fa" +
            "ult/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        addAuthorizationResponse addAuthorization(addAuthorization request);
        
        // CODEGEN: Generating message contract since message addDayExceptionToDayExceptionGroup does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayExceptionToDay" +
            "ExceptionGroupRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayExceptionToDayExcep" +
            "tionGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayExceptionToDayExc" +
            "eptionGroup/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        addDayExceptionToDayExceptionGroupResponse addDayExceptionToDayExceptionGroup(addDayExceptionToDayExceptionGroup request);
        
        // CODEGEN: Generating message contract since message getLogsByDate does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getLogsByDateReque" +
            "st", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getLogsByDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getLogsByDate/Faul" +
            "t/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="logEntry")]
        getLogsByDateResponse getLogsByDate(getLogsByDate request);
        
        // CODEGEN: Generating message contract since message getNewLogs does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getNewLogsRequest" +
            "", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getNewLogsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getNewLogs/Fault/" +
            "DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="logEntry")]
        getNewLogsResponse getNewLogs(getNewLogs request);
        
        // CODEGEN: Generating message contract since message modifyAccessPointMode does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyAccessPointM" +
            "odeRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyAccessPointModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyAccessPoint" +
            "Mode/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        modifyAccessPointModeResponse modifyAccessPointMode(modifyAccessPointMode request);
        
        // CODEGEN: Generating message contract since message findDayExceptionGroups does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findDayExceptionGr" +
            "oupsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findDayExceptionGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findDayExceptionGro" +
            "ups/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="dayExceptionGroups")]
        findDayExceptionGroupsResponse findDayExceptionGroups(findDayExceptionGroups request);
        
        // CODEGEN: Generating message contract since message removeDayException does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayExceptionR" +
            "equest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayExceptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayException/" +
            "Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeDayExceptionResponse removeDayException(removeDayException request);
        
        // CODEGEN: Generating message contract since message findDayPeriods does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findDayPeriodsReque" +
            "st", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findDayPeriodsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findDayPeriods/Faul" +
            "t/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="dayPeriods")]
        findDayPeriodsResponse findDayPeriods(findDayPeriods request);
        
        // CODEGEN: Generating message contract since message findAccessPointModes does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findAccessPointMode" +
            "sRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findAccessPointModesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findAccessPointMod" +
            "es/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="accessPointModes")]
        findAccessPointModesResponse findAccessPointModes(findAccessPointModes request);
        
        // CODEGEN: Generating message contract since message deleteAllOrphanEntities does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/deleteAllOrphanEnti" +
            "tiesRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/deleteAllOrphanEntitiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/deleteAllOrphanEnti" +
            "ties/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        deleteAllOrphanEntitiesResponse deleteAllOrphanEntities(deleteAllOrphanEntities request);
        
        // CODEGEN: Generating message contract since message setAuthorizationTypeForAuthorization does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/setAuthorizationTyp" +
            "eForAuthorizationRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/setAuthorizationTypeForA" +
            "uthorizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/setAuthorizationTyp" +
            "eForAuthorization/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        setAuthorizationTypeForAuthorizationResponse setAuthorizationTypeForAuthorization(setAuthorizationTypeForAuthorization request);
        
        // CODEGEN: Generating message contract since message setNewScheduleInAuthorization does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/setNewScheduleInAut" +
            "horizationRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/setNewScheduleInAuthorizationR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/setNewSchedul" +
            "eInAuthorization/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        setNewScheduleInAuthorizationResponse setNewScheduleInAuthorization(setNewScheduleInAuthorization request);
        
        // CODEGEN: Generating message contract since message getEntityIdCountForAccessPoint does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getEntityIdCountForA" +
            "ccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getEntityIdCountForAccessPoint" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getEntityIdCoun" +
            "tForAccessPoint/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="count")]
        getEntityIdCountForAccessPointResponse getEntityIdCountForAccessPoint(getEntityIdCountForAccessPoint request);
        
        // CODEGEN: Generating message contract since message findUsers does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findUsersRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findUsers/Fault/DoorS" +
            "erviceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="users")]
        findUsersResponse findUsers(findUsers request);
        
        // CODEGEN: Generating message contract since message deviceSpecificCommand does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/deviceSpecificComman" +
            "dRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/deviceSpecificCommandResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/deviceSpecificComma" +
            "nd/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        deviceSpecificCommandResponse deviceSpecificCommand(deviceSpecificCommand request);
        
        // CODEGEN: Generating message contract since message reloadAccessPointProvisioningData does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/reloadAccessPointP" +
            "rovisioningDataRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/reloadAccessPointProvision" +
            "ingDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/reloadAccessPoin" +
            "tProvisioningData/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        reloadAccessPointProvisioningDataResponse reloadAccessPointProvisioningData(reloadAccessPointProvisioningData request);
        
        // CODEGEN: Generating message contract since message removeUsersFromAuthorization does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeUsersFromAut" +
            "horizationRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeUsersFromAuthorizationR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeUsersFro" +
            "mAuthorization/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeUsersFromAuthorizationResponse removeUsersFromAuthorization(removeUsersFromAuthorization request);
        
        // CODEGEN: Generating message contract since message removeDayPeriod does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayPeriodReq" +
            "uest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayPeriodResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayPeriod/Fa" +
            "ult/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeDayPeriodResponse removeDayPeriod(removeDayPeriod request);
        
        // CODEGEN: Generating message contract since message unlock does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/unlockRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/unlockResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/unlock/Fault/DoorS" +
            "erviceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        unlockResponse unlock(unlock request);
        
        // CODEGEN: Generating message contract since message removeDayExceptionGroupFromSchedule does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayException" +
            "GroupFromScheduleRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayExceptionGroup" +
            "FromScheduleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayExcep" +
            "tionGroupFromSchedule/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeDayExceptionGroupFromScheduleResponse removeDayExceptionGroupFromSchedule(removeDayExceptionGroupFromSchedule request);
        
        // CODEGEN: Generating message contract since message getDateTime does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDateTimeRequest" +
            "", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDateTimeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDateTime/Fault/" +
            "DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getDateTimeResponse getDateTime(getDateTime request);
        
        // CODEGEN: Generating message contract since message findEntityIdsForAccessPoint does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findEntityIdsForAcc" +
            "essPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findEntityIdsForAccessPointRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findEntityIdsFor" +
            "AccessPoint/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="entity")]
        findEntityIdsForAccessPointResponse findEntityIdsForAccessPoint(findEntityIdsForAccessPoint request);
        
        // CODEGEN: Generating message contract since message getAuthorizationIds does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getAuthorizationIdsR" +
            "equest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getAuthorizationIdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getAuthorizatio" +
            "nIds/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="entity")]
        getAuthorizationIdsResponse getAuthorizationIds(getAuthorizationIds request);
        
        // CODEGEN: Generating message contract since message addDayPeriodToSchedule does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayPeriodToSched" +
            "uleRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayPeriodToScheduleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayPeriodToSc" +
            "hedule/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        addDayPeriodToScheduleResponse addDayPeriodToSchedule(addDayPeriodToSchedule request);
        
        // CODEGEN: Generating message contract since message addUsersToAuthorization does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addUsersToAuthoriza" +
            "tionRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addUsersToAuthorizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addUsersToAut" +
            "horization/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        addUsersToAuthorizationResponse addUsersToAuthorization(addUsersToAuthorization request);
        
        // CODEGEN: Generating message contract since message addAccessPointMode does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addAccessPointMode" +
            "Request", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addAccessPointModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addAccessPoint" +
            "Mode/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        addAccessPointModeResponse addAccessPointMode(addAccessPointMode request);
        
        // CODEGEN: Generating message contract since message addDayPeriod does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayPeriodRequest" +
            "", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayPeriodResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayPeriod/Faul" +
            "t/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        addDayPeriodResponse addDayPeriod(addDayPeriod request);
        
        // CODEGEN: Generating message contract since message getDayExceptionIds does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDayExceptionIds" +
            "Request", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDayExceptionIdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDayExceptio" +
            "nIds/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="entity")]
        getDayExceptionIdsResponse getDayExceptionIds(getDayExceptionIds request);
        
        // CODEGEN: Generating message contract since message addDayExceptionGroup does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayExceptionGro" +
            "upRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayExceptionGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayExceptio" +
            "nGroup/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        addDayExceptionGroupResponse addDayExceptionGroup(addDayExceptionGroup request);
        
        // CODEGEN: Generating message contract since message getUserIds does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getUserIdsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getUserIdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getUserIds/Fault" +
            "/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="entity")]
        getUserIdsResponse getUserIds(getUserIds request);
        
        // CODEGEN: Generating message contract since message modifyDayException does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyDayExceptionR" +
            "equest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyDayExceptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyDayExcepti" +
            "on/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        modifyDayExceptionResponse modifyDayException(modifyDayException request);
        
        // CODEGEN: Generating message contract since message reset does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/resetRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/resetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/reset/Fault/D" +
            "oorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        resetResponse reset(reset request);
        
        // CODEGEN: Generating message contract since message getScheduleIds does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getScheduleIdsRequ" +
            "est", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getScheduleIdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getScheduleIds/Fa" +
            "ult/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="entity")]
        getScheduleIdsResponse getScheduleIds(getScheduleIds request);
        
        // CODEGEN: Generating message contract since message removeAllAuthorizationsFromAccessPoint does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAllAuthoriza" +
            "tionsFromAccessPointRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAllAuthorizati" +
            "onsFromAccessPointResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeAllAutho" +
            "rizationsFromAccessPoint/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        removeAllAuthorizationsFromAccessPointResponse removeAllAuthorizationsFromAccessPoint(removeAllAuthorizationsFromAccessPoint request);
        
        // CODEGEN: Generating message contract since message removeDayExceptionFromDayExceptionGroup does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayException" +
            "FromDayExceptionGroupRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayException" +
            "FromDayExceptionGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayExcep" +
            "tionFromDayExceptionGroup/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeDayExceptionFromDayExceptionGroupResponse removeDayExceptionFromDayExceptionGroup(removeDayExceptionFromDayExceptionGroup request);
        
        // CODEGEN: Generating message contract since message getAccessPointModeIds does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getAccessPointModeI" +
            "dsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getAccessPointModeIdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getAccessPoint" +
            "ModeIds/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="entity")]
        getAccessPointModeIdsResponse getAccessPointModeIds(getAccessPointModeIds request);
        
        // CODEGEN: Generating message contract since message addAccessPointsToAuthorization does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addAccessPointsToA" +
            "uthorizationRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addAccessPointsToAuthorizatio" +
            "nResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addAccessPoints" +
            "ToAuthorization/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        addAccessPointsToAuthorizationResponse addAccessPointsToAuthorization(addAccessPointsToAuthorization request);
        
        // CODEGEN: Generating message contract since message modifySchedule does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyScheduleReque" +
            "st", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyScheduleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifySchedule/F" +
            "ault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        modifyScheduleResponse modifySchedule(modifySchedule request);
        
        // CODEGEN: Generating message contract since message removeUserCascading does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeUserCascading" +
            "Request", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeUserCascadingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeUserCasca" +
            "ding/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeUserCascadingResponse removeUserCascading(removeUserCascading request);
        
        // CODEGEN: Generating message contract since message addUser does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addUserRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addUser/Fault/D" +
            "oorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        addUserResponse addUser(addUser request);
        
        // CODEGEN: Generating message contract since message addDayExceptionGroupToSchedule does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayExceptionGroup" +
            "ToScheduleRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayExceptionGroupToSchedule" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayExceptio" +
            "nGroupToSchedule/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        addDayExceptionGroupToScheduleResponse addDayExceptionGroupToSchedule(addDayExceptionGroupToSchedule request);
        
        // CODEGEN: Generating message contract since message clearAll does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/clearAllRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/clearAllResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        clearAllResponse clearAll(clearAll request);
        
        // CODEGEN: Generating message contract since message addSchedule does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addScheduleRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addScheduleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addSchedule/Fault" +
            "/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        addScheduleResponse addSchedule(addSchedule request);
        
        // CODEGEN: Generating message contract since message getDayExceptionGroupIds does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDayExceptionGro" +
            "upIdsRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDayExceptionGroupIdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDayExceptio" +
            "nGroupIds/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="entity")]
        getDayExceptionGroupIdsResponse getDayExceptionGroupIds(getDayExceptionGroupIds request);
        
        // CODEGEN: Generating message contract since message removeDayExceptionGroup does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayException" +
            "GroupRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayExceptionGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeDayExcep" +
            "tionGroup/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeDayExceptionGroupResponse removeDayExceptionGroup(removeDayExceptionGroup request);
        
        // CODEGEN: Generating message contract since message modifyUser does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyUserRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyUser/Fault" +
            "/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        modifyUserResponse modifyUser(modifyUser request);
        
        // CODEGEN: Generating message contract since message addDayException does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayExceptionRequ" +
            "est", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayExceptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addDayException/" +
            "Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        addDayExceptionResponse addDayException(addDayException request);
        
        // CODEGEN: Generating message contract since message removeUser does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeUserRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/removeUser/Fault" +
            "/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        removeUserResponse removeUser(removeUser request);
        
        // CODEGEN: Generating message contract since message uploadBulkProvisioningDataFile does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/uploadBulkProvisioni" +
            "ngDataFileRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/uploadBulkProvisioningDataFileR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/uploadBulkProv" +
            "isioningDataFile/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        uploadBulkProvisioningDataFileResponse uploadBulkProvisioningDataFile(uploadBulkProvisioningDataFile request);
        
        // CODEGEN: Generating message contract since message modifyAuthorization does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyAuthorization" +
            "Request", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyAuthorizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/modifyAuthori" +
            "zation/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        modifyAuthorizationResponse modifyAuthorization(modifyAuthorization request);
        
        // CODEGEN: Generating message contract since message findDayExceptions does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findDayExceptionsR" +
            "equest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findDayExceptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/findDayExceptio" +
            "ns/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="dayExceptions")]
        findDayExceptionsResponse findDayExceptions(findDayExceptions request);
        
        // CODEGEN: Generating message contract since message lock does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/lockRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/lockResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/lock/Fault/Door" +
            "ServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        lockResponse @lock(@lock request);
        
        // CODEGEN: Generating message contract since message addOrUpdateCardholder does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addOrUpdateCardhold" +
            "erRequest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addOrUpdateCardholderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/addOrUpdateCardho" +
            "lder/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        addOrUpdateCardholderResponse addOrUpdateCardholder(addOrUpdateCardholder request);
        
        // CODEGEN: Generating message contract since message getDayPeriodIds does not have a body.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDayPeriodIdsRe" +
            "quest", ReplyAction="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDayPeriodIdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(DoorServiceRouterException), Action="http://xml.assaabloy.com/dsr/2.0/AccessControlInterface/getDayPeriodId" +
            "s/Fault/DoorServiceRouterException", Name="DoorServiceRouterException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="entity")]
        getDayPeriodIdsResponse getDayPeriodIds(getDayPeriodIds request);
    }
}
