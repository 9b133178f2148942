using System;
using System.Collections.Generic;
using System.Linq;
using ALBELOR.Comm;

namespace ALBELOR.Supervisor
{    
    /// <summary>
    /// Keeps the agents that asked for help, each paired with a flag saying whether someone is
    /// already helping.
    /// </summary>
    public class AgentHelp
    {
        List<Tuple<AgentTracker,beingHelped>> AgentsNeedingAssistance = new List<Tuple<AgentTracker,beingHelped>>();        
        
        void AddToNeedHelpList(AgentTracker help)
        {
            // Every request starts as not being helped, and duplicates are not checked.
            AgentsNeedingAssistance.Add(new Tuple<AgentTracker, beingHelped>(help, beingHelped.no));
        }        

        public void HelpCompleted(AgentTracker agentTracker)
        {         
           // Matches by reference, so a deserialized copy of the tracker will not match. If
           // nothing matches, Remove receives the default value and nothing is removed.
           AgentsNeedingAssistance.Remove(AgentsNeedingAssistance.Where(b => b.Item1 == agentTracker).FirstOrDefault());
        }

        public List<Agent> GetAgents()
        {
            return AgentsNeedingAssistance.Select(b => b.Item1.agent).ToList();
        }

        public List<AgentTracker> GetAgentTrackers()
        {
            return AgentsNeedingAssistance.Select(b => b.Item1).ToList();
        }

        /// <summary>
        /// Checks the helper's skills in order and returns the first unhelped request that needs
        /// that skill, marked as being helped, or null if there is none.
        /// </summary>
        public AgentTracker FindAgentInNeed(Agent agent)
        {
            IEnumerable<AgentTracker> agentTracker;
            foreach (string skill in agent.Skills)
            {
                agentTracker = AgentsNeedingAssistance.Where(b => b.Item2 == beingHelped.no && b.Item1.skillthatneedsHelp == skill).Select(b => b.Item1);
                if (agentTracker.Count() > 0)
                {
                    // The request is now being helped, so no other helper is handed it.
                    AgentTracker found = agentTracker.First();
                    int i = AgentsNeedingAssistance.FindIndex(b => b.Item1 == found);
                    AgentsNeedingAssistance[i] = new Tuple<AgentTracker, beingHelped>(found, beingHelped.Yes);
                    return found;
                }
            }

            return null;            
        }
        
        /// <summary>
        /// The request is added to the list before the search, so it stays listed even when no
        /// helper is found.
        /// </summary>
        public Agent GetHelp(AgentTracker AgentInNeed, List<Agent> agents)
        {
            //add to list just in case someone else is looking this needs should be removed by the helped agent          
            AddToNeedHelpList(AgentInNeed);
            foreach (Agent agent in agents.Where(b=> b.Skills.Contains(AgentInNeed.skillthatneedsHelp)))
            {
                // Agent does not override Equals(object), so List.Contains compares references
                // here. Any agent already in the need list is skipped as a helper.
                if (!GetAgents().Contains(agent))
                    return agent;
            }

            return null;
        }
        
    }

    enum beingHelped
    {   Yes,
        no
    }
}
