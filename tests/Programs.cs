using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace Tests
{
    /// <summary>
    /// Where the parts' builds are (each part's bin folder mirrors this test project's), and a way
    /// to run test code inside a program's own folder and configuration.
    /// </summary>
    public class Programs : MarshalByRefObject
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Root = Path.GetFullPath(Path.Combine(Bin, "..", "..", "..", ".."));

        public static string Output(string part, string file)
        {
            return Path.Combine(Root, part, Bin.Substring(Path.Combine(Root, "tests").Length).Trim('/'), file);
        }

        /// <summary>An appSettings value of a program's .exe.config.</summary>
        public static string Setting(string part, string exe, string key)
        {
            return XDocument.Load(Output(part, exe) + ".config").Descendants("add").First(e => (string)e.Attribute("key") == key).Attribute("value").Value;
        }

        /// <summary>
        /// Runs the static method of type in an application domain based in the program's bin
        /// folder with its .exe.config, as the program itself would load them, and returns what
        /// the method returns (asserting stays with the caller).
        /// </summary>
        public static object InProgram(string part, string exe, Type type, string method, params object[] args)
        {
            string program = Output(part, exe);
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(program), ConfigurationFile = program + ".config" };
            AppDomain domain = AppDomain.CreateDomain(exe, null, setup);
            try
            {
                Programs runner = (Programs)domain.CreateInstanceFromAndUnwrap(typeof(Programs).Assembly.Location, typeof(Programs).FullName);
                return runner.Run(type.AssemblyQualifiedName, method, args);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public object Run(string type, string method, object[] args)
        {
            try
            {
                return Type.GetType(type).GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, args);
            }
            catch (TargetInvocationException e)
            {
                throw new Exception(e.InnerException.ToString());
            }
        }

        /// <summary>Waits up to seconds for condition to hold.</summary>
        public static bool Eventually(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(200);
            }
            return true;
        }
    }

    /// <summary>
    /// A program started with mono in its own bin folder, read and typed to through its console.
    /// </summary>
    public class Running : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public Running(string part, string exe)
        {
            string program = Programs.Output(part, exe);
            process = Process.Start(new ProcessStartInfo("mono", program)
            {
                WorkingDirectory = Path.GetDirectoryName(program),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
        }

        public string[] Lines
        {
            get { lock (lines) return lines.ToArray(); }
        }

        public void Type(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        /// <summary>The first line that contains text, once the program has written it.</summary>
        public string WaitFor(string text, int seconds = 30)
        {
            if (!Programs.Eventually(() => Lines.Any(l => l.Contains(text)), seconds))
                throw new TimeoutException("No \"" + text + "\" in:\n" + string.Join("\n", Lines));
            return Lines.First(l => l.Contains(text));
        }

        /// <summary>Presses Enter, which ends both programs, and waits for the end.</summary>
        public void Dispose()
        {
            if (!process.HasExited)
                Type("");
            if (!process.WaitForExit(20000))
                process.Kill();
        }
    }
}
