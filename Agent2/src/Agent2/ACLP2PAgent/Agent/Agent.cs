namespace Agent2.ACLP2PAgent.Agent {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Agent", Namespace="http://schemas.datacontract.org/2004/07/ACL.Comm")]
    [System.SerializableAttribute()]
    public class Agent : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] SkillsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TimeSubmitedField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comments {
            get {
                return this.CommentsField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentsField, value) != true)) {
                    this.CommentsField = value;
                    this.RaisePropertyChanged("Comments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Skills {
            get {
                return this.SkillsField;
            }
            set {
                if ((object.ReferenceEquals(this.SkillsField, value) != true)) {
                    this.SkillsField = value;
                    this.RaisePropertyChanged("Skills");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeSubmited {
            get {
                return this.TimeSubmitedField;
            }
            set {
                if ((this.TimeSubmitedField.Equals(value) != true)) {
                    this.TimeSubmitedField = value;
                    this.RaisePropertyChanged("TimeSubmited");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler snapshot;
                do {
                    snapshot = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(snapshot, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, snapshot);
                }
                while ((handler != snapshot));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler snapshot;
                do {
                    snapshot = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(snapshot, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, snapshot);
                }
                while ((handler != snapshot));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Message", Namespace="http://schemas.datacontract.org/2004/07/ACL.Comm")]
    [System.SerializableAttribute()]
    public class Message : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bodyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Agent recipeintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Agent senderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string subjectField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string body {
            get {
                return this.bodyField;
            }
            set {
                if ((object.ReferenceEquals(this.bodyField, value) != true)) {
                    this.bodyField = value;
                    this.RaisePropertyChanged("body");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Agent recipeint {
            get {
                return this.recipeintField;
            }
            set {
                if ((object.ReferenceEquals(this.recipeintField, value) != true)) {
                    this.recipeintField = value;
                    this.RaisePropertyChanged("recipeint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Agent sender {
            get {
                return this.senderField;
            }
            set {
                if ((object.ReferenceEquals(this.senderField, value) != true)) {
                    this.senderField = value;
                    this.RaisePropertyChanged("sender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                if ((object.ReferenceEquals(this.subjectField, value) != true)) {
                    this.subjectField = value;
                    this.RaisePropertyChanged("subject");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler snapshot;
                do {
                    snapshot = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(snapshot, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, snapshot);
                }
                while ((handler != snapshot));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler snapshot;
                do {
                    snapshot = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(snapshot, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, snapshot);
                }
                while ((handler != snapshot));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AgentTracker", Namespace="http://schemas.datacontract.org/2004/07/ACL.Supervisor")]
    [System.SerializableAttribute()]
    public class AgentTracker : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceUriField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Agent agentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] argsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string methodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string skillthatneedsHelpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime timeaddedField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceUri {
            get {
                return this.ServiceUriField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceUriField, value) != true)) {
                    this.ServiceUriField = value;
                    this.RaisePropertyChanged("ServiceUri");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Agent agent {
            get {
                return this.agentField;
            }
            set {
                if ((object.ReferenceEquals(this.agentField, value) != true)) {
                    this.agentField = value;
                    this.RaisePropertyChanged("agent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] args {
            get {
                return this.argsField;
            }
            set {
                if ((object.ReferenceEquals(this.argsField, value) != true)) {
                    this.argsField = value;
                    this.RaisePropertyChanged("args");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string method {
            get {
                return this.methodField;
            }
            set {
                if ((object.ReferenceEquals(this.methodField, value) != true)) {
                    this.methodField = value;
                    this.RaisePropertyChanged("method");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string skillthatneedsHelp {
            get {
                return this.skillthatneedsHelpField;
            }
            set {
                if ((object.ReferenceEquals(this.skillthatneedsHelpField, value) != true)) {
                    this.skillthatneedsHelpField = value;
                    this.RaisePropertyChanged("skillthatneedsHelp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime timeadded {
            get {
                return this.timeaddedField;
            }
            set {
                if ((this.timeaddedField.Equals(value) != true)) {
                    this.timeaddedField = value;
                    this.RaisePropertyChanged("timeadded");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler snapshot;
                do {
                    snapshot = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(snapshot, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, snapshot);
                }
                while ((handler != snapshot));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler snapshot;
                do {
                    snapshot = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(snapshot, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, snapshot);
                }
                while ((handler != snapshot));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Agent2.ACLP2PAgent.Agent {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AgentPoolClient : System.ServiceModel.DuplexClientBase<IAgentPool>, IAgentPool {
        
        public AgentPoolClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public AgentPoolClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public AgentPoolClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public AgentPoolClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public AgentPoolClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        public Agent[] GetAgents() {
            return base.Channel.GetAgents();
        }
        
        public void NormalFunction() {
            base.Channel.NormalFunction();
        }
        
        public void Whisper(Message message) {
            base.Channel.Whisper(message);
        }
        
        public bool CanIGetSomeHelp(AgentTracker message) {
            return base.Channel.CanIGetSomeHelp(message);
        }
        
        public AgentTracker CanIHelp(Agent message) {
            return base.Channel.CanIHelp(message);
        }
        
        public void Shout(Message message) {
            base.Channel.Shout(message);
        }
        
        public Message[] GetUnReadMessages(Agent agent) {
            return base.Channel.GetUnReadMessages(agent);
        }
        
        public Message[] GetAllReadMessages(Agent agent) {
            return base.Channel.GetAllReadMessages(agent);
        }
        
        public Message[] GetAllMessages(Agent agent) {
            return base.Channel.GetAllMessages(agent);
        }
        
        public void Subscribe(Agent agent) {
            base.Channel.Subscribe(agent);
        }
        
        public void UnSubscribe(Agent agent) {
            base.Channel.UnSubscribe(agent);
        }
        
        public void TearDownService() {
            base.Channel.TearDownService();
        }
        
        public bool TaskComplete() {
            return base.Channel.TaskComplete();
        }
    }
}
