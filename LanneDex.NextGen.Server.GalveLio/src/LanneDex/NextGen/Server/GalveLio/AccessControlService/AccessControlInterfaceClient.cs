namespace LanneDex.NextGen.Server.GalveLio.AccessControlService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AccessControlInterfaceClient : System.ServiceModel.ClientBase<AccessControlInterface>, AccessControlInterface {
        
        public AccessControlInterfaceClient() {
        }
        
        public AccessControlInterfaceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AccessControlInterfaceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AccessControlInterfaceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AccessControlInterfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayExceptionGroupResponse AccessControlInterface.modifyDayExceptionGroup(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayExceptionGroup request) {
            return base.Channel.modifyDayExceptionGroup(request);
        }
        
        public void modifyDayExceptionGroup(LanneDex.NextGen.Server.GalveLio.AccessControlService.DayExceptionGroup dayExceptionGroup, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayExceptionGroup inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayExceptionGroup();
            inValue.dayExceptionGroup = dayExceptionGroup;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayExceptionGroupResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).modifyDayExceptionGroup(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findSchedulesResponse AccessControlInterface.findSchedules(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findSchedules request) {
            return base.Channel.findSchedules(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.AccessControlService.Schedule[] findSchedules(string[] scheduleIds) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findSchedules inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findSchedules();
            inValue.scheduleIds = scheduleIds;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findSchedulesResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).findSchedules(inValue);
            return retVal.schedules;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeScheduleResponse AccessControlInterface.removeSchedule(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeSchedule request) {
            return base.Channel.removeSchedule(request);
        }
        
        public void removeSchedule(string schedule, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeSchedule inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeSchedule();
            inValue.schedule = schedule;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeScheduleResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeSchedule(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayPeriodFromScheduleResponse AccessControlInterface.removeDayPeriodFromSchedule(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayPeriodFromSchedule request) {
            return base.Channel.removeDayPeriodFromSchedule(request);
        }
        
        public void removeDayPeriodFromSchedule(string scheduleId, string dayPeriodId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayPeriodFromSchedule inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayPeriodFromSchedule();
            inValue.scheduleId = scheduleId;
            inValue.dayPeriodId = dayPeriodId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayPeriodFromScheduleResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeDayPeriodFromSchedule(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAccessPointModeResponse AccessControlInterface.removeAccessPointMode(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAccessPointMode request) {
            return base.Channel.removeAccessPointMode(request);
        }
        
        public void removeAccessPointMode(string accessPointModeId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAccessPointMode inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAccessPointMode();
            inValue.accessPointModeId = accessPointModeId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAccessPointModeResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeAccessPointMode(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.pulseOpenResponse AccessControlInterface.pulseOpen(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.pulseOpen request) {
            return base.Channel.pulseOpen(request);
        }
        
        public void pulseOpen(string accessPointId, long miliseconds) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.pulseOpen inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.pulseOpen();
            inValue.accessPointId = accessPointId;
            inValue.miliseconds = miliseconds;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.pulseOpenResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).pulseOpen(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayPeriodResponse AccessControlInterface.modifyDayPeriod(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayPeriod request) {
            return base.Channel.modifyDayPeriod(request);
        }
        
        public void modifyDayPeriod(LanneDex.NextGen.Server.GalveLio.AccessControlService.DayPeriod dayPeriod, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayPeriod inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayPeriod();
            inValue.dayPeriod = dayPeriod;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayPeriodResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).modifyDayPeriod(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setDateTimeResponse AccessControlInterface.setDateTime(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setDateTime request) {
            return base.Channel.setDateTime(request);
        }
        
        public void setDateTime(string accessPointId, System.DateTime date) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setDateTime inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setDateTime();
            inValue.accessPointId = accessPointId;
            inValue.date = date;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setDateTimeResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).setDateTime(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findAuthorizationsResponse AccessControlInterface.findAuthorizations(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findAuthorizations request) {
            return base.Channel.findAuthorizations(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.AccessControlService.Authorization[] findAuthorizations(string[] authorizationIds) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findAuthorizations inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findAuthorizations();
            inValue.authorizationIds = authorizationIds;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findAuthorizationsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).findAuthorizations(inValue);
            return retVal.authorizations;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAccessPointsFromAuthorizationResponse AccessControlInterface.removeAccessPointsFromAuthorization(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAccessPointsFromAuthorization request) {
            return base.Channel.removeAccessPointsFromAuthorization(request);
        }
        
        public void removeAccessPointsFromAuthorization(string[] accessPointId, string authorizationId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAccessPointsFromAuthorization inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAccessPointsFromAuthorization();
            inValue.accessPointId = accessPointId;
            inValue.authorizationId = authorizationId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAccessPointsFromAuthorizationResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeAccessPointsFromAuthorization(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAuthorizationResponse AccessControlInterface.removeAuthorization(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAuthorization request) {
            return base.Channel.removeAuthorization(request);
        }
        
        public void removeAuthorization(string authorization, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAuthorization inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAuthorization();
            inValue.authorization = authorization;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAuthorizationResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeAuthorization(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAuthorizationResponse AccessControlInterface.addAuthorization(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAuthorization request) {
            return base.Channel.addAuthorization(request);
        }
        
        public string addAuthorization(LanneDex.NextGen.Server.GalveLio.AccessControlService.Authorization authorization, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAuthorization inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAuthorization();
            inValue.authorization = authorization;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAuthorizationResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addAuthorization(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionToDayExceptionGroupResponse AccessControlInterface.addDayExceptionToDayExceptionGroup(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionToDayExceptionGroup request) {
            return base.Channel.addDayExceptionToDayExceptionGroup(request);
        }
        
        public void addDayExceptionToDayExceptionGroup(string dayExceptionGroupId, string dayExceptionId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionToDayExceptionGroup inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionToDayExceptionGroup();
            inValue.dayExceptionGroupId = dayExceptionGroupId;
            inValue.dayExceptionId = dayExceptionId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionToDayExceptionGroupResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addDayExceptionToDayExceptionGroup(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getLogsByDateResponse AccessControlInterface.getLogsByDate(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getLogsByDate request) {
            return base.Channel.getLogsByDate(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.AccessControlService.LogEntry[] getLogsByDate(string accessPointId, System.DateTime logEntryStartDate, System.DateTime logEntryEndDate) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getLogsByDate inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getLogsByDate();
            inValue.accessPointId = accessPointId;
            inValue.logEntryStartDate = logEntryStartDate;
            inValue.logEntryEndDate = logEntryEndDate;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getLogsByDateResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).getLogsByDate(inValue);
            return retVal.logEntry;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getNewLogsResponse AccessControlInterface.getNewLogs(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getNewLogs request) {
            return base.Channel.getNewLogs(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.AccessControlService.LogEntry[] getNewLogs(string accessPointId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getNewLogs inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getNewLogs();
            inValue.accessPointId = accessPointId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getNewLogsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).getNewLogs(inValue);
            return retVal.logEntry;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyAccessPointModeResponse AccessControlInterface.modifyAccessPointMode(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyAccessPointMode request) {
            return base.Channel.modifyAccessPointMode(request);
        }
        
        public void modifyAccessPointMode(LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessPointMode accessPointMode, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyAccessPointMode inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyAccessPointMode();
            inValue.accessPointMode = accessPointMode;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyAccessPointModeResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).modifyAccessPointMode(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayExceptionGroupsResponse AccessControlInterface.findDayExceptionGroups(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayExceptionGroups request) {
            return base.Channel.findDayExceptionGroups(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.AccessControlService.DayExceptionGroup[] findDayExceptionGroups(string[] dayExceptionGroupIds) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayExceptionGroups inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayExceptionGroups();
            inValue.dayExceptionGroupIds = dayExceptionGroupIds;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayExceptionGroupsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).findDayExceptionGroups(inValue);
            return retVal.dayExceptionGroups;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionResponse AccessControlInterface.removeDayException(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayException request) {
            return base.Channel.removeDayException(request);
        }
        
        public void removeDayException(string dayExceptionId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayException inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayException();
            inValue.dayExceptionId = dayExceptionId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeDayException(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayPeriodsResponse AccessControlInterface.findDayPeriods(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayPeriods request) {
            return base.Channel.findDayPeriods(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.AccessControlService.DayPeriod[] findDayPeriods(string[] dayPeriodIds) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayPeriods inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayPeriods();
            inValue.dayPeriodIds = dayPeriodIds;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayPeriodsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).findDayPeriods(inValue);
            return retVal.dayPeriods;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findAccessPointModesResponse AccessControlInterface.findAccessPointModes(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findAccessPointModes request) {
            return base.Channel.findAccessPointModes(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessPointMode[] findAccessPointModes(string[] accessPointModeIds) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findAccessPointModes inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findAccessPointModes();
            inValue.accessPointModeIds = accessPointModeIds;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findAccessPointModesResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).findAccessPointModes(inValue);
            return retVal.accessPointModes;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.deleteAllOrphanEntitiesResponse AccessControlInterface.deleteAllOrphanEntities(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.deleteAllOrphanEntities request) {
            return base.Channel.deleteAllOrphanEntities(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.AccessControlService.orphanedEntities[] deleteAllOrphanEntities(LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.deleteAllOrphanEntities inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.deleteAllOrphanEntities();
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.deleteAllOrphanEntitiesResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).deleteAllOrphanEntities(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setAuthorizationTypeForAuthorizationResponse AccessControlInterface.setAuthorizationTypeForAuthorization(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setAuthorizationTypeForAuthorization request) {
            return base.Channel.setAuthorizationTypeForAuthorization(request);
        }
        
        public void setAuthorizationTypeForAuthorization(string authorizationId, LanneDex.NextGen.Server.GalveLio.AccessControlService.AuthorizationType authorizationType, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setAuthorizationTypeForAuthorization inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setAuthorizationTypeForAuthorization();
            inValue.authorizationId = authorizationId;
            inValue.authorizationType = authorizationType;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setAuthorizationTypeForAuthorizationResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).setAuthorizationTypeForAuthorization(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setNewScheduleInAuthorizationResponse AccessControlInterface.setNewScheduleInAuthorization(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setNewScheduleInAuthorization request) {
            return base.Channel.setNewScheduleInAuthorization(request);
        }
        
        public void setNewScheduleInAuthorization(string scheduleId, string authorizationId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setNewScheduleInAuthorization inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setNewScheduleInAuthorization();
            inValue.scheduleId = scheduleId;
            inValue.authorizationId = authorizationId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.setNewScheduleInAuthorizationResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).setNewScheduleInAuthorization(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getEntityIdCountForAccessPointResponse AccessControlInterface.getEntityIdCountForAccessPoint(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getEntityIdCountForAccessPoint request) {
            return base.Channel.getEntityIdCountForAccessPoint(request);
        }
        
        public long getEntityIdCountForAccessPoint(LanneDex.NextGen.Server.GalveLio.AccessControlService.EntityType entityType, string accessPointId, bool allowDuplicates) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getEntityIdCountForAccessPoint inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getEntityIdCountForAccessPoint();
            inValue.entityType = entityType;
            inValue.accessPointId = accessPointId;
            inValue.allowDuplicates = allowDuplicates;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getEntityIdCountForAccessPointResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).getEntityIdCountForAccessPoint(inValue);
            return retVal.count;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findUsersResponse AccessControlInterface.findUsers(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findUsers request) {
            return base.Channel.findUsers(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.AccessControlService.User[] findUsers(string[] userIds) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findUsers inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findUsers();
            inValue.userIds = userIds;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findUsersResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).findUsers(inValue);
            return retVal.users;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.deviceSpecificCommandResponse AccessControlInterface.deviceSpecificCommand(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.deviceSpecificCommand request) {
            return base.Channel.deviceSpecificCommand(request);
        }
        
        public void deviceSpecificCommand(string accessPointId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DeviceSpecificCommandType deviceSpecificCommandType) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.deviceSpecificCommand inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.deviceSpecificCommand();
            inValue.accessPointId = accessPointId;
            inValue.deviceSpecificCommandType = deviceSpecificCommandType;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.deviceSpecificCommandResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).deviceSpecificCommand(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.reloadAccessPointProvisioningDataResponse AccessControlInterface.reloadAccessPointProvisioningData(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.reloadAccessPointProvisioningData request) {
            return base.Channel.reloadAccessPointProvisioningData(request);
        }
        
        public void reloadAccessPointProvisioningData(string accessPointId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.reloadAccessPointProvisioningData inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.reloadAccessPointProvisioningData();
            inValue.accessPointId = accessPointId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.reloadAccessPointProvisioningDataResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).reloadAccessPointProvisioningData(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUsersFromAuthorizationResponse AccessControlInterface.removeUsersFromAuthorization(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUsersFromAuthorization request) {
            return base.Channel.removeUsersFromAuthorization(request);
        }
        
        public void removeUsersFromAuthorization(string[] userId, string authorizationId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUsersFromAuthorization inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUsersFromAuthorization();
            inValue.userId = userId;
            inValue.authorizationId = authorizationId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUsersFromAuthorizationResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeUsersFromAuthorization(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayPeriodResponse AccessControlInterface.removeDayPeriod(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayPeriod request) {
            return base.Channel.removeDayPeriod(request);
        }
        
        public void removeDayPeriod(string dayPeriodId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayPeriod inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayPeriod();
            inValue.dayPeriodId = dayPeriodId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayPeriodResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeDayPeriod(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.unlockResponse AccessControlInterface.unlock(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.unlock request) {
            return base.Channel.unlock(request);
        }
        
        public void unlock(string accessPointId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.unlock inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.unlock();
            inValue.accessPointId = accessPointId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.unlockResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).unlock(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionGroupFromScheduleResponse AccessControlInterface.removeDayExceptionGroupFromSchedule(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionGroupFromSchedule request) {
            return base.Channel.removeDayExceptionGroupFromSchedule(request);
        }
        
        public void removeDayExceptionGroupFromSchedule(string scheduleId, string dayExceptionGroupId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionGroupFromSchedule inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionGroupFromSchedule();
            inValue.scheduleId = scheduleId;
            inValue.dayExceptionGroupId = dayExceptionGroupId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionGroupFromScheduleResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeDayExceptionGroupFromSchedule(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDateTimeResponse AccessControlInterface.getDateTime(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDateTime request) {
            return base.Channel.getDateTime(request);
        }
        
        public System.DateTime getDateTime(string accessPointId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDateTime inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDateTime();
            inValue.accessPointId = accessPointId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDateTimeResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).getDateTime(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findEntityIdsForAccessPointResponse AccessControlInterface.findEntityIdsForAccessPoint(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findEntityIdsForAccessPoint request) {
            return base.Channel.findEntityIdsForAccessPoint(request);
        }
        
        public string[] findEntityIdsForAccessPoint(LanneDex.NextGen.Server.GalveLio.AccessControlService.EntityType entityType, string accessPointId, bool allowDuplicates) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findEntityIdsForAccessPoint inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findEntityIdsForAccessPoint();
            inValue.entityType = entityType;
            inValue.accessPointId = accessPointId;
            inValue.allowDuplicates = allowDuplicates;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findEntityIdsForAccessPointResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).findEntityIdsForAccessPoint(inValue);
            return retVal.entity;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getAuthorizationIdsResponse AccessControlInterface.getAuthorizationIds(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getAuthorizationIds request) {
            return base.Channel.getAuthorizationIds(request);
        }
        
        public string[] getAuthorizationIds() {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getAuthorizationIds inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getAuthorizationIds();
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getAuthorizationIdsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).getAuthorizationIds(inValue);
            return retVal.entity;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayPeriodToScheduleResponse AccessControlInterface.addDayPeriodToSchedule(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayPeriodToSchedule request) {
            return base.Channel.addDayPeriodToSchedule(request);
        }
        
        public void addDayPeriodToSchedule(string scheduleId, string dayPeriodId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayPeriodToSchedule inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayPeriodToSchedule();
            inValue.scheduleId = scheduleId;
            inValue.dayPeriodId = dayPeriodId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayPeriodToScheduleResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addDayPeriodToSchedule(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addUsersToAuthorizationResponse AccessControlInterface.addUsersToAuthorization(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addUsersToAuthorization request) {
            return base.Channel.addUsersToAuthorization(request);
        }
        
        public void addUsersToAuthorization(string[] userId, string authorizationId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addUsersToAuthorization inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addUsersToAuthorization();
            inValue.userId = userId;
            inValue.authorizationId = authorizationId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addUsersToAuthorizationResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addUsersToAuthorization(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAccessPointModeResponse AccessControlInterface.addAccessPointMode(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAccessPointMode request) {
            return base.Channel.addAccessPointMode(request);
        }
        
        public string addAccessPointMode(LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessPointMode accessPointMode, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAccessPointMode inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAccessPointMode();
            inValue.accessPointMode = accessPointMode;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAccessPointModeResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addAccessPointMode(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayPeriodResponse AccessControlInterface.addDayPeriod(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayPeriod request) {
            return base.Channel.addDayPeriod(request);
        }
        
        public string addDayPeriod(LanneDex.NextGen.Server.GalveLio.AccessControlService.DayPeriod dayPeriod, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayPeriod inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayPeriod();
            inValue.dayPeriod = dayPeriod;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayPeriodResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addDayPeriod(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayExceptionIdsResponse AccessControlInterface.getDayExceptionIds(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayExceptionIds request) {
            return base.Channel.getDayExceptionIds(request);
        }
        
        public string[] getDayExceptionIds() {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayExceptionIds inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayExceptionIds();
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayExceptionIdsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).getDayExceptionIds(inValue);
            return retVal.entity;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionGroupResponse AccessControlInterface.addDayExceptionGroup(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionGroup request) {
            return base.Channel.addDayExceptionGroup(request);
        }
        
        public string addDayExceptionGroup(LanneDex.NextGen.Server.GalveLio.AccessControlService.DayExceptionGroup dayExceptionGroup, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionGroup inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionGroup();
            inValue.dayExceptionGroup = dayExceptionGroup;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionGroupResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addDayExceptionGroup(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getUserIdsResponse AccessControlInterface.getUserIds(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getUserIds request) {
            return base.Channel.getUserIds(request);
        }
        
        public string[] getUserIds() {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getUserIds inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getUserIds();
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getUserIdsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).getUserIds(inValue);
            return retVal.entity;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayExceptionResponse AccessControlInterface.modifyDayException(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayException request) {
            return base.Channel.modifyDayException(request);
        }
        
        public void modifyDayException(LanneDex.NextGen.Server.GalveLio.AccessControlService.DayException dayException, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayException inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayException();
            inValue.dayException = dayException;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyDayExceptionResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).modifyDayException(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.resetResponse AccessControlInterface.reset(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.reset request) {
            return base.Channel.reset(request);
        }
        
        public void reset(string accessPointId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.reset inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.reset();
            inValue.accessPointId = accessPointId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.resetResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).reset(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getScheduleIdsResponse AccessControlInterface.getScheduleIds(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getScheduleIds request) {
            return base.Channel.getScheduleIds(request);
        }
        
        public string[] getScheduleIds() {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getScheduleIds inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getScheduleIds();
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getScheduleIdsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).getScheduleIds(inValue);
            return retVal.entity;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAllAuthorizationsFromAccessPointResponse AccessControlInterface.removeAllAuthorizationsFromAccessPoint(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAllAuthorizationsFromAccessPoint request) {
            return base.Channel.removeAllAuthorizationsFromAccessPoint(request);
        }
        
        public string[] removeAllAuthorizationsFromAccessPoint(string accessPointId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAllAuthorizationsFromAccessPoint inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAllAuthorizationsFromAccessPoint();
            inValue.accessPointId = accessPointId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeAllAuthorizationsFromAccessPointResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeAllAuthorizationsFromAccessPoint(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionFromDayExceptionGroupResponse AccessControlInterface.removeDayExceptionFromDayExceptionGroup(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionFromDayExceptionGroup request) {
            return base.Channel.removeDayExceptionFromDayExceptionGroup(request);
        }
        
        public void removeDayExceptionFromDayExceptionGroup(string dayExceptionGroupId, string dayExceptionId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionFromDayExceptionGroup inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionFromDayExceptionGroup();
            inValue.dayExceptionGroupId = dayExceptionGroupId;
            inValue.dayExceptionId = dayExceptionId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionFromDayExceptionGroupResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeDayExceptionFromDayExceptionGroup(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getAccessPointModeIdsResponse AccessControlInterface.getAccessPointModeIds(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getAccessPointModeIds request) {
            return base.Channel.getAccessPointModeIds(request);
        }
        
        public string[] getAccessPointModeIds() {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getAccessPointModeIds inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getAccessPointModeIds();
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getAccessPointModeIdsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).getAccessPointModeIds(inValue);
            return retVal.entity;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAccessPointsToAuthorizationResponse AccessControlInterface.addAccessPointsToAuthorization(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAccessPointsToAuthorization request) {
            return base.Channel.addAccessPointsToAuthorization(request);
        }
        
        public void addAccessPointsToAuthorization(string[] accessPointId, string authorizationId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAccessPointsToAuthorization inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAccessPointsToAuthorization();
            inValue.accessPointId = accessPointId;
            inValue.authorizationId = authorizationId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addAccessPointsToAuthorizationResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addAccessPointsToAuthorization(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyScheduleResponse AccessControlInterface.modifySchedule(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifySchedule request) {
            return base.Channel.modifySchedule(request);
        }
        
        public void modifySchedule(LanneDex.NextGen.Server.GalveLio.AccessControlService.Schedule schedule, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifySchedule inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifySchedule();
            inValue.schedule = schedule;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyScheduleResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).modifySchedule(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUserCascadingResponse AccessControlInterface.removeUserCascading(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUserCascading request) {
            return base.Channel.removeUserCascading(request);
        }
        
        public void removeUserCascading(string userId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUserCascading inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUserCascading();
            inValue.userId = userId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUserCascadingResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeUserCascading(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addUserResponse AccessControlInterface.addUser(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addUser request) {
            return base.Channel.addUser(request);
        }
        
        public string addUser(LanneDex.NextGen.Server.GalveLio.AccessControlService.User user, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addUser inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addUser();
            inValue.user = user;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addUserResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addUser(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionGroupToScheduleResponse AccessControlInterface.addDayExceptionGroupToSchedule(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionGroupToSchedule request) {
            return base.Channel.addDayExceptionGroupToSchedule(request);
        }
        
        public void addDayExceptionGroupToSchedule(string scheduleId, string dayExceptionGroupId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionGroupToSchedule inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionGroupToSchedule();
            inValue.scheduleId = scheduleId;
            inValue.dayExceptionGroupId = dayExceptionGroupId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionGroupToScheduleResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addDayExceptionGroupToSchedule(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.clearAllResponse AccessControlInterface.clearAll(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.clearAll request) {
            return base.Channel.clearAll(request);
        }
        
        public void clearAll(LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.clearAll inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.clearAll();
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.clearAllResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).clearAll(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addScheduleResponse AccessControlInterface.addSchedule(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addSchedule request) {
            return base.Channel.addSchedule(request);
        }
        
        public string addSchedule(LanneDex.NextGen.Server.GalveLio.AccessControlService.Schedule schedule, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addSchedule inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addSchedule();
            inValue.schedule = schedule;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addScheduleResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addSchedule(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayExceptionGroupIdsResponse AccessControlInterface.getDayExceptionGroupIds(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayExceptionGroupIds request) {
            return base.Channel.getDayExceptionGroupIds(request);
        }
        
        public string[] getDayExceptionGroupIds() {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayExceptionGroupIds inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayExceptionGroupIds();
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayExceptionGroupIdsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).getDayExceptionGroupIds(inValue);
            return retVal.entity;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionGroupResponse AccessControlInterface.removeDayExceptionGroup(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionGroup request) {
            return base.Channel.removeDayExceptionGroup(request);
        }
        
        public void removeDayExceptionGroup(string dayExceptionGroupId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionGroup inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionGroup();
            inValue.dayExceptionGroupId = dayExceptionGroupId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeDayExceptionGroupResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeDayExceptionGroup(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyUserResponse AccessControlInterface.modifyUser(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyUser request) {
            return base.Channel.modifyUser(request);
        }
        
        public void modifyUser(LanneDex.NextGen.Server.GalveLio.AccessControlService.User user, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyUser inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyUser();
            inValue.user = user;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyUserResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).modifyUser(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionResponse AccessControlInterface.addDayException(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayException request) {
            return base.Channel.addDayException(request);
        }
        
        public string addDayException(LanneDex.NextGen.Server.GalveLio.AccessControlService.DayException dayException, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayException inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayException();
            inValue.dayException = dayException;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addDayExceptionResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addDayException(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUserResponse AccessControlInterface.removeUser(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUser request) {
            return base.Channel.removeUser(request);
        }
        
        public void removeUser(string userId, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUser inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUser();
            inValue.userId = userId;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.removeUserResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).removeUser(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.uploadBulkProvisioningDataFileResponse AccessControlInterface.uploadBulkProvisioningDataFile(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.uploadBulkProvisioningDataFile request) {
            return base.Channel.uploadBulkProvisioningDataFile(request);
        }
        
        public bool uploadBulkProvisioningDataFile(byte[] arg0, LanneDex.NextGen.Server.GalveLio.AccessControlService.bulkImportType bulkImportType) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.uploadBulkProvisioningDataFile inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.uploadBulkProvisioningDataFile();
            inValue.arg0 = arg0;
            inValue.bulkImportType = bulkImportType;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.uploadBulkProvisioningDataFileResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).uploadBulkProvisioningDataFile(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyAuthorizationResponse AccessControlInterface.modifyAuthorization(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyAuthorization request) {
            return base.Channel.modifyAuthorization(request);
        }
        
        public void modifyAuthorization(LanneDex.NextGen.Server.GalveLio.AccessControlService.Authorization authorization, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyAuthorization inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyAuthorization();
            inValue.authorization = authorization;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.modifyAuthorizationResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).modifyAuthorization(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayExceptionsResponse AccessControlInterface.findDayExceptions(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayExceptions request) {
            return base.Channel.findDayExceptions(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.AccessControlService.DayException[] findDayExceptions(string[] dayExceptionIds) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayExceptions inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayExceptions();
            inValue.dayExceptionIds = dayExceptionIds;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.findDayExceptionsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).findDayExceptions(inValue);
            return retVal.dayExceptions;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.lockResponse AccessControlInterface.@lock(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.@lock request) {
            return base.Channel.@lock(request);
        }
        
        public void @lock(string accessPointId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.@lock inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.@lock();
            inValue.accessPointId = accessPointId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.lockResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).@lock(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addOrUpdateCardholderResponse AccessControlInterface.addOrUpdateCardholder(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addOrUpdateCardholder request) {
            return base.Channel.addOrUpdateCardholder(request);
        }
        
        public void addOrUpdateCardholder(LanneDex.NextGen.Server.GalveLio.AccessControlService.Cardholder cardholder, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrEntityEventType cardholderEvent, LanneDex.NextGen.Server.GalveLio.AccessControlService.DsrUUID requestId) {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addOrUpdateCardholder inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addOrUpdateCardholder();
            inValue.cardholder = cardholder;
            inValue.cardholderEvent = cardholderEvent;
            inValue.requestId = requestId;
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.addOrUpdateCardholderResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).addOrUpdateCardholder(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayPeriodIdsResponse AccessControlInterface.getDayPeriodIds(global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayPeriodIds request) {
            return base.Channel.getDayPeriodIds(request);
        }
        
        public string[] getDayPeriodIds() {
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayPeriodIds inValue = new global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayPeriodIds();
            global::LanneDex.NextGen.Server.GalveLio.AccessControlService.getDayPeriodIdsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.AccessControlService.AccessControlInterface)(this)).getDayPeriodIds(inValue);
            return retVal.entity;
        }
    }
}
