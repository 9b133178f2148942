/*
 * Runs one console session. Start reads a name and builds the AgentClient that joins the pool;
 * loadUI then asks for a scenario, does one download or upload, waits for a key and leaves the
 * pool. Every later step goes through ac, so Start must run first. ShowServerFiles fills files
 * just before FileIO indexes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Agent2.QUATALIN.FinalProject.ACL.P2P.Interface;
using QUATALIN.FinalProject.ACL.P2P;
using System.Configuration;

namespace Agent2.QUATALIN.FinalProject.ACL.P2P.Interface
{
    class UI
    {
        private string agentName = "";
        private string downloadOrUpload;
        private string fileToDownload;
        private string scenario;
        private AgentClient ac;
        private List<Agent2.ACLP2PAgent.P2P.DownloadRequest> files;

        public void Init()
        {
            Start();
            loadUI();
        }

        private void loadUI()
        {
            Scenario();
            FileIO();
            // Blocks until a key is entered, so the agent stays subscribed until then.
            Console.Read();
            // Leave the pool, so that no dead callback channel stays in it.
            ac.UnLoad();
        }

        public void Start()
        {
            Console.WriteLine("Welcome to the ACLP2P!\n");
            System.Threading.Thread.Sleep(1000);
            Console.WriteLine("Please give me a name:");
            System.Threading.Thread.Sleep(1000);
            ac = new AgentClient(Console.ReadLine());
            Console.WriteLine("Thank you");
            System.Threading.Thread.Sleep(1000);
        }

        public void FileIO()
        {
            Console.WriteLine("Now how can I assist you?");
            Console.WriteLine("1) Download File");
            Console.WriteLine("2) Upload File");
           
            downloadOrUpload = Console.ReadLine();
            if (downloadOrUpload == "1")
            {
                Console.WriteLine("Okay I'll download a file for you.");
                Console.WriteLine("Please select a file.");
                ShowServerFiles();
                Console.WriteLine("Input the number of the file you woule like:");
                
                // A non-number makes int.Parse throw, and a number outside the list makes the
                // index throw; neither is caught here.
                fileToDownload = Console.ReadLine();
                // The typed number is the zero-based index ShowServerFiles printed. FileName is the
                // server's path of the file, e.g. "/srv/upload/x.txt" gives "x.txt".
                string filename = Path.GetFileName(files[int.Parse(fileToDownload)].FileName);
                // The folder comes from the "folder" app setting and is used both as the part
                // folder and as the base of the final path.
                string outputfolder = ConfigurationSettings.AppSettings["folder"];
                ac.DownloadFile(filename,outputfolder, Path.Combine(outputfolder, filename), 0);
                Console.WriteLine("The file has been saved to {0}",outputfolder);
            }
            else
            {
                Console.WriteLine("Okay I'll upload a file for you.");
                Console.WriteLine("What is the file name and path?");
                // The typed path goes straight to UploadFile, which throws if the file cannot be
                // opened.
                ac.UploadFile(Console.ReadLine());
                Console.WriteLine("Your file has been uploaded");
            }            
        }

        public void Scenario()
        {
            Console.WriteLine("Please choose a scenario to simulate ");
            Console.WriteLine("1) Normal");
            Console.WriteLine("2) Heavy Network Traffic");
            Console.WriteLine("3) Large File");

            scenario = Console.ReadLine();
            // Any answer but "1", including an unlisted one, marks the client as needing help,
            // which cuts the parts DownloadFile fetches itself from ten to five.
            if (scenario != "1")
                ac.helpRequired = true;

            System.Threading.Thread.Sleep(1000);
        }

        public void ShowServerFiles()
        {
            //we pull all the files on the server and list it in numbered order.
            //the u could select a file to download at it's corrosponding number.

            files = ac.ServerFiles();

            // Indices print from 0, so a two-file list shows "0)a" and "1)b", matching the number
            // FileIO expects.
            for (int i = 0; i < files.Count; i++)
            {
                Console.WriteLine("{0}){1}", i, files[i].FileName);
            }
        }

        public void SlowDownLoad()
        { 
        }
    }
}
