using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization.Json;
using System.ServiceModel;


namespace Agent2.ACLP2PAgent.Agent
{
    /// <summary>
    /// Service Contract for AgentPool
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "ACLP2PAgent.Agent.IAgentPool", CallbackContract = typeof(IAgentPoolCallback))]
    public interface IAgentPool
    {
        [OperationContract(Action = "http://tempuri.org/IAgentPool/GetAgents", ReplyAction = "http://tempuri.org/IAgentPool/GetAgentsResponse")]
        Agent[] GetAgents();
		
		[OperationContract(Action = "http://tempuri.org/IAgentPool/NormalFunction", ReplyAction = "http://tempuri.org/IAgentPool/NormalFunctionResponse")]
		void NormalFunction();
		
		[OperationContract(Action = "http://tempuri.org/IAgentPool/Whisper", ReplyAction = "http://tempuri.org/IAgentPool/WhisperResponse")]
		void Whisper(Message message);
		
		[OperationContract(Action = "http://tempuri.org/IAgentPool/CanIGetSomeHelp", ReplyAction = "http://tempuri.org/IAgentPool/CanIGetSomeHelpResponse")]
		bool CanIGetSomeHelp(AgentTracker message);
		
		[OperationContract(Action = "http://tempuri.org/IAgentPool/CanIHelp", ReplyAction = "http://tempuri.org/IAgentPool/CanIHelpResponse")]
		AgentTracker CanIHelp(Agent message);
		
		[OperationContract(Action = "http://tempuri.org/IAgentPool/Shout", ReplyAction = "http://tempuri.org/IAgentPool/ShoutResponse")]
		void Shout(Message message);
		
		[OperationContract(Action = "http://tempuri.org/IAgentPool/GetUnReadMessages", ReplyAction = "http://tempuri.org/IAgentPool/GetUnReadMessagesResponse")]
		Message[] GetUnReadMessages(Agent agent);
		
		[OperationContract(Action = "http://tempuri.org/IAgentPool/GetAllReadMessages", ReplyAction = "http://tempuri.org/IAgentPool/GetAllReadMessagesResponse")]
		Message[] GetAllReadMessages(Agent agent);
		
		[OperationContract(Action = "http://tempuri.org/IAgentPool/GetAllMessages", ReplyAction = "http://tempuri.org/IAgentPool/GetAllMessagesResponse")]
		Message[] GetAllMessages(Agent agent);
        
        [OperationContract(Action = "http://tempuri.org/IAgentPool/Subscribe", ReplyAction = "http://tempuri.org/IAgentPool/SubscribeResponse")]
		void Subscribe(Agent agent);
		
		[OperationContract(Action = "http://tempuri.org/IAgentPool/UnSubscribe", ReplyAction = "http://tempuri.org/IAgentPool/UnSubscribeResponse")]
		void UnSubscribe(Agent agent);

        [OperationContract(Action = "http://tempuri.org/IAgentPool/TearDownService", ReplyAction = "http://tempuri.org/IAgentPool/TearDownServiceResponse")]
        void TearDownService();

        [OperationContract(Action = "http://tempuri.org/IAgentPool/TaskComplete", ReplyAction = "http://tempuri.org/IAgentPool/TaskCompleteResponse")]
        bool TaskComplete();

        

    }


    /// <summary>
    /// Callback Contract for AgentPool
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IAgentPoolCallback
    {
        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IAgentPool/CallBackFUnction")]
        void CallBackFUnction(string msg);

        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IAgentPool/UpdateAgentListAdd")]
        void UpdateAgentListAdd(Agent agent);

        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IAgentPool/UpdateAgentListRemove")]
        void UpdateAgentListRemove(Agent agent);

        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IAgentPool/DownloadFile")]
        void DownloadFile(string FileToDownload, string downloadto, string SaveAs, int Start);

        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IAgentPool/UploadFile")]
        void UploadFile(string FileToUpload);
    }
}
