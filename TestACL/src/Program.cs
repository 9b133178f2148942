/*
 * Main hands off to AppStart.Run, which builds one subscription pairing a RAMHeal with "KillCMD"
 * and registers it with a new Monitor against a RAMManagement built from 30 and 1.
 */
using AutonomicComputingLibrary.CHOP.Heal;
using AutonomicComputingLibrary.LogicalSensors;
using AutonomicComputingLibrary.MAPE.Monitor;
using System;
using System.Collections.Generic;

namespace TestACL
{
    class Program
    {
        static void Main(string[] args)
        {
            AppStart a = new AppStart();
            a.Run();
        }

        RAMManagement ram = new RAMManagement(99,1);

    }
    class AppStart
    {
        public void Run()
        {
            // Each tuple pairs a handler object with a string, and the list is filled before
            // Subscribe receives it.
            List<Tuple<object, string>> RAMsubscribtions=new List<Tuple<object,string>>();
            RAMsubscribtions.Add(new Tuple<object, string>(new RAMHeal(),"KillCMD"));


            Monitor m = new Monitor();
            m.Subscribe(new RAMManagement(30, 1), RAMsubscribtions);
            
          
        }

      
    }

    
    
}
