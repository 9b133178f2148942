/*
 * Joins one agent to a pool service over a duplex channel and moves files to and from a peer
 * service. Load builds the callback context, the pool proxy and the agent record, then subscribes;
 * UnLoad unsubscribes through a fresh proxy and aborts the first. Each download, upload or listing
 * opens its own PeerToPeerClient and closes it afterwards. agent, proxy, context and OtherAgents
 * are static, so every AgentClient shares them and the last Load replaces them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Agent2.ACLP2PAgent.Agent;
using Agent2.ACLP2PAgent.P2P;
using System.Linq;
namespace QUATALIN.FinalProject.ACL.P2P
{
    using AutonomicComputingLibrary.P2P;
    /// <summary>
    /// This instance is the duplex callback target, so pool messages arrive in CallBackFUnction.
    /// </summary>
    class AgentClient : IAgentPoolCallback, IDisposable
    {
        public static List<Agent2.ACLP2PAgent.Agent.Agent> OtherAgents = new List<Agent2.ACLP2PAgent.Agent.Agent>();
        public static Agent2.ACLP2PAgent.Agent.Agent agent;
        private static AgentPoolClient proxy;
        static InstanceContext context;
        private bool complete = false;
        public bool helpRequired  = false;

        public AgentClient(string AgentName)
        {
            Load(AgentName);
        }

        public void CallBackFunction(string str)
        {
            Console.WriteLine(str);
            // Any callback text containing "complete", such as "task complete", sets the flag.
            if (str.Contains("complete"))
                complete = true;
        }

        public void TalkToOtherAgent()
        {
            foreach (var a in proxy.GetAgents())
            {
                UpdateAgentListAdd(a);
            }
            try
            {
                // The recipient is the element at index 1, so at least two other agents must be
                // known; otherwise the index throws and the catch below prints its message.
                proxy.Whisper(new Message()
                {
                    sender = agent,
                    recipeint = OtherAgents[1],
                    body = "hello",
                    subject = "hi"
                });
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }


        public void UpdateAgentListAdd(Agent2.ACLP2PAgent.Agent.Agent agent)
        {
            // Skips this agent and any Id already listed, so repeated GetAgents calls add nothing
            // twice; Load must have set the static agent first.
            if(AgentClient.agent.Id !=agent.Id && !OtherAgents.Any(b => b.Id == agent.Id))
                OtherAgents.Add(agent);
        }


        public void UpdateAgentListRemove(Agent2.ACLP2PAgent.Agent.Agent agent)
        {
            // Find returns null when no Id matches, and Remove(null) then leaves the list
            // unchanged.
            OtherAgents.Remove(OtherAgents.Find(b => b.Id == agent.Id));
        }

        public void Load(string name)
        {
            string[] skills = { "p2p" };
            // The context wraps this instance so the pool's callbacks reach it, and it must exist
            // before the duplex proxy is built.
            context = new InstanceContext(this);
            proxy = new AgentPoolClient(context,"duplexendpoint1");
            agent = new Agent2.ACLP2PAgent.Agent.Agent()
            {
                Id = Guid.NewGuid().ToString(),
                Comments = "Good Morning",
                Name = name, TimeSubmited = System.DateTime.Now,
                Skills = skills
            };
            proxy.Subscribe(agent);
            Console.WriteLine("Agent Connect to ACL Network");
        }

        static void Help()
        {
            AgentTracker tracker = new AgentTracker();
            string[] para = { "1.txt", @"C:\Users\sampleuser\Google Drive\601project\Agent2\Agent2\am122211.txt" };
          
            tracker.agent = agent;
            tracker.args = para;
            tracker.method = "DownloadFile";
            tracker.skillthatneedsHelp = agent.Skills[0];
            tracker.ServiceUri = proxy.Endpoint.ListenUri.AbsoluteUri;

            Console.WriteLine(proxy.CanIGetSomeHelp(tracker));
            
        }

        public void UnLoad()
        {
            AgentPoolClient loaded = proxy;
            context = new InstanceContext(this);
            // This proxy takes its endpoint from configuration by contract, not by the name
            // "duplexendpoint1".
            proxy = new AgentPoolClient(context);
            proxy.UnSubscribe(agent);
            // The first proxy is let go at once: under Mono its Close waits a minute, then throws.
            loaded.Abort();
        }

        public void Dispose()
        {
            proxy.Close();
        }

        public void CallBackFUnction(string msg)
        {

            Console.WriteLine(msg);
        }

        public void DownloadFile(string FileToDownload, string downloadto, string SaveAs, int start)
        {
            PeerToPeerClient p2p = new PeerToPeerClient();

            //used for help

            string[] strings = {FileToDownload, downloadto, SaveAs};
            // Ten parts are fetched by default. With help, only parts from start to 4 are fetched
            // here, and the tracker sent to the pool carries DownloadFile, its three arguments and
            // the peer service's address.
            int max = 10;

            if (helpRequired)
            {
                max = 5;
                AgentTracker tracker = new AgentTracker()
                {
                    agent = agent,
                    args = strings,
                    method = "DownloadFile",
                    ServiceUri = p2p.Endpoint.ListenUri.ToString(),
                    skillthatneedsHelp = "p2p",
                    timeadded = DateTime.Now
                };

                // The pool's bool answer is ignored; the loop below runs either way.
                proxy.CanIGetSomeHelp(tracker);
            }

            string name = "";
           //we are getting the file
            for (int i = start; i < max; i++)
            {
                //take whatever file names we pull and add a number
                //then add .sg
                //this is our connection to the service
                name = FileToDownload + i.ToString() + ".sg";
                // Part names are the base name, then the index, then ".sg". For "x.txt" from 0
                // that gives x.txt0.sg to x.txt9.sg. Each part is saved as downloadto plus the
                // name, so downloadto needs a trailing separator.
                Stream fileStream;
                p2p.GetFile(ref name, out fileStream);
                // The service may send back a path; only its last part is kept for the local file.
                name = Path.GetFileName(name);
               
                using (fileStream)
                using (var output = File.Create(downloadto + name))
                {
                    CopyStream(fileStream, output);
                }
            }
            p2p.Close();
            
            // The old merged file in downloadto goes first. File.Delete does nothing if the file is
            // absent.
            File.Delete(Path.Combine(downloadto, FileToDownload));
            Thread.Sleep(5000);
            FileIOOPtimization fo = new FileIOOPtimization();    
            fo.Merge(SaveAs, downloadto, FileToDownload);
        }

        public void UploadFile(string FileToUpload)
        {
            PeerToPeerClient p2p = new PeerToPeerClient();
            // FileInfo supplies the bare name and byte length sent with the stream; FileMode.Open
            // throws if the file does not exist.
            FileInfo file = new FileInfo(FileToUpload);
            using (Stream stream = new FileStream(file.FullName, FileMode.Open))
                p2p.PutFile(file.Name, file.Length, stream);
            p2p.Close();
            Console.WriteLine(string.Format("{0} file uploaded to server", FileToUpload));
        }
        
        /// <summary>
        /// get all the files on the server
        /// </summary>
        /// <returns></returns>
        public List<DownloadRequest> ServerFiles()
        {
            PeerToPeerClient p2p = new PeerToPeerClient();
            // The array is copied into a list, so the caller can index it after the client is
            // closed.
            List<DownloadRequest> files = p2p.RequestFileInfos().ToList();
            p2p.Close();
            return files;
        }

        public static void CopyStream(Stream input, Stream output)
        {
            // Copies in 8192-byte chunks until Read returns 0. For example, a 20000-byte stream
            // takes reads of 8192, 8192 and 3616 bytes.
            byte[] buffer = new byte[8192];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }
    }
}
