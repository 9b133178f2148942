/*
 * Service contract for the agent pool: clients subscribe, list agents, send and fetch messages,
 * request or offer help through AgentTracker, and tear the service down. Naming
 * IAgentContractCallBack as its callback contract means a duplex-capable binding is required, and
 * the service can call back over each client's channel.
 */
using System.Collections.Generic;
using System.ServiceModel;
using ALBELOR.Supervisor;

namespace ALBELOR.Comm
{
    [ServiceContract(CallbackContract = typeof(IAgentContractCallBack))]
    public interface IAgentPool
    {       
        [OperationContract]
        List<Agent> GetAgents();
        
        [OperationContract]
        void NormalFunction();

        [OperationContract]
        void Whisper(Message message);

        [OperationContract]
        bool CanIGetSomeHelp(AgentTracker message);

        [OperationContract]
        AgentTracker CanIHelp(Agent message);

        [OperationContract]
        void Shout(Message message);

        [OperationContract]
        List<Message> GetUnReadMessages(Agent agent);

        [OperationContract]
        List<Message> GetAllReadMessages(Agent agent);

        [OperationContract]
        List<Message> GetAllMessages(Agent agent);

        [OperationContract]
        void Subscribe(Agent agent);

        [OperationContract]
        void UnSubscribe(Agent agent);

        [OperationContract]
        void TearDownService();

        [OperationContract]
        bool TaskComplete();
    }
}
