namespace Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SessionAuthenticationHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string sessiondIdField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessiondId {
            get {
                return this.sessiondIdField;
            }
            set {
                this.sessiondIdField = value;
                this.RaisePropertyChanged("SessiondId");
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

            propertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTokenString", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetTokenStringRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public SessionAuthenticationHeader SessionAuthenticationHeader;
        
        public GetTokenStringRequest() {
        }
        
        public GetTokenStringRequest(SessionAuthenticationHeader SessionAuthenticationHeader) {
            this.SessionAuthenticationHeader = SessionAuthenticationHeader;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTokenStringResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetTokenStringResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetTokenStringResult;
        
        public GetTokenStringResponse() {
        }
        
        public GetTokenStringResponse(string GetTokenStringResult) {
            this.GetTokenStringResult = GetTokenStringResult;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsLoggedOn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class IsLoggedOnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public SessionAuthenticationHeader SessionAuthenticationHeader;
        
        public IsLoggedOnRequest() {
        }
        
        public IsLoggedOnRequest(SessionAuthenticationHeader SessionAuthenticationHeader) {
            this.SessionAuthenticationHeader = SessionAuthenticationHeader;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsLoggedOnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class IsLoggedOnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool IsLoggedOnResult;
        
        public IsLoggedOnResponse() {
        }
        
        public IsLoggedOnResponse(bool IsLoggedOnResult) {
            this.IsLoggedOnResult = IsLoggedOnResult;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogOut", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class LogOut {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public SessionAuthenticationHeader SessionAuthenticationHeader;
        
        public LogOut() {
        }
        
        public LogOut(SessionAuthenticationHeader SessionAuthenticationHeader) {
            this.SessionAuthenticationHeader = SessionAuthenticationHeader;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ScanMarketService.AuctionWebServiceSoap")]
    public interface AuctionWebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDateTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.DateTime GetDateTime();
        
        // CODEGEN: Generating message contract since element name GetTokenStringRequest from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTokenString", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.GetTokenStringResponse GetTokenString(Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.GetTokenStringRequest request);

        // CODEGEN: Generating message contract since element name IsLoggedOnRequest from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsLoggedOn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.IsLoggedOnResponse IsLoggedOn(Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.IsLoggedOnRequest request);

        // CODEGEN: Generating message contract since element name LogOut from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LogOut", IsOneWay=true)]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogOut(Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.LogOut request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Login(string strSessionId, string userName, string userPassword, string ttype);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LoginWithTokenString", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string LoginWithTokenString(string strSessionId, string authToken);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface AuctionWebServiceSoapChannel : Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.AuctionWebServiceSoap, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AuctionWebServiceSoapClient : System.ServiceModel.ClientBase<Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.AuctionWebServiceSoap>, Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.AuctionWebServiceSoap {
        
        public AuctionWebServiceSoapClient() {
        }
        
        public AuctionWebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AuctionWebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuctionWebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuctionWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.DateTime GetDateTime() {
            return base.Channel.GetDateTime();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.GetTokenStringResponse Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.AuctionWebServiceSoap.GetTokenString(Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.GetTokenStringRequest request) {
            return base.Channel.GetTokenString(request);
        }
        
        public string GetTokenString(Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.SessionAuthenticationHeader SessionAuthenticationHeader) {
            Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.GetTokenStringRequest inValue = new Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.GetTokenStringRequest();
            inValue.SessionAuthenticationHeader = SessionAuthenticationHeader;
            Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.GetTokenStringResponse retVal = ((Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.AuctionWebServiceSoap)(this)).GetTokenString(inValue);
            return retVal.GetTokenStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.IsLoggedOnResponse Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.AuctionWebServiceSoap.IsLoggedOn(Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.IsLoggedOnRequest request) {
            return base.Channel.IsLoggedOn(request);
        }
        
        public bool IsLoggedOn(Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.SessionAuthenticationHeader SessionAuthenticationHeader) {
            Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.IsLoggedOnRequest inValue = new Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.IsLoggedOnRequest();
            inValue.SessionAuthenticationHeader = SessionAuthenticationHeader;
            Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.IsLoggedOnResponse retVal = ((Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.AuctionWebServiceSoap)(this)).IsLoggedOn(inValue);
            return retVal.IsLoggedOnResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.AuctionWebServiceSoap.LogOut(Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.LogOut request) {
            base.Channel.LogOut(request);
        }
        
        public void LogOut(Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.SessionAuthenticationHeader SessionAuthenticationHeader) {
            Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.LogOut inValue = new Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.LogOut();
            inValue.SessionAuthenticationHeader = SessionAuthenticationHeader;
            ((Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService.AuctionWebServiceSoap)(this)).LogOut(inValue);
        }
        
        public string Login(string strSessionId, string userName, string userPassword, string ttype) {
            return base.Channel.Login(strSessionId, userName, userPassword, ttype);
        }
        
        public string LoginWithTokenString(string strSessionId, string authToken) {
            return base.Channel.LoginWithTokenString(strSessionId, authToken);
        }
    }
}
