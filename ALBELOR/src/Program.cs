using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using ALBELOR.Comm;
using ALBELOR.P2P;

// The agents' proxies read the data contracts in the namespaces of ACL.Comm, ACL.Supervisor and ACL.P2P.
[assembly: ContractNamespace("http://schemas.datacontract.org/2004/07/ACL.Comm", ClrNamespace = "ALBELOR.Comm")]
[assembly: ContractNamespace("http://schemas.datacontract.org/2004/07/ACL.Supervisor", ClrNamespace = "ALBELOR.Supervisor")]
[assembly: ContractNamespace("http://schemas.datacontract.org/2004/07/ACL.P2P", ClrNamespace = "ALBELOR.P2P")]

namespace ALBELOR
{
    /// <summary>
    /// Hosts the agent pool and the peer-to-peer file service, as configured in App.config.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            ServiceHost agentPool = new ServiceHost(typeof(AgentService));
            ServiceHost peerToPeer = new ServiceHost(typeof(P2PService));
            agentPool.Open();
            peerToPeer.Open();
            Console.WriteLine("ALBELOR is running. Press Enter to stop.");
            Console.ReadLine();
            peerToPeer.Close();
            agentPool.Close();
        }
    }
}
