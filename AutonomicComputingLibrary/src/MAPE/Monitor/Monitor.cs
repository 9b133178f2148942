/*
 * Raises the current process to High priority, then wires a sensor object to Analyze: Subscribe
 * registers its configuration, hooks its Alert event to HeardIt and starts its CheckUp loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using AutonomicComputingLibrary.CHOP.CheckUP;
using System.Diagnostics;

namespace AutonomicComputingLibrary.MAPE.Monitor
{
    public class Monitor
    {
        private Analyze analyze;

        public Monitor()
        {
            Process p = Process.GetCurrentProcess();
            p.PriorityClass = ProcessPriorityClass.High;

            this.analyze = new Analyze();
        }

        public void Subscribe(dynamic obj, List<Tuple<dynamic,string>> MappingList)
        {
            this.analyze.InitConfig(obj.ToString(),MappingList);
            obj.Alert += new AlertHandler(this.HeardIt);
            // For the shown sensors CheckUp never returns, so Subscribe blocks its caller.
            obj.CheckUp();
        }
        
        public void Stop()
        {
            
        }

        private void HeardIt(dynamic obj, ACLAlert e)
        {
            analyze.Error(obj.ToString());
        }
        
    }
}
