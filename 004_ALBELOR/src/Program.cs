using System;
using System.ServiceModel;
using ALBELOR.Comm;
using ALBELOR.P2P;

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
