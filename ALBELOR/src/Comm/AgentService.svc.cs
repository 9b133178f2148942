/*
 * Keeps a shared pool of connected agents, each paired with its duplex callback channel, plus an
 * in-memory message list, and lets agents join, leave, broadcast, whisper and ask for help. The
 * service is created per call, so this state lives in static fields, and every access to a list is
 * made under a lock on that list. Joining runs Subscribe, then AddAgent, then Shout. Every message
 * passes through AddMessage, which keeps it in memory and also writes a row through
 * aclp2pEntities. Most callbacks go through CallBack, which drops an agent from the pool when its
 * channel has closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using ALBELOR.Comm;
using ALBELOR.DB;
using ALBELOR.Supervisor;

namespace ALBELOR.Comm
{
    /// <summary>
    /// Data contract carried between agents; AddMessage persists only the body and the two agent
    /// Ids, so subject stays in memory only.
    /// </summary>
    [DataContract]
    public class Message
    {
        [DataMember]
        public Agent sender;
        [DataMember]
        public Agent recipeint;
        [DataMember]
        public string body;
        [DataMember]
        public string subject;
    }

    /// <summary>
    /// PerCall gives each operation a fresh instance, so state must be static to be seen across
    /// calls, and concurrent calls share it.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class AgentService : IAgentPool
    {
        /// <summary>
        /// Shared flag returned by TaskComplete; being public and static, one value serves every
        /// caller.
        /// </summary>
        public static bool taskComplete;
        /// <summary>
        /// Every message passed to AddMessage while the AppDomain lives; guarded by locking the
        /// list itself.
        /// </summary>
        private static List<Message> Messages = new List<Message>();

        /// <summary>
        /// The agent pool: each agent with the callback channel captured when it joined. Lookups
        /// match on Agent.Id, while CallBack removes entries by channel reference.
        /// </summary>
        private static List<Tuple<Agent, IAgentContractCallBack>> Agents =
            new List<Tuple<Agent, IAgentContractCallBack>>();

        /// <summary>
        /// Shared help bookkeeping; every use locks this object so concurrent calls do not
        /// interleave inside it.
        /// </summary>
        private static AgentHelp agentHelp = new AgentHelp();

        /// <summary>
        /// Announces the request to all agents, then asks agentHelp for a helper among the other
        /// agents, with the caller's own Id filtered out. If one is found and the pool holds more
        /// than one agent, that helper is called back to DownloadFile with the first three tracker
        /// arguments and the number 5. Returns true whenever a helper was found, whether or not the
        /// callback ran.
        /// </summary>
        public bool CanIGetSomeHelp(AgentTracker agentTracker)
        {
            Shout(new Message { sender = agentTracker.agent, recipeint = agentTracker.agent, body = string.Format("agent {0} needs help ", agentTracker.agent.Name), subject ="Help!!" });
            var id = agentTracker.agent.Id;

            // GetHelp lists the request, so it is asked once.
            Agent helper;
            lock (agentHelp) helper = agentHelp.GetHelp(agentTracker, this.GetAgents().Where(b => b.Id != id).ToList());
            if (this.GetAgents().Count > 1 && helper != null)
            {
                // Precondition: agentTracker.args needs at least three entries, or the indexing
                // throws.
                CallBack(this.GetAgentCallBackListByID(helper.Id), c => c.DownloadFile(agentTracker.args[0], agentTracker.args[1], agentTracker.args[2],5));
            }

            return null != helper;
        }

        public AgentTracker CanIHelp(Agent agent)
        {
            // Looks up a pending request for this agent under the same lock that GetHelp uses.
            lock (agentHelp) return agentHelp.FindAgentInNeed(agent);
        }

        /// <summary>
        /// Stores the message, then notifies only the recipient, naming the sender's Id; if no pool
        /// entry has the recipient's Id, the ?. skips the notification.
        /// </summary>
        public void Whisper(Message message)
        {
            this.AddMessage(message);
            // Called directly rather than through CallBack, so an exception from this channel
            // propagates to the caller.
            this.GetAgentCallBackListByID(message.recipeint.Id)?.CallBackFUnction(string.Format("agent {0} whispered to you ", message.sender.Id));
        }

        /// <summary>
        /// Adds to the memory list before saving a row, so if the save throws, the message stays in
        /// memory without a row. Sender and recipient Ids must be GUID strings, because new Guid
        /// throws FormatException otherwise.
        /// </summary>
        public void AddMessage(Message message)
        {
            lock (Messages) Messages.Add(message);
            using (aclp2pEntities p = new aclp2pEntities())
            {
                ALBELOR.DB.message mess = new ALBELOR.DB.message();
                mess.messageText = message.body;
                mess.MessageTo = new Guid(message.recipeint.Id);
                mess.MessageFrom = new Guid(message.sender.Id);
                // A fresh key on every call, so storing the same message twice yields two rows.
                mess.idMessage = Guid.NewGuid();
                mess.MessageTime = DateTime.Now;

                p.AddTomessages(mess);
                p.SaveChanges();
            }
        }

        /// <summary>
        /// Persists the agent, then adds it to the pool with the current operation's callback
        /// channel, then shouts its arrival. It must run inside a duplex service operation, because
        /// the channel comes from OperationContext.Current.
        /// </summary>
        public void AddAgent(Agent agent)
        {
            using (aclp2pEntities p = new aclp2pEntities())
            {
                ALBELOR.DB.agent a = new DB.agent();
                a.idAgent = new Guid(agent.Id);
                a.AgentName = agent.Name;
                // Skills are stored as one comma-joined string, e.g. {"c#","sql"} becomes
                // "c#,sql".
                a.AgentSkills = String.Join(",", agent.Skills);
                a.AgentTime = DateTime.Now;

                p.AddToagents(a);
                p.SaveChanges();
            }

            lock (Agents) Agents.Add(new Tuple<Agent, IAgentContractCallBack>(agent,
                OperationContext.Current.GetCallbackChannel<IAgentContractCallBack>()));

            // The new agent is already in the pool at this point, so it also receives its own
            // connect message.
            this.Shout(new Message { sender = agent, recipeint = agent, body = string.Format("agent {0} has connected ",agent.Name), subject ="hi" });


        }

        /// <summary>
        /// Stores the message once, then sends a line with the recipient's name and the body to
        /// every channel in the pool. The list is a copy, so CallBack can remove dead entries from
        /// Agents while this loop runs.
        /// </summary>
        public void Shout(Message message)
        {
            this.AddMessage(message);
            foreach (var p in GetAgentCallBackList())
            {
                CallBack(p, c => c.CallBackFUnction(string.Format("agent {0} Message: {1}", message.recipeint.Name, message.body)));

            }
        }

        public List<Message> GetUnReadMessages(Agent agent)
        {
            // Messages whose sender Id equals the agent's Id, copied into a new list while the
            // lock is held.
            lock (Messages) return Messages.Where(b => b.sender.Id == agent.Id).ToList();
        }

        public List<Message> GetAllReadMessages(Agent agent)
        {
            lock (Messages) return Messages.Where(b => b.sender.Id == agent.Id).ToList();
        }

        public List<Message> GetAllMessages(Agent agent)
        {
            lock (Messages) return Messages.Where(b => b.sender.Id == agent.Id).ToList();
        }

        /// <summary>
        /// A snapshot copy, so callers can iterate it while other calls change the pool.
        /// </summary>
        public List<Agent> GetAgents()
        {
            lock (Agents) return Agents.Select(p => p.Item1).ToList();
        }

        public List<IAgentContractCallBack> GetAgentCallBackList()
        {
            lock (Agents) return Agents.Select(p => p.Item2).ToList();
        }

        /// <summary>
        /// The first channel whose agent has this Id, or null when none does.
        /// </summary>
        public IAgentContractCallBack GetAgentCallBackListByID(string id)
        {
            lock (Agents) return Agents.Where(b => b.Item1.Id == id).Select(p => p.Item2).FirstOrDefault();
        }

        /// <summary>
        /// Calls one agent back; an agent whose channel is gone (it ended without UnSubscribe)
        /// leaves the pool, so that it fails no other agent's call.
        /// </summary>
        private static void CallBack(IAgentContractCallBack callBack, Action<IAgentContractCallBack> call)
        {
            try
            {
                call(callBack);
            }
            catch (Exception e) when (e is ObjectDisposedException || e is CommunicationException)
            {
                // Removes by channel reference, so every pool entry holding this channel leaves;
                // exceptions of other types still propagate to the caller.
                lock (Agents) Agents.RemoveAll(b => b.Item2 == callBack);
            }
        }

        public void NormalFunction()
        {

        }

        /// <summary>
        /// Does nothing when the Id is already in the pool. Otherwise AddAgent joins and announces
        /// the agent, then each channel, the newcomer's included, receives UpdateAgentListAdd and a
        /// join line.
        /// </summary>
        public void Subscribe(Agent agent)
        {
            if (!this.GetAgents().Any(b => b.Id == agent.Id))
            {
                this.AddAgent(agent);
                foreach (var p in GetAgentCallBackList())
                {
                    CallBack(p, c => c.UpdateAgentListAdd(agent));
                    CallBack(p, c => c.CallBackFUnction(string.Format("agent {0} has joined", agent.Name)));


                }
            }
        }

        /// <summary>
        /// Removes the first entry with this Id before shouting, so the leaving agent gets neither
        /// the disconnect message nor the list update, while the remaining agents get both.
        /// </summary>
        public void UnSubscribe(Agent agent)
        {
            if (GetAgents().Where(b => b.Id == agent.Id).Count() > 0)
            {
                lock (Agents) Agents.Remove(Agents.Find(b => b.Item1.Id == agent.Id));
                this.Shout(new Message { sender = agent, recipeint = agent, body = string.Format("agent {0} has disconnected ", agent.Id), subject ="hi" });

                foreach (var p in GetAgentCallBackList())
                {
                    CallBack(p, c => c.UpdateAgentListRemove(agent));
                }


            }
        }

        /// <summary>
        /// Empties the pool without calling any agent back; the in-memory messages and the database
        /// rows are kept.
        /// </summary>
        public void TearDownService()
        {
            lock (Agents) Agents.Clear();
        }

        public bool TaskComplete()
        {
            return taskComplete;
        }
    }
}
