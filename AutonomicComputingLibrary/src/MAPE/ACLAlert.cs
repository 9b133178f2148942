using System;

namespace AutonomicComputingLibrary.MAPE
{
    /// <summary>
    /// Event data of AlertHandler: the health value a sensor reports.
    /// </summary>
    public class ACLAlert : EventArgs
    {
        public string Alert { get; set; }
    }
}
