/*
 * Serializable description of an agent with its skills, plus identity comparison by Id and a
 * helper listing the skills two agents share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ALBELOR.Comm
{
    [DataContract]
    public class Agent
    {        
        [DataMember]
        public string Id;
        [DataMember]        
        public string Name;
        [DataMember]
        public string Comments;
        [DataMember]
        public List<string> Skills;
        [DataMember]
        public DateTime TimeSubmited;

        /// <summary>
        /// Matches on Id alone; names, skills and submission times are ignored.
        /// </summary>
        public bool Equals(Agent agent)
        {
            return agent.Id == this.Id;
        }


        /// <summary>
        /// Keeps first's order and its repeats: first [a, a, b] with second [a] gives [a, a].
        /// </summary>
        public List<String> CompareSkills(Agent first, Agent second)
        {
            List<string> commonSkills = new List<string>();
            foreach (string skill in first.Skills)
            {
                if (second.Skills.Where(b => b == skill).Count() > 0)
                {
                    commonSkills.Add(second.Skills.Where(b => b == skill).FirstOrDefault());
                }
            }

            return commonSkills;            
        }
    }    
}
