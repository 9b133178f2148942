/*
 * Serializable help request holding the asking agent, the skill it needs, a method name with
 * arguments, the time added and a service URI.
 */
using System;
using System.Runtime.Serialization;
using ALBELOR.Comm;

namespace ALBELOR.Supervisor
{
   [DataContract]   
    public class AgentTracker
    {
        [DataMember]
       public string method;
        [DataMember]
       public string skillthatneedsHelp;
        [DataMember]
       public string[] args;
        [DataMember]
        public Agent agent;
        [DataMember]
        public DateTime timeadded;
        [DataMember]
        public string ServiceUri;
    }   
}
