/*
 * End-to-end tests that start ALBELOR as its own process through the Albelor fixture, which all
 * tests in AgentPoolTests share. They drive ACLP2P agent processes through their console menus
 * with Running, then check the files on disk and the rows in the database. Two tests instead run a
 * static method inside ACLP2P's process with Programs.InProgram, so it can call the pool and
 * peer-to-peer clients directly and return what it saw. Database checks run DatabaseTests.Scalar
 * inside ALBELOR's process, so they use its connection string. The folders must exist before the
 * server starts, and each agent must show its menu before anything is typed to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Agent2.ACLP2PAgent.Agent;
using Agent2.ACLP2PAgent.P2P;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ALBELOR started with its own config, as the README starts it: the database running and
    /// the folders it and the agents need made.
    /// </summary>
    public class Albelor : IDisposable
    {
        private readonly Running server;

        public Albelor()
        {
            // All three folders are made before the server starts, because the server and the
            // agents read and write there; CreateDirectory does nothing for a folder that already
            // exists.
            Directory.CreateDirectory(Programs.Setting("ALBELOR", "ALBELOR.exe", "uploadFolder"));
            Directory.CreateDirectory(Programs.Setting("ALBELOR", "ALBELOR.exe", "downloadFolder"));
            Directory.CreateDirectory(Programs.Setting("Agent2", "ACLP2P.exe", "folder"));
            server = new Running("ALBELOR", "ALBELOR.exe");
            // Main prints this line only after opening both service hosts, so no test begins
            // before the pool and the file service accept calls.
            server.WaitFor("ALBELOR is running");
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }

    public class AgentPoolTests : IClassFixture<Albelor>
    {
        /// <summary>
        /// This is the folder from ACLP2P's config where the tests expect downloaded and merged
        /// files to appear.
        /// </summary>
        private static string AgentFolder { get { return Programs.Setting("Agent2", "ACLP2P.exe", "folder"); } }

        /// <summary>Starts ACLP2P, gives it a name and a scenario and waits at its menu.</summary>
        private static Running Agent(string name, string scenario)
        {
            Running agent = new Running("Agent2", "ACLP2P.exe");
            agent.WaitFor("Please give me a name:");
            agent.Type(name);
            agent.WaitFor("Agent Connect to ACL Network");
            // Waiting for the last scenario option keeps the scenario from being typed before the
            // whole list has printed; the wait for "2) Upload File" then confirms the main menu is
            // up.
            agent.WaitFor("3) Large File");
            agent.Type(scenario);
            agent.WaitFor("2) Upload File");
            return agent;
        }

        private static byte[] NewFile(out string path)
        {
            // Eight hex characters from a fresh Guid, such as up-3f2a9c1b.bin, keep repeated runs
            // from colliding in the shared upload and agent folders.
            path = Path.Combine(Path.GetTempPath(), "up-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".bin");
            // The tests expect the server to cut a file of this size into ten .sg pieces.
            byte[] bytes = new byte[250000];
            new Random().NextBytes(bytes);
            File.WriteAllBytes(path, bytes);
            return bytes;
        }

        private static void Upload(Running agent, string path)
        {
            agent.Type("2");
            agent.WaitFor("What is the file name and path?");
            agent.Type(path);
            agent.WaitFor("Your file has been uploaded");
        }

        /// <summary>Menu 1, then the number the agent lists the file under.</summary>
        private static void Download(Running agent, string name)
        {
            agent.Type("1");
            agent.WaitFor("Input the number of the file");
            // The directory separator before the name matches only a listed path that ends in that
            // file name. The text returned, such as "3) /tmp/up-3f2a9c1b.bin", gives "3" as the
            // number to type back.
            string listed = agent.WaitFor(Path.DirectorySeparatorChar + name);
            agent.Type(listed.Substring(0, listed.IndexOf(')')));
            agent.WaitFor("The file has been saved to");
        }

        private static object Sql(string sql, string id)
        {
            // Running Scalar inside ALBELOR's process makes it read ALBELOR's own connection
            // string; id is bound to @id in the SQL.
            return Programs.InProgram("ALBELOR", "ALBELOR.exe", typeof(DatabaseTests), "Scalar", sql, id);
        }

        [Fact]
        public void AnAgentUploadsAndAnotherJoinsListsAndDownloadsIt()
        {
            string path;
            byte[] original = NewFile(out path);
            string name = Path.GetFileName(path), first = "up-" + Guid.NewGuid(), second = "down-" + Guid.NewGuid();

            using (Running uploader = Agent(first, "1"))
            {
                // Agent names carry a fresh Guid, so a count of exactly one proves that connecting
                // stored one agent row.
                Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM agent WHERE AgentName = @id", first)));
                Upload(uploader, path);
                // The uploaded bytes must arrive unchanged in the server's upload folder under the
                // same file name.
                Assert.Equal(original, File.ReadAllBytes(Path.Combine(Programs.Setting("ALBELOR", "ALBELOR.exe", "uploadFolder"), name)));
                string pieces = Programs.Setting("ALBELOR", "ALBELOR.exe", "downloadFolder");
                // The server must have split the file into ten pieces in its download folder, each
                // named by the file name followed by a suffix ending in .sg.
                Assert.Equal(10, Directory.GetFiles(pieces, name + "*.sg").Length);

                using (Running downloader = Agent(second, "1"))
                {
                    // The uploader must be told of the second agent joining before the download
                    // starts.
                    uploader.WaitFor("agent " + second + " has joined");
                    Download(downloader, name);
                    Assert.Equal(original, File.ReadAllBytes(Path.Combine(AgentFolder, name)));
                }
            }
        }

        [Fact]
        public void InHeavyTrafficAHelperFetchesTheSecondHalf()
        {
            string path;
            byte[] original = NewFile(out path);
            string name = Path.GetFileName(path);
            // The uploader is disposed right after uploading, so only the helper and the needy
            // agent run during the download.
            using (Running uploader = Agent("up-" + Guid.NewGuid(), "1"))
                Upload(uploader, path);

            using (Running helper = Agent("helper-" + Guid.NewGuid(), "1"))
            using (Running needy = Agent("needy-" + Guid.NewGuid(), "2"))
            {
                // The needy agent fetches pieces 0 to 4 only; 5 to 9 come from the helper.
                Download(needy, name);
                string merged = Path.Combine(AgentFolder, name);
                // The merged file appears only after the helper's half has also been fetched, so
                // the check polls until the full bytes match.
                Assert.True(Programs.Eventually(() => File.Exists(merged) && File.ReadAllBytes(merged).SequenceEqual(original)));

                Download(helper, name);
            }
        }

        /// <summary>Records every callback the pool makes to one agent.</summary>
        public class Recorder : IAgentPoolCallback
        {
            /// <summary>
            /// Callbacks can arrive on threads other than the one polling Heard, so every access to
            /// the list holds its lock.
            /// </summary>
            private readonly List<string> heard = new List<string>();

            private void Add(string what)
            {
                lock (heard) heard.Add(what);
            }

            public bool Heard(string what, int times = 1)
            {
                // Counts exact matches, so "times" can demand a repeated callback; the result is
                // whatever Programs.Eventually returns for the polled check.
                return Programs.Eventually(() => { lock (heard) return heard.Count(h => h == what) >= times; }, 15);
            }

            public void CallBackFUnction(string msg) { Add(msg); }
            public void UpdateAgentListAdd(Agent agent) { Add("add " + agent.Id); }
            public void UpdateAgentListRemove(Agent agent) { Add("remove " + agent.Id); }
            /// <summary>
            /// Only the file and Start are kept, for example "download f.bin 5", which UseThePool
            /// waits for.
            /// </summary>
            public void DownloadFile(string FileToDownload, string downloadto, string SaveAs, int Start) { Add("download " + FileToDownload + " " + Start); }
            public void UploadFile(string FileToUpload) { Add("upload " + FileToUpload); }
        }

        /// <summary>Runs in ACLP2P's folder and config; returns what each step saw.</summary>
        static object UseThePool()
        {
            // Fresh skill names ensure that no agent left from another run can qualify as a
            // helper.
            string skill = "skill-" + Guid.NewGuid(), other = "other-" + Guid.NewGuid();
            Agent a = new Agent { Id = Guid.NewGuid().ToString(), Name = "pool-a", Skills = new[] { skill, other } };
            Agent b = new Agent { Id = Guid.NewGuid().ToString(), Name = "pool-b", Skills = new[] { skill } };
            Recorder ra = new Recorder(), rb = new Recorder();
            AgentPoolClient ca = new AgentPoolClient(new InstanceContext(ra), "duplexendpoint1");
            AgentPoolClient cb = new AgentPoolClient(new InstanceContext(rb), "duplexendpoint1");
            // The first entry is a's id. The test uses it for its SQL check and skips it when
            // comparing the steps.
            List<string> seen = new List<string> { a.Id };
            ca.Subscribe(a);
            ca.Subscribe(a);
            cb.Subscribe(b);

            ca.Whisper(new Message { sender = a, recipeint = b, body = "psst", subject = "hi" });
            // b's recorder must get the whisper notice that names a's id.
            if (rb.Heard("agent " + a.Id + " whispered to you ")) seen.Add("whisper");

            cb.Shout(new Message { sender = b, recipeint = b, body = "to all", subject = "hi" });
            // Both recorders must hear the shout, including the agent that sent it.
            if (ra.Heard("agent pool-b Message: to all") && rb.Heard("agent pool-b Message: to all")) seen.Add("shout");

            // The whisper that a sent must be listed among a's stored messages.
            if (ca.GetAllMessages(a).Any(m => m.body == "psst")) seen.Add("messages");

            // A skill that no agent has must get a refusal.
            if (!ca.CanIGetSomeHelp(new AgentTracker { agent = a, skillthatneedsHelp = "none-" + Guid.NewGuid(), method = "DownloadFile", args = new[] { "f.bin", "/tmp/", "/tmp/f.bin" } }))
                seen.Add("no helper");
            // With a shared skill, the request must succeed, and b must be called back to download
            // with Start 5, which is the second half of ten pieces.
            if (ca.CanIGetSomeHelp(new AgentTracker { agent = a, skillthatneedsHelp = skill, method = "DownloadFile", args = new[] { "f.bin", "/tmp/", "/tmp/f.bin" } })
                && rb.Heard("download f.bin 5"))
                seen.Add("help asked");
            // a has the other skill too, but needs help with skill alone; and a request goes to one helper.
            AgentTracker unqualified = cb.CanIHelp(new Agent { Id = Guid.NewGuid().ToString(), Name = "pool-c", Skills = new[] { other } });
            AgentTracker waiting = cb.CanIHelp(b);
            // pool-c lacks the needed skill and must get null. b must get a's request for that
            // skill, and asking again must give null because the request was already taken.
            if (unqualified == null && waiting != null && waiting.agent.Id == a.Id && waiting.skillthatneedsHelp == skill && cb.CanIHelp(b) == null) seen.Add("can help");

            // An agent that ends without UnSubscribe leaves the pool when it cannot be called back.
            Agent c = new Agent { Id = Guid.NewGuid().ToString(), Name = "pool-c", Skills = new[] { skill } };
            AgentPoolClient cc = new AgentPoolClient(new InstanceContext(new Recorder()), "duplexendpoint1");
            cc.Subscribe(c);
            // Abort drops c's channel without UnSubscribe, so the pool learns of it only when a
            // callback to c fails.
            cc.Abort();
            // Each shout makes the pool call back every agent, which gives it a chance to find c
            // unreachable; polling repeats until c is no longer listed.
            if (Programs.Eventually(() => { cb.Shout(new Message { sender = b, recipeint = b, body = "still here", subject = "hi" }); return cb.GetAgents().All(x => x.Id != c.Id); }))
                seen.Add("gone");

            ca.UnSubscribe(a);
            // b must be told that a left the pool.
            if (rb.Heard("remove " + a.Id)) seen.Add("unsubscribe");
            // A whisper to an agent that has left is only stored.
            cb.Whisper(new Message { sender = b, recipeint = a, body = "later", subject = "hi" });
            cb.UnSubscribe(b);
            // Step names are added only when their check passes, so a missing name shows which
            // step failed.
            return seen.ToArray();
        }

        static object FetchMissing()
        {
            string name = "missing-" + Guid.NewGuid();
            Stream stream;
            try
            {
                // The name carries a fresh Guid, so no such file exists. Only a FaultException
                // counts as the expected report, and any other exception fails the test.
                new PeerToPeerClient().GetFile(ref name, out stream);
                return "no fault";
            }
            catch (FaultException)
            {
                return "fault";
            }
        }

        [Fact]
        public void AMissingFileIsReportedAsAFault()
        {
            Assert.Equal("fault", Programs.InProgram("Agent2", "ACLP2P.exe", GetType(), "FetchMissing"));
        }

        [Fact]
        public void PoolOperationsReachTheirAgents()
        {
            string[] seen = (string[])Programs.InProgram("Agent2", "ACLP2P.exe", GetType(), "UseThePool");
            // The comparison is by sequence, so the steps must pass in this order; Skip(1) drops
            // a's id.
            Assert.Equal(new[] { "whisper", "shout", "messages", "no helper", "help asked", "can help", "gone", "unsubscribe" }, seen.Skip(1));
            // The whisper from a must have been stored exactly once, with a's id as its sender.
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM message WHERE MessageFrom = @id AND messageText = 'psst'", seen[0])));
        }
    }
}
