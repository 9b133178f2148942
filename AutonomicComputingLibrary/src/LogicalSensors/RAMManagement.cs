/*
 * Samples physical memory use and raises Alert when the used share leaves a percentage band. The
 * constructor sums installed module capacities through WMI into TotalMBRAM. Check reads the
 * Available MBytes performance counter and grades the used share against that total. CheckUp polls
 * Check every three seconds and notifies subscribers on a Negative result. Instance hands out one
 * shared object, and GetObjectData serializes the settings together with the static state.
 */
using System.Runtime.Serialization;
using AutonomicComputingLibrary.MAPE;
using System;
using System.Collections.Generic;
using System.Management;
using System.Timers;
using System.Diagnostics;
using System.Threading;

namespace AutonomicComputingLibrary.LogicalSensors
{
    [Serializable]
    public class RAMManagement : ISerializable
    {
        private static RAMManagement instance = null;
        private AlertHandler alert;
        private uint totalMBRAM;
        private int usagePercentage;
        private int percentageMin;
        private int percentageMax;

        public uint TotalMBRAM { get { return totalMBRAM; } set { totalMBRAM = value; } }
        public int UsagePercentage { get { return usagePercentage; } set { usagePercentage = value; } }
        public int PercentageMin { get { return percentageMin; } set { percentageMin = value; } }
        public int PercentageMax { get { return percentageMax; } set { percentageMax = value; } }
        /// <summary>
        /// Static, so it is shared by every instance and written out by GetObjectData.
        /// </summary>
        private static List<Tuple<Health, String>> HealthHistory = new List<Tuple<Health, String>>();

        /// <summary>
        /// With the defaults of 99 and 1, only usage above 99 or below 1 percent counts as
        /// Negative.
        /// </summary>
        public RAMManagement(int MaxMemPercent = 99, int MinMemPercent = 1)
        {
            PercentageMin = MinMemPercent;
            PercentageMax = MaxMemPercent;

            String capStr = "SELECT Capacity FROM Win32_PhysicalMemory";
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(capStr))
            using (ManagementObjectCollection modules = searcher.Get())
                // Capacity is read in bytes per installed module and divided by 1024^2 to give MB;
                // the modules add up to the installed memory.
                foreach (ManagementBaseObject obj in modules)
                    TotalMBRAM += (uint)(Convert.ToUInt64(obj.Properties["Capacity"].Value) / (1024 * 1024));
        }

        public event AlertHandler Alert
        {
            // Retries the combine whenever CompareExchange shows that alert changed since it was
            // read, so concurrent subscribers do not overwrite each other.
            add
            {
                AlertHandler handler = alert;
                AlertHandler snapshot;

                do
                {
                    snapshot = handler;
                    AlertHandler newHandler = (AlertHandler)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange<AlertHandler>(ref alert, newHandler, snapshot);
                } while (handler != snapshot);
            }
            remove
            {
                AlertHandler handler = alert;
                AlertHandler snapshot;

                do
                {
                    snapshot = handler;
                    AlertHandler newHandler = (AlertHandler)System.Delegate.Remove(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange<AlertHandler>(ref alert, newHandler, snapshot);
                } while (handler != snapshot);
            }
        }

        /// <summary>
        /// Loops forever on the calling thread; only Negative results raise the alert.
        /// </summary>
        public void CheckUp()
        {
            while (true)
            {
                Thread.Sleep(3000);
                Health? ch = Check();
                if (ch == Health.Negative)
                {
                    ACLAlert a = new ACLAlert();
                    a.Alert = Health.Negative.ToString();
                    alert?.Invoke(this, a);
                }
                
            }
        }

        /* Effettua il confronto fra la quantità di memoria usata e i parametri di percentuale massima e minima */
        private Health? Check()
        {
            try
            {
                float availableMBytes;
                // A counter is created and disposed on each call; any failure here or below yields
                // UnableToDetermine through the catch.
                using (PerformanceCounter ramCounter = new PerformanceCounter("Memory", "Available MBytes"))
                    availableMBytes = ramCounter.NextValue();
                // Subtracting a float from the uint total makes this value and usage float, so
                // usage keeps fractions such as 73.24.
                var reservedMBytes = TotalMBRAM - availableMBytes;
                // Example: 8192 MB total and 2192 MB available gives 6000 reserved and a usage
                // value of 73 percent.
                var usage = reservedMBytes * 100 / TotalMBRAM;

                return (usage > PercentageMax || usage < PercentageMin) ? Health.Negative : Health.Positive;
            }
            catch
            {
                return Health.UnableToDetermine;
            }

        }

        /// <summary>
        /// Creates the object on the first call only; later calls return that same object and
        /// ignore their arguments.
        /// </summary>
        public static RAMManagement Instance(int MaxMem=99,int MinMem=1){
                return instance ?? (instance = new RAMManagement(MaxMem,MinMem));
        }

        /// <summary>
        /// Stores the four settings plus the static instance and HealthHistory under their own
        /// names.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("TotalMBRAM", TotalMBRAM);
            info.AddValue("UsagePercentage", UsagePercentage);
            info.AddValue("PercentageMin", PercentageMin);
            info.AddValue("PercentageMax", PercentageMax);
            info.AddValue("instance", instance);
            info.AddValue("HealthHistory", HealthHistory);

        }
    }
}
