namespace LanneDex.NextGen.Server.GalveLio.ManagementService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ManagementInterfaceClient : System.ServiceModel.ClientBase<ManagementInterface>, ManagementInterface {
        
        public ManagementInterfaceClient() {
        }
        
        public ManagementInterfaceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ManagementInterfaceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ManagementInterfaceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ManagementInterfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.getSupportedCredentialFormatsResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.getSupportedCredentialFormats(LanneDex.NextGen.Server.GalveLio.ManagementService.getSupportedCredentialFormats request) {
            return base.Channel.getSupportedCredentialFormats(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.ManagementService.CredentialFormat[] getSupportedCredentialFormats(string accessPointTypeId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.getSupportedCredentialFormats inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.getSupportedCredentialFormats();
            inValue.accessPointTypeId = accessPointTypeId;
            LanneDex.NextGen.Server.GalveLio.ManagementService.getSupportedCredentialFormatsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).getSupportedCredentialFormats(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.getSupportedCredentialFormatsResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.getSupportedCredentialFormatsAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.getSupportedCredentialFormats request) {
            return base.Channel.getSupportedCredentialFormatsAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.getSupportedCredentialFormatsResponse> getSupportedCredentialFormatsAsync(string accessPointTypeId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.getSupportedCredentialFormats inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.getSupportedCredentialFormats();
            inValue.accessPointTypeId = accessPointTypeId;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).getSupportedCredentialFormatsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsOnlineResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.listAccessPointsOnline(LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsOnline request) {
            return base.Channel.listAccessPointsOnline(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.ManagementService.AccessPoint[] listAccessPointsOnline(string accessPointType) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsOnline inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsOnline();
            inValue.accessPointType = accessPointType;
            LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsOnlineResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).listAccessPointsOnline(inValue);
            return retVal.accessPoints;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsOnlineResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.listAccessPointsOnlineAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsOnline request) {
            return base.Channel.listAccessPointsOnlineAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsOnlineResponse> listAccessPointsOnlineAsync(string accessPointType) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsOnline inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsOnline();
            inValue.accessPointType = accessPointType;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).listAccessPointsOnlineAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.removeAccessPointResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.removeAccessPoint(LanneDex.NextGen.Server.GalveLio.ManagementService.removeAccessPoint request) {
            return base.Channel.removeAccessPoint(request);
        }
        
        public void removeAccessPoint(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.removeAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.removeAccessPoint();
            inValue.accessPointId = accessPointId;
            LanneDex.NextGen.Server.GalveLio.ManagementService.removeAccessPointResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).removeAccessPoint(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.removeAccessPointResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.removeAccessPointAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.removeAccessPoint request) {
            return base.Channel.removeAccessPointAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.removeAccessPointResponse> removeAccessPointAsync(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.removeAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.removeAccessPoint();
            inValue.accessPointId = accessPointId;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).removeAccessPointAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.disableAccessPointResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.disableAccessPoint(LanneDex.NextGen.Server.GalveLio.ManagementService.disableAccessPoint request) {
            return base.Channel.disableAccessPoint(request);
        }
        
        public void disableAccessPoint(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.disableAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.disableAccessPoint();
            inValue.accessPointId = accessPointId;
            LanneDex.NextGen.Server.GalveLio.ManagementService.disableAccessPointResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).disableAccessPoint(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.disableAccessPointResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.disableAccessPointAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.disableAccessPoint request) {
            return base.Channel.disableAccessPointAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.disableAccessPointResponse> disableAccessPointAsync(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.disableAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.disableAccessPoint();
            inValue.accessPointId = accessPointId;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).disableAccessPointAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.unRegisterCallbackResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.unRegisterCallback(LanneDex.NextGen.Server.GalveLio.ManagementService.unRegisterCallback request) {
            return base.Channel.unRegisterCallback(request);
        }
        
        public void unRegisterCallback(string callbackURL) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.unRegisterCallback inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.unRegisterCallback();
            inValue.callbackURL = callbackURL;
            LanneDex.NextGen.Server.GalveLio.ManagementService.unRegisterCallbackResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).unRegisterCallback(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.unRegisterCallbackResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.unRegisterCallbackAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.unRegisterCallback request) {
            return base.Channel.unRegisterCallbackAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.unRegisterCallbackResponse> unRegisterCallbackAsync(string callbackURL) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.unRegisterCallback inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.unRegisterCallback();
            inValue.callbackURL = callbackURL;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).unRegisterCallbackAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.findAccessPointBySerialNumberResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.findAccessPointBySerialNumber(LanneDex.NextGen.Server.GalveLio.ManagementService.findAccessPointBySerialNumber request) {
            return base.Channel.findAccessPointBySerialNumber(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.ManagementService.accessPointBySerialNumber findAccessPointBySerialNumber(string serialNumber) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.findAccessPointBySerialNumber inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.findAccessPointBySerialNumber();
            inValue.serialNumber = serialNumber;
            LanneDex.NextGen.Server.GalveLio.ManagementService.findAccessPointBySerialNumberResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).findAccessPointBySerialNumber(inValue);
            return retVal.accessPointBySerialNumber;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.findAccessPointBySerialNumberResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.findAccessPointBySerialNumberAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.findAccessPointBySerialNumber request) {
            return base.Channel.findAccessPointBySerialNumberAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.findAccessPointBySerialNumberResponse> findAccessPointBySerialNumberAsync(string serialNumber) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.findAccessPointBySerialNumber inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.findAccessPointBySerialNumber();
            inValue.serialNumber = serialNumber;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).findAccessPointBySerialNumberAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointTypesResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.getAccessPointTypes(LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointTypes request) {
            return base.Channel.getAccessPointTypes(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.ManagementService.AccessPointType[] getAccessPointTypes() {
            LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointTypes inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointTypes();
            LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointTypesResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).getAccessPointTypes(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointTypesResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.getAccessPointTypesAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointTypes request) {
            return base.Channel.getAccessPointTypesAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointTypesResponse> getAccessPointTypesAsync() {
            LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointTypes inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointTypes();
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).getAccessPointTypesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.listAllAccessPointsResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.listAllAccessPoints(LanneDex.NextGen.Server.GalveLio.ManagementService.listAllAccessPoints request) {
            return base.Channel.listAllAccessPoints(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.ManagementService.AccessPoint[] listAllAccessPoints() {
            LanneDex.NextGen.Server.GalveLio.ManagementService.listAllAccessPoints inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.listAllAccessPoints();
            LanneDex.NextGen.Server.GalveLio.ManagementService.listAllAccessPointsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).listAllAccessPoints(inValue);
            return retVal.accessPoints;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.listAllAccessPointsResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.listAllAccessPointsAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.listAllAccessPoints request) {
            return base.Channel.listAllAccessPointsAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.listAllAccessPointsResponse> listAllAccessPointsAsync() {
            LanneDex.NextGen.Server.GalveLio.ManagementService.listAllAccessPoints inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.listAllAccessPoints();
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).listAllAccessPointsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.listCallbackEndpointsResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.listCallbackEndpoints(LanneDex.NextGen.Server.GalveLio.ManagementService.listCallbackEndpoints request) {
            return base.Channel.listCallbackEndpoints(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.ManagementService.CallbackEndpoint[] listCallbackEndpoints() {
            LanneDex.NextGen.Server.GalveLio.ManagementService.listCallbackEndpoints inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.listCallbackEndpoints();
            LanneDex.NextGen.Server.GalveLio.ManagementService.listCallbackEndpointsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).listCallbackEndpoints(inValue);
            return retVal.accessPoints;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.listCallbackEndpointsResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.listCallbackEndpointsAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.listCallbackEndpoints request) {
            return base.Channel.listCallbackEndpointsAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.listCallbackEndpointsResponse> listCallbackEndpointsAsync() {
            LanneDex.NextGen.Server.GalveLio.ManagementService.listCallbackEndpoints inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.listCallbackEndpoints();
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).listCallbackEndpointsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.disableEnhancedModeResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.disableEnhancedMode(LanneDex.NextGen.Server.GalveLio.ManagementService.disableEnhancedMode request) {
            return base.Channel.disableEnhancedMode(request);
        }
        
        public void disableEnhancedMode(bool applyToAll, string[] accessPointIds) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.disableEnhancedMode inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.disableEnhancedMode();
            inValue.applyToAll = applyToAll;
            inValue.accessPointIds = accessPointIds;
            LanneDex.NextGen.Server.GalveLio.ManagementService.disableEnhancedModeResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).disableEnhancedMode(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.disableEnhancedModeResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.disableEnhancedModeAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.disableEnhancedMode request) {
            return base.Channel.disableEnhancedModeAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.disableEnhancedModeResponse> disableEnhancedModeAsync(bool applyToAll, string[] accessPointIds) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.disableEnhancedMode inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.disableEnhancedMode();
            inValue.applyToAll = applyToAll;
            inValue.accessPointIds = accessPointIds;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).disableEnhancedModeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.enableAccessPointResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.enableAccessPoint(LanneDex.NextGen.Server.GalveLio.ManagementService.enableAccessPoint request) {
            return base.Channel.enableAccessPoint(request);
        }
        
        public void enableAccessPoint(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.enableAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.enableAccessPoint();
            inValue.accessPointId = accessPointId;
            LanneDex.NextGen.Server.GalveLio.ManagementService.enableAccessPointResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).enableAccessPoint(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.enableAccessPointResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.enableAccessPointAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.enableAccessPoint request) {
            return base.Channel.enableAccessPointAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.enableAccessPointResponse> enableAccessPointAsync(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.enableAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.enableAccessPoint();
            inValue.accessPointId = accessPointId;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).enableAccessPointAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.clearAccessPointResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.clearAccessPoint(LanneDex.NextGen.Server.GalveLio.ManagementService.clearAccessPoint request) {
            return base.Channel.clearAccessPoint(request);
        }
        
        public void clearAccessPoint(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.clearAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.clearAccessPoint();
            inValue.accessPointId = accessPointId;
            LanneDex.NextGen.Server.GalveLio.ManagementService.clearAccessPointResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).clearAccessPoint(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.clearAccessPointResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.clearAccessPointAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.clearAccessPoint request) {
            return base.Channel.clearAccessPointAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.clearAccessPointResponse> clearAccessPointAsync(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.clearAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.clearAccessPoint();
            inValue.accessPointId = accessPointId;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).clearAccessPointAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.registerCallbackResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.registerCallback(LanneDex.NextGen.Server.GalveLio.ManagementService.registerCallback request) {
            return base.Channel.registerCallback(request);
        }
        
        public void registerCallback(string callbackURL) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.registerCallback inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.registerCallback();
            inValue.callbackURL = callbackURL;
            LanneDex.NextGen.Server.GalveLio.ManagementService.registerCallbackResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).registerCallback(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.registerCallbackResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.registerCallbackAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.registerCallback request) {
            return base.Channel.registerCallbackAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.registerCallbackResponse> registerCallbackAsync(string callbackURL) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.registerCallback inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.registerCallback();
            inValue.callbackURL = callbackURL;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).registerCallbackAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.verifyAccessPointOnlineResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.verifyAccessPointOnline(LanneDex.NextGen.Server.GalveLio.ManagementService.verifyAccessPointOnline request) {
            return base.Channel.verifyAccessPointOnline(request);
        }
        
        public bool verifyAccessPointOnline(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.verifyAccessPointOnline inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.verifyAccessPointOnline();
            inValue.accessPointId = accessPointId;
            LanneDex.NextGen.Server.GalveLio.ManagementService.verifyAccessPointOnlineResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).verifyAccessPointOnline(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.verifyAccessPointOnlineResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.verifyAccessPointOnlineAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.verifyAccessPointOnline request) {
            return base.Channel.verifyAccessPointOnlineAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.verifyAccessPointOnlineResponse> verifyAccessPointOnlineAsync(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.verifyAccessPointOnline inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.verifyAccessPointOnline();
            inValue.accessPointId = accessPointId;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).verifyAccessPointOnlineAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.confirmAccessPointResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.confirmAccessPoint(LanneDex.NextGen.Server.GalveLio.ManagementService.confirmAccessPoint request) {
            return base.Channel.confirmAccessPoint(request);
        }
        
        public void confirmAccessPoint(string accessPointId, bool confirmed) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.confirmAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.confirmAccessPoint();
            inValue.accessPointId = accessPointId;
            inValue.confirmed = confirmed;
            LanneDex.NextGen.Server.GalveLio.ManagementService.confirmAccessPointResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).confirmAccessPoint(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.confirmAccessPointResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.confirmAccessPointAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.confirmAccessPoint request) {
            return base.Channel.confirmAccessPointAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.confirmAccessPointResponse> confirmAccessPointAsync(string accessPointId, bool confirmed) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.confirmAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.confirmAccessPoint();
            inValue.accessPointId = accessPointId;
            inValue.confirmed = confirmed;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).confirmAccessPointAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.listAccessPoints(LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPoints request) {
            return base.Channel.listAccessPoints(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.ManagementService.AccessPoint[] listAccessPoints(string accessPointType) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPoints inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPoints();
            inValue.accessPointType = accessPointType;
            LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).listAccessPoints(inValue);
            return retVal.accessPoints;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.listAccessPointsAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPoints request) {
            return base.Channel.listAccessPointsAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPointsResponse> listAccessPointsAsync(string accessPointType) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPoints inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.listAccessPoints();
            inValue.accessPointType = accessPointType;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).listAccessPointsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.replaceAccessPointResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.replaceAccessPoint(LanneDex.NextGen.Server.GalveLio.ManagementService.replaceAccessPoint request) {
            return base.Channel.replaceAccessPoint(request);
        }
        
        public void replaceAccessPoint(string accessPointId, string newSerialNumber) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.replaceAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.replaceAccessPoint();
            inValue.accessPointId = accessPointId;
            inValue.newSerialNumber = newSerialNumber;
            LanneDex.NextGen.Server.GalveLio.ManagementService.replaceAccessPointResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).replaceAccessPoint(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.replaceAccessPointResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.replaceAccessPointAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.replaceAccessPoint request) {
            return base.Channel.replaceAccessPointAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.replaceAccessPointResponse> replaceAccessPointAsync(string accessPointId, string newSerialNumber) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.replaceAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.replaceAccessPoint();
            inValue.accessPointId = accessPointId;
            inValue.newSerialNumber = newSerialNumber;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).replaceAccessPointAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.setAccessPointEndpointParamsResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.setAccessPointEndpointParams(LanneDex.NextGen.Server.GalveLio.ManagementService.setAccessPointEndpointParams request) {
            return base.Channel.setAccessPointEndpointParams(request);
        }
        
        public void setAccessPointEndpointParams(string accessPointId, LanneDex.NextGen.Server.GalveLio.ManagementService.EndpointParam endpointParam) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.setAccessPointEndpointParams inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.setAccessPointEndpointParams();
            inValue.accessPointId = accessPointId;
            inValue.endpointParam = endpointParam;
            LanneDex.NextGen.Server.GalveLio.ManagementService.setAccessPointEndpointParamsResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).setAccessPointEndpointParams(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.setAccessPointEndpointParamsResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.setAccessPointEndpointParamsAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.setAccessPointEndpointParams request) {
            return base.Channel.setAccessPointEndpointParamsAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.setAccessPointEndpointParamsResponse> setAccessPointEndpointParamsAsync(string accessPointId, LanneDex.NextGen.Server.GalveLio.ManagementService.EndpointParam endpointParam) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.setAccessPointEndpointParams inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.setAccessPointEndpointParams();
            inValue.accessPointId = accessPointId;
            inValue.endpointParam = endpointParam;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).setAccessPointEndpointParamsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointStatusResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.getAccessPointStatus(LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointStatus request) {
            return base.Channel.getAccessPointStatus(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.ManagementService.accessPointStatus getAccessPointStatus(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointStatus inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointStatus();
            inValue.accessPointId = accessPointId;
            LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointStatusResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).getAccessPointStatus(inValue);
            return retVal.accessPointStatus;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointStatusResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.getAccessPointStatusAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointStatus request) {
            return base.Channel.getAccessPointStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointStatusResponse> getAccessPointStatusAsync(string accessPointId) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointStatus inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.getAccessPointStatus();
            inValue.accessPointId = accessPointId;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).getAccessPointStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.getStatusResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.getStatus(LanneDex.NextGen.Server.GalveLio.ManagementService.getStatus request) {
            return base.Channel.getStatus(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.ManagementService.OnlineSince getStatus() {
            LanneDex.NextGen.Server.GalveLio.ManagementService.getStatus inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.getStatus();
            LanneDex.NextGen.Server.GalveLio.ManagementService.getStatusResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).getStatus(inValue);
            return retVal.onlineSince;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.getStatusResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.getStatusAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.getStatus request) {
            return base.Channel.getStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.getStatusResponse> getStatusAsync() {
            LanneDex.NextGen.Server.GalveLio.ManagementService.getStatus inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.getStatus();
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).getStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.addAndConfirmAccessPointResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.addAndConfirmAccessPoint(LanneDex.NextGen.Server.GalveLio.ManagementService.addAndConfirmAccessPoint request) {
            return base.Channel.addAndConfirmAccessPoint(request);
        }
        
        public string addAndConfirmAccessPoint(string doorTypeId, string serialNumber) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.addAndConfirmAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.addAndConfirmAccessPoint();
            inValue.doorTypeId = doorTypeId;
            inValue.serialNumber = serialNumber;
            LanneDex.NextGen.Server.GalveLio.ManagementService.addAndConfirmAccessPointResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).addAndConfirmAccessPoint(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.addAndConfirmAccessPointResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.addAndConfirmAccessPointAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.addAndConfirmAccessPoint request) {
            return base.Channel.addAndConfirmAccessPointAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.addAndConfirmAccessPointResponse> addAndConfirmAccessPointAsync(string doorTypeId, string serialNumber) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.addAndConfirmAccessPoint inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.addAndConfirmAccessPoint();
            inValue.doorTypeId = doorTypeId;
            inValue.serialNumber = serialNumber;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).addAndConfirmAccessPointAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.getVersionInfoResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.getVersionInfo(LanneDex.NextGen.Server.GalveLio.ManagementService.getVersionInfo request) {
            return base.Channel.getVersionInfo(request);
        }
        
        public LanneDex.NextGen.Server.GalveLio.ManagementService.versionInfo getVersionInfo() {
            LanneDex.NextGen.Server.GalveLio.ManagementService.getVersionInfo inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.getVersionInfo();
            LanneDex.NextGen.Server.GalveLio.ManagementService.getVersionInfoResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).getVersionInfo(inValue);
            return retVal.versionInfo;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.getVersionInfoResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.getVersionInfoAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.getVersionInfo request) {
            return base.Channel.getVersionInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.getVersionInfoResponse> getVersionInfoAsync() {
            LanneDex.NextGen.Server.GalveLio.ManagementService.getVersionInfo inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.getVersionInfo();
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).getVersionInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.enableEnhancedModeResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.enableEnhancedMode(LanneDex.NextGen.Server.GalveLio.ManagementService.enableEnhancedMode request) {
            return base.Channel.enableEnhancedMode(request);
        }
        
        public void enableEnhancedMode(bool applyToAll, string[] accessPointIds) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.enableEnhancedMode inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.enableEnhancedMode();
            inValue.applyToAll = applyToAll;
            inValue.accessPointIds = accessPointIds;
            LanneDex.NextGen.Server.GalveLio.ManagementService.enableEnhancedModeResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).enableEnhancedMode(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.enableEnhancedModeResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.enableEnhancedModeAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.enableEnhancedMode request) {
            return base.Channel.enableEnhancedModeAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.enableEnhancedModeResponse> enableEnhancedModeAsync(bool applyToAll, string[] accessPointIds) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.enableEnhancedMode inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.enableEnhancedMode();
            inValue.applyToAll = applyToAll;
            inValue.accessPointIds = accessPointIds;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).enableEnhancedModeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LanneDex.NextGen.Server.GalveLio.ManagementService.addReaderDescriptionResponse LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.addReaderDescription(LanneDex.NextGen.Server.GalveLio.ManagementService.addReaderDescription request) {
            return base.Channel.addReaderDescription(request);
        }
        
        public void addReaderDescription(string accessPointId, string readerName) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.addReaderDescription inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.addReaderDescription();
            inValue.accessPointId = accessPointId;
            inValue.readerName = readerName;
            LanneDex.NextGen.Server.GalveLio.ManagementService.addReaderDescriptionResponse retVal = ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).addReaderDescription(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.addReaderDescriptionResponse> LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface.addReaderDescriptionAsync(LanneDex.NextGen.Server.GalveLio.ManagementService.addReaderDescription request) {
            return base.Channel.addReaderDescriptionAsync(request);
        }
        
        public System.Threading.Tasks.Task<LanneDex.NextGen.Server.GalveLio.ManagementService.addReaderDescriptionResponse> addReaderDescriptionAsync(string accessPointId, string readerName) {
            LanneDex.NextGen.Server.GalveLio.ManagementService.addReaderDescription inValue = new LanneDex.NextGen.Server.GalveLio.ManagementService.addReaderDescription();
            inValue.accessPointId = accessPointId;
            inValue.readerName = readerName;
            return ((LanneDex.NextGen.Server.GalveLio.ManagementService.ManagementInterface)(this)).addReaderDescriptionAsync(inValue);
        }
    }
}
