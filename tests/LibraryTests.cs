/*
 * The tests drive the library from outside: a monitor thread that should end a process named "cmd"
 * only once a RAM bound is crossed, the disk check reached by reflection, merging of numbered file
 * pieces, and a client that calls a SOAP operation from a host's WSDL. Each test makes its own
 * temporary folder, process or service host, and the finally blocks stop processes and hosts even
 * when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using AutonomicComputingLibrary;
using AutonomicComputingLibrary.CHOP.Heal;
using AutonomicComputingLibrary.comm;
using AutonomicComputingLibrary.LogicalSensors;
using Monitor = AutonomicComputingLibrary.MAPE.Monitor.Monitor;
using AutonomicComputingLibrary.P2P;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        /// <summary>Starts a process named "cmd" (a copy of sleep) as the heal action's target.</summary>
        private static Process StartCmd()
        {
            // A fresh folder on every call keeps File.Copy from failing on a "cmd" left by an
            // earlier run.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.Copy("/bin/sleep", Path.Combine(dir, "cmd"));
            return Process.Start(Path.Combine(dir, "cmd"), "60");
        }

        [Fact]
        public void MonitorHealsOnlyWhenTheRamBoundIsCrossed()
        {
            Process cmd = StartCmd();
            try
            {
                // Mono's counter reads 0 MB available, so exactly 100 percent is in use: within 100.
                var mapping = new List<Tuple<object, string>> { new Tuple<object, string>(new RAMHeal(), "KillCMD") };
                // Subscribe never returns: the sensor polls forever.
                new Thread(() => new Monitor().Subscribe(new RAMManagement(100, 1), mapping)) { IsBackground = true }.Start();
                // A false result after five seconds shows that the monitor, with its bound of 100,
                // left cmd running.
                Assert.False(cmd.WaitForExit(5000));

                // TestACL watches with a bound of 30 percent.
                using (new Running("TestACL", "TestACL.exe"))
                    Assert.True(cmd.WaitForExit(10000));
            }
            finally
            {
                // The check avoids Kill, which throws on a process that has already exited, once
                // the heal has worked.
                if (!cmd.HasExited) cmd.Kill();
            }
        }

        [Fact]
        public void DiskCheckBoundsTheFreePercentageAndCannotJudgeAMissingDrive()
        {
            Type disk = typeof(Monitor).Assembly.GetType("AutonomicComputingLibrary.CHOP.CheckUP.DiskManagement");
            // The lambda builds DiskManagement with (drive, max, min) and returns the boxed Check
            // result, which is compared with Health values.
            Func<string, int, int, object> check = (drive, max, min) => disk.GetMethod("Check").Invoke(Activator.CreateInstance(disk, drive, max, min), null);
            DriveInfo root = DriveInfo.GetDrives().First(d => d.Name == "/");
            // Integer division truncates, so the real free share lies in [free, free + 1); with 40
            // the bounds are 43 and 38, and the drive is inside them either way.
            int free = (int)(root.AvailableFreeSpace * 100 / root.TotalSize);

            Assert.Equal(Health.Positive, check("/", free + 3, free - 2));
            Assert.Equal(Health.UnableToDetermine, check("no such drive", 90, 50));
        }

        [Fact]
        public void MergeJoinsTheTenPiecesInOrder()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // Nine pieces of 501 bytes hold 4509 bytes, leaving 496 for the tenth; the byte
            // pattern varies, so pieces joined out of order would not compare equal.
            byte[] original = Enumerable.Range(0, 5005).Select(i => (byte)(i * 7)).ToArray();
            // Pieces as SplitFile names them: file name, index, ".sg"; 501 bytes each but the last.
            for (int i = 0; i < 10; i++)
                File.WriteAllBytes(Path.Combine(dir, "data.bin" + i + ".sg"), original.Skip(i * 501).Take(501).ToArray());

            string output = Path.Combine(dir, "merged.bin");
            Assert.Equal("success", new FileIOOPtimization().Merge(output, dir, "data.bin"));
            Assert.Equal(original, File.ReadAllBytes(output));
        }

        [Fact]
        public void MergeReportsFailureWhenTheOutputCannotBeWritten()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The folder is never created, so the output path cannot be written and Merge must
            // report "failed" rather than throw.
            Assert.Equal("failed", new FileIOOPtimization().Merge(Path.Combine(dir, "missing", "out.bin"), dir, "data.bin"));
        }

        // A contract namespace of its own puts the contract in a second WSDL document.
        [ServiceContract(Namespace = "urn:echo")]
        public interface IEcho
        {
            [OperationContract]
            void Hello(string name);
        }

        public class EchoService : IEcho
        {
            /// <summary>
            /// The host, not the test, creates the service instance, so the received name is passed
            /// back through a static field.
            /// </summary>
            public static string Heard;

            public void Hello(string name)
            {
                Heard = name;
            }
        }

        [Fact]
        public void LearnCallsTheOperationThroughTheServiceMetadata()
        {
            // Port 0 lets the system pick a free port, and stopping the listener releases it for
            // the service host.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            Uri address = new Uri("http://localhost:" + port + "/echo");
            ServiceHost host = new ServiceHost(typeof(EchoService), address);
            host.AddServiceEndpoint(typeof(IEcho), new BasicHttpBinding(), "");
            // HttpGetEnabled makes the host serve the WSDL at "?wsdl", the address passed to
            // Learn.
            host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
            host.Open();
            try
            {
                // Learn gets the WSDL address, the operation name, its argument and the contract
                // name; Heard then shows that the call reached the service.
                new Learning().Learn(address + "?wsdl", "Hello", "world", "IEcho");
                Assert.Equal("world", EchoService.Heard);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
