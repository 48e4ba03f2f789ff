namespace TORBENIA.IxridexWebService {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CCMS")]
    public class AuthenticateHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string userNameField;
        
        private string userPassField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
                this.RaisePropertyChanged("UserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UserPass {
            get {
                return this.userPassField;
            }
            set {
                this.userPassField = value;
                this.RaisePropertyChanged("UserPass");
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace TORBENIA.IxridexWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="CCMS", ConfigurationName="IxridexWebService.CCMSPublicInterfaceSoap")]
    public interface CCMSPublicInterfaceSoap
    {
        
        // CODEGEN: Generating message contract since message GetDeviceListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="CCMS/GetDeviceList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TORBENIA.IxridexWebService.GetDeviceListResponse GetDeviceList(TORBENIA.IxridexWebService.GetDeviceListRequest request);
        
        // CODEGEN: Generating message contract since message GetDeviceRunStateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="CCMS/GetDeviceRunState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TORBENIA.IxridexWebService.GetDeviceRunStateResponse GetDeviceRunState(TORBENIA.IxridexWebService.GetDeviceRunStateRequest request);
        
        // CODEGEN: Generating message contract since message GetDeviceDataCollectListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="CCMS/GetDeviceDataCollectList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TORBENIA.IxridexWebService.GetDeviceDataCollectListResponse GetDeviceDataCollectList(TORBENIA.IxridexWebService.GetDeviceDataCollectListRequest request);
        
        // CODEGEN: Generating message contract since message GetCollectorNoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="CCMS/GetCollectorNo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TORBENIA.IxridexWebService.GetCollectorNoResponse GetCollectorNo(TORBENIA.IxridexWebService.GetCollectorNoRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceList", WrapperNamespace="CCMS", IsWrapped=true)]
    public class GetDeviceListRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="CCMS")]
        public TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=0)]
        public string deviceNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=1)]
        public string deviceNm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=2)]
        public string deviceBarcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=3)]
        public string deviceState;
        
        public GetDeviceListRequest()
        {
        }
        
        public GetDeviceListRequest(TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader, string deviceNo, string deviceNm, string deviceBarcode, string deviceState)
        {
            this.AuthenticateHeader = AuthenticateHeader;
            this.deviceNo = deviceNo;
            this.deviceNm = deviceNm;
            this.deviceBarcode = deviceBarcode;
            this.deviceState = deviceState;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceListResponse", WrapperNamespace="CCMS", IsWrapped=true)]
    public class GetDeviceListResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=0)]
        public string GetDeviceListResult;
        
        public GetDeviceListResponse()
        {
        }
        
        public GetDeviceListResponse(string GetDeviceListResult)
        {
            this.GetDeviceListResult = GetDeviceListResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceRunState", WrapperNamespace="CCMS", IsWrapped=true)]
    public class GetDeviceRunStateRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="CCMS")]
        public TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=0)]
        public string deviceNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=1)]
        public string deviceNm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=2)]
        public string deviceBarcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=3)]
        public string deviceState;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=4)]
        public string deviceRunState;
        
        public GetDeviceRunStateRequest()
        {
        }
        
        public GetDeviceRunStateRequest(TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader, string deviceNo, string deviceNm, string deviceBarcode, string deviceState, string deviceRunState)
        {
            this.AuthenticateHeader = AuthenticateHeader;
            this.deviceNo = deviceNo;
            this.deviceNm = deviceNm;
            this.deviceBarcode = deviceBarcode;
            this.deviceState = deviceState;
            this.deviceRunState = deviceRunState;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceRunStateResponse", WrapperNamespace="CCMS", IsWrapped=true)]
    public class GetDeviceRunStateResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=0)]
        public string GetDeviceRunStateResult;
        
        public GetDeviceRunStateResponse()
        {
        }
        
        public GetDeviceRunStateResponse(string GetDeviceRunStateResult)
        {
            this.GetDeviceRunStateResult = GetDeviceRunStateResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceDataCollectList", WrapperNamespace="CCMS", IsWrapped=true)]
    public class GetDeviceDataCollectListRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="CCMS")]
        public TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=0)]
        public System.DateTime collectDt;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=1)]
        public string deviceNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=2)]
        public string deviceNm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=3)]
        public string deviceBarcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=4)]
        public string deviceState;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=5)]
        public string dataState;
        
        public GetDeviceDataCollectListRequest()
        {
        }
        
        public GetDeviceDataCollectListRequest(TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader, System.DateTime collectDt, string deviceNo, string deviceNm, string deviceBarcode, string deviceState, string dataState)
        {
            this.AuthenticateHeader = AuthenticateHeader;
            this.collectDt = collectDt;
            this.deviceNo = deviceNo;
            this.deviceNm = deviceNm;
            this.deviceBarcode = deviceBarcode;
            this.deviceState = deviceState;
            this.dataState = dataState;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeviceDataCollectListResponse", WrapperNamespace="CCMS", IsWrapped=true)]
    public class GetDeviceDataCollectListResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=0)]
        public string GetDeviceDataCollectListResult;
        
        public GetDeviceDataCollectListResponse()
        {
        }
        
        public GetDeviceDataCollectListResponse(string GetDeviceDataCollectListResult)
        {
            this.GetDeviceDataCollectListResult = GetDeviceDataCollectListResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCollectorNo", WrapperNamespace="CCMS", IsWrapped=true)]
    public class GetCollectorNoRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="CCMS")]
        public TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=0)]
        public string collectorModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=1)]
        public string collectorSerialNumber;
        
        public GetCollectorNoRequest()
        {
        }
        
        public GetCollectorNoRequest(TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader, string collectorModel, string collectorSerialNumber)
        {
            this.AuthenticateHeader = AuthenticateHeader;
            this.collectorModel = collectorModel;
            this.collectorSerialNumber = collectorSerialNumber;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCollectorNoResponse", WrapperNamespace="CCMS", IsWrapped=true)]
    public class GetCollectorNoResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="CCMS", Order=0)]
        public string GetCollectorNoResult;
        
        public GetCollectorNoResponse()
        {
        }
        
        public GetCollectorNoResponse(string GetCollectorNoResult)
        {
            this.GetCollectorNoResult = GetCollectorNoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CCMSPublicInterfaceSoapClient : System.ServiceModel.ClientBase<TORBENIA.IxridexWebService.CCMSPublicInterfaceSoap>, TORBENIA.IxridexWebService.CCMSPublicInterfaceSoap
    {
        
        public CCMSPublicInterfaceSoapClient()
        {
        }
        
        public CCMSPublicInterfaceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public CCMSPublicInterfaceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public CCMSPublicInterfaceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public CCMSPublicInterfaceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TORBENIA.IxridexWebService.GetDeviceListResponse TORBENIA.IxridexWebService.CCMSPublicInterfaceSoap.GetDeviceList(TORBENIA.IxridexWebService.GetDeviceListRequest request)
        {
            return base.Channel.GetDeviceList(request);
        }
        
        public string GetDeviceList(TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader, string deviceNo, string deviceNm, string deviceBarcode, string deviceState)
        {
            TORBENIA.IxridexWebService.GetDeviceListRequest inValue = new TORBENIA.IxridexWebService.GetDeviceListRequest();
            inValue.AuthenticateHeader = AuthenticateHeader;
            inValue.deviceNo = deviceNo;
            inValue.deviceNm = deviceNm;
            inValue.deviceBarcode = deviceBarcode;
            inValue.deviceState = deviceState;
            TORBENIA.IxridexWebService.GetDeviceListResponse retVal = ((TORBENIA.IxridexWebService.CCMSPublicInterfaceSoap)(this)).GetDeviceList(inValue);
            return retVal.GetDeviceListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TORBENIA.IxridexWebService.GetDeviceRunStateResponse TORBENIA.IxridexWebService.CCMSPublicInterfaceSoap.GetDeviceRunState(TORBENIA.IxridexWebService.GetDeviceRunStateRequest request)
        {
            return base.Channel.GetDeviceRunState(request);
        }
        
        public string GetDeviceRunState(TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader, string deviceNo, string deviceNm, string deviceBarcode, string deviceState, string deviceRunState)
        {
            TORBENIA.IxridexWebService.GetDeviceRunStateRequest inValue = new TORBENIA.IxridexWebService.GetDeviceRunStateRequest();
            inValue.AuthenticateHeader = AuthenticateHeader;
            inValue.deviceNo = deviceNo;
            inValue.deviceNm = deviceNm;
            inValue.deviceBarcode = deviceBarcode;
            inValue.deviceState = deviceState;
            inValue.deviceRunState = deviceRunState;
            TORBENIA.IxridexWebService.GetDeviceRunStateResponse retVal = ((TORBENIA.IxridexWebService.CCMSPublicInterfaceSoap)(this)).GetDeviceRunState(inValue);
            return retVal.GetDeviceRunStateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TORBENIA.IxridexWebService.GetDeviceDataCollectListResponse TORBENIA.IxridexWebService.CCMSPublicInterfaceSoap.GetDeviceDataCollectList(TORBENIA.IxridexWebService.GetDeviceDataCollectListRequest request)
        {
            return base.Channel.GetDeviceDataCollectList(request);
        }
        
        public string GetDeviceDataCollectList(TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader, System.DateTime collectDt, string deviceNo, string deviceNm, string deviceBarcode, string deviceState, string dataState)
        {
            TORBENIA.IxridexWebService.GetDeviceDataCollectListRequest inValue = new TORBENIA.IxridexWebService.GetDeviceDataCollectListRequest();
            inValue.AuthenticateHeader = AuthenticateHeader;
            inValue.collectDt = collectDt;
            inValue.deviceNo = deviceNo;
            inValue.deviceNm = deviceNm;
            inValue.deviceBarcode = deviceBarcode;
            inValue.deviceState = deviceState;
            inValue.dataState = dataState;
            TORBENIA.IxridexWebService.GetDeviceDataCollectListResponse retVal = ((TORBENIA.IxridexWebService.CCMSPublicInterfaceSoap)(this)).GetDeviceDataCollectList(inValue);
            return retVal.GetDeviceDataCollectListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TORBENIA.IxridexWebService.GetCollectorNoResponse TORBENIA.IxridexWebService.CCMSPublicInterfaceSoap.GetCollectorNo(TORBENIA.IxridexWebService.GetCollectorNoRequest request)
        {
            return base.Channel.GetCollectorNo(request);
        }
        
        public string GetCollectorNo(TORBENIA.IxridexWebService.AuthenticateHeader AuthenticateHeader, string collectorModel, string collectorSerialNumber)
        {
            TORBENIA.IxridexWebService.GetCollectorNoRequest inValue = new TORBENIA.IxridexWebService.GetCollectorNoRequest();
            inValue.AuthenticateHeader = AuthenticateHeader;
            inValue.collectorModel = collectorModel;
            inValue.collectorSerialNumber = collectorSerialNumber;
            TORBENIA.IxridexWebService.GetCollectorNoResponse retVal = ((TORBENIA.IxridexWebService.CCMSPublicInterfaceSoap)(this)).GetCollectorNo(inValue);
            return retVal.GetCollectorNoResult;
        }
    }
}
