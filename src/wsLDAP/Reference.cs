namespace JALBEVIO.wsLDAP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.example.com/")]
    public class EditPassLDAPResponse : object, System.ComponentModel.INotifyPropertyChanged {
        private string editPassField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string EditPass {
            get {
                return this.editPassField;
            }
            set {
                this.editPassField = value;
                this.RaisePropertyChanged("EditPass");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedEvent, value)));
            }
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedEvent, value)));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class EditPassLDAPRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.example.com/")]
        public authentication authentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.example.com/", Order=0)]
        public JALBEVIO.wsLDAP.EditPassLDAP EditPassLDAP;

        public EditPassLDAPRequest() {
        }

        public EditPassLDAPRequest(authentication authentication, JALBEVIO.wsLDAP.EditPassLDAP EditPassLDAP) {
            this.authentication = authentication;
            this.EditPassLDAP = EditPassLDAP;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class EditPassLDAPResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.example.com/", Order=0)]
        public JALBEVIO.wsLDAP.EditPassLDAPResponse EditPassLDAPResponse;

        public EditPassLDAPResponse1() {
        }

        public EditPassLDAPResponse1(JALBEVIO.wsLDAP.EditPassLDAPResponse EditPassLDAPResponse) {
            this.EditPassLDAPResponse = EditPassLDAPResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PublishedAddEditLDAPPortTypeClient : System.ServiceModel.ClientBase<PublishedAddEditLDAPPortType>, PublishedAddEditLDAPPortType {
        
        public PublishedAddEditLDAPPortTypeClient() {
        }
        
        public PublishedAddEditLDAPPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PublishedAddEditLDAPPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PublishedAddEditLDAPPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PublishedAddEditLDAPPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public JALBEVIO.wsLDAP.ActivateUserLDAPResponse1 ActivateUserLDAP(JALBEVIO.wsLDAP.ActivateUserLDAPRequest request) {
            return base.Channel.ActivateUserLDAP(request);
        }
        
        public JALBEVIO.wsLDAP.ActivateUserLDAPResponse ActivateUserLDAP(authentication authentication, JALBEVIO.wsLDAP.ActivateUserLDAP ActivateUserLDAP1) {
            JALBEVIO.wsLDAP.ActivateUserLDAPRequest inValue = new JALBEVIO.wsLDAP.ActivateUserLDAPRequest();
            inValue.authentication = authentication;
            inValue.ActivateUserLDAP = ActivateUserLDAP1;
            JALBEVIO.wsLDAP.ActivateUserLDAPResponse1 retVal = ((JALBEVIO.wsLDAP.PublishedAddEditLDAPPortType)(this)).ActivateUserLDAP(inValue);
            return retVal.ActivateUserLDAPResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public JALBEVIO.wsLDAP.AddUserLDAPResponse1 AddUserLDAP(JALBEVIO.wsLDAP.AddUserLDAPRequest request) {
            return base.Channel.AddUserLDAP(request);
        }
        
        public JALBEVIO.wsLDAP.AddUserLDAPResponse AddUserLDAP(authentication authentication, JALBEVIO.wsLDAP.AddUserLDAP AddUserLDAP1) {
            JALBEVIO.wsLDAP.AddUserLDAPRequest inValue = new JALBEVIO.wsLDAP.AddUserLDAPRequest();
            inValue.authentication = authentication;
            inValue.AddUserLDAP = AddUserLDAP1;
            JALBEVIO.wsLDAP.AddUserLDAPResponse1 retVal = ((JALBEVIO.wsLDAP.PublishedAddEditLDAPPortType)(this)).AddUserLDAP(inValue);
            return retVal.AddUserLDAPResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public JALBEVIO.wsLDAP.EditPassLDAPResponse1 EditPassLDAP(JALBEVIO.wsLDAP.EditPassLDAPRequest request) {
            return base.Channel.EditPassLDAP(request);
        }
        
        public JALBEVIO.wsLDAP.EditPassLDAPResponse EditPassLDAP(authentication authentication, JALBEVIO.wsLDAP.EditPassLDAP EditPassLDAP1) {
            JALBEVIO.wsLDAP.EditPassLDAPRequest inValue = new JALBEVIO.wsLDAP.EditPassLDAPRequest();
            inValue.authentication = authentication;
            inValue.EditPassLDAP = EditPassLDAP1;
            JALBEVIO.wsLDAP.EditPassLDAPResponse1 retVal = ((JALBEVIO.wsLDAP.PublishedAddEditLDAPPortType)(this)).EditPassLDAP(inValue);
            return retVal.EditPassLDAPResponse;
        }
    }
}
