using System;
using System.IO;
using System.Reflection;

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

        /// <summary>
        /// Runs the static method of type in an application domain based in the program's bin
        /// folder with its .exe.config, as the program itself would load them, and returns what
        /// the method returns (asserting stays with the caller).
        /// </summary>
        public static object InProgram(string part, string exe, Type type, string method)
        {
            string program = Output(part, exe);
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(program), ConfigurationFile = program + ".config" };
            AppDomain domain = AppDomain.CreateDomain(exe, null, setup);
            try
            {
                Programs runner = (Programs)domain.CreateInstanceFromAndUnwrap(typeof(Programs).Assembly.Location, typeof(Programs).FullName);
                return runner.Run(type.AssemblyQualifiedName, method);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public object Run(string type, string method)
        {
            try
            {
                return Type.GetType(type).GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
            }
            catch (TargetInvocationException e)
            {
                throw new Exception(e.InnerException.ToString());
            }
        }
    }
}
