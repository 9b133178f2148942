using System.Diagnostics;

namespace AutonomicComputingLibrary.CHOP.Heal
{
    /// <summary>
    /// Healing actions for the RAM sensor; Execute invokes them by name as public static methods.
    /// </summary>
    public class RAMHeal
    {
        /// <summary>
        /// Ends every running process named "cmd".
        /// </summary>
        public static string KillCMD()
        {
            Process[] processes = Process.GetProcessesByName("cmd");
            foreach (Process p in processes)
            {
                p.Kill();
            }
            return string.Format("{0} cmd process(es) killed", processes.Length);
        }
    }
}
