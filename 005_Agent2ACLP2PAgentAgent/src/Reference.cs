namespace Agent2.ACLP2PAgent.Agent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ACLP2PAgent.Agent.IAgentPool", CallbackContract=typeof(IAgentPoolCallback))]
    public interface IAgentPool {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/GetAgents", ReplyAction="http://tempuri.org/IAgentPool/GetAgentsResponse")]
        Agent[] GetAgents();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/NormalFunction", ReplyAction="http://tempuri.org/IAgentPool/NormalFunctionResponse")]
        void NormalFunction();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/Whisper", ReplyAction="http://tempuri.org/IAgentPool/WhisperResponse")]
        void Whisper(Message message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/CanIGetSomeHelp", ReplyAction="http://tempuri.org/IAgentPool/CanIGetSomeHelpResponse")]
        bool CanIGetSomeHelp(AgentTracker message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/CanIHelp", ReplyAction="http://tempuri.org/IAgentPool/CanIHelpResponse")]
        Agent2.ACLP2PAgent.Agent.AgentTracker CanIHelp(Agent message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/Shout", ReplyAction="http://tempuri.org/IAgentPool/ShoutResponse")]
        void Shout(Message message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/GetUnReadMessages", ReplyAction="http://tempuri.org/IAgentPool/GetUnReadMessagesResponse")]
        Message[] GetUnReadMessages(Agent agent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/GetAllReadMessages", ReplyAction="http://tempuri.org/IAgentPool/GetAllReadMessagesResponse")]
        Message[] GetAllReadMessages(Agent agent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/GetAllMessages", ReplyAction="http://tempuri.org/IAgentPool/GetAllMessagesResponse")]
        Message[] GetAllMessages(Agent agent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/Subscribe", ReplyAction="http://tempuri.org/IAgentPool/SubscribeResponse")]
        void Subscribe(Agent agent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/UnSubscribe", ReplyAction="http://tempuri.org/IAgentPool/UnSubscribeResponse")]
        void UnSubscribe(Agent agent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/TearDownService", ReplyAction="http://tempuri.org/IAgentPool/TearDownServiceResponse")]
        void TearDownService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgentPool/TaskComplete", ReplyAction="http://tempuri.org/IAgentPool/TaskCompleteResponse")]
        bool TaskComplete();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IAgentPoolCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IAgentPool/CallBackFUnction")]
        void CallBackFUnction(string msg);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IAgentPool/UpdateAgentListAdd")]
        void UpdateAgentListAdd(Agent2.ACLP2PAgent.Agent.Agent agent);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IAgentPool/UpdateAgentListRemove")]
        void UpdateAgentListRemove(Agent2.ACLP2PAgent.Agent.Agent agent);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IAgentPool/DownloadFile")]
        void DownloadFile(string FileToDownload, string downloadto, string SaveAs, int Start);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IAgentPool/UploadFile")]
        void UploadFile(string FileToUpload);
    }
}
