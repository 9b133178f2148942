/*
 * Watches the free space of one drive and raises Alert when it leaves a percentage band. The
 * constructor stores the bounds and reads the drive's size once. Check compares the current free
 * space against that stored size. CheckUp calls Check every three seconds and invokes the
 * subscribers on a Negative result. Subscribers are added and removed through a lock-free event,
 * so other threads can change the list while CheckUp reads it.
 */
using AutonomicComputingLibrary.MAPE;
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace AutonomicComputingLibrary.CHOP.CheckUP
{
    internal class DiskManagement
    {
        private AlertHandler alert;
        /// <summary>
        /// Holds the size in units of 1024^3 bytes as returned by GetTotalHDDSize, or -1 if no
        /// drive matched; Check divides free space in the same units by it, so the percentage is
        /// unit-free.
        /// </summary>
        private double totalMB;
        private int usagePercentage;
        private int percentageMin;
        private int percentageMax;

        public double TotalMB { get { return totalMB; } set { totalMB = value; } }
        public int UsagePercentage { get { return usagePercentage; } set { usagePercentage = value; } }
        public int PercentageMin { get { return percentageMin; } set { percentageMin = value; } }
        public int PercentageMax { get { return percentageMax; } set { percentageMax = value; } }

        /// <summary>
        /// Scans all drives for a ready one whose Name equals driveLetter exactly and returns
        /// TotalSize divided by 1024^3, or -1 when none matches.
        /// </summary>
        public double GetTotalHDDSize(string driveLetter)
        {
            double d = -1;
            DriveInfo[] arr = DriveInfo.GetDrives();

            foreach (DriveInfo i in arr)
            {
                if (i.IsReady && i.Name == driveLetter)
                {
                    d = i.TotalSize / Math.Pow(1024, 3);
                    break;
                }
            }
            return d;
        }
        /// <summary>
        /// Uses the same matching as GetTotalHDDSize but returns the first match's available free
        /// space in units of 1024^3 bytes, or -1.
        /// </summary>
        public double GetTotalHDDFreeSpace(string driveLetter)
        {
            foreach (DriveInfo i in DriveInfo.GetDrives().Where(drive => drive.IsReady && drive.Name == driveLetter))
            {
                return i.AvailableFreeSpace / Math.Pow(1024, 3);
            }
            return -1;
        }

        /*
         * Parametri: driveletter, max%, min%[facoltativo]
         */
        private string DriveLetter = "C";
        public DiskManagement(string DriveLetter, int Percentagemax, int Percentagemin = 50)
        {
            this.PercentageMin = Percentagemin;
            this.PercentageMax = Percentagemax;
            this.DriveLetter = DriveLetter;
            this.TotalMB = this.GetTotalHDDSize(DriveLetter);
        }

        public event AlertHandler Alert
        {
            // If another thread replaced alert between the read and the exchange, CompareExchange
            // returns that newer delegate and the combine is retried on it, so no subscription is
            // lost.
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
        /// Never returns and blocks the calling thread; Positive and UnableToDetermine results
        /// raise nothing.
        /// </summary>
        public void CheckUp()
        {
            ACLAlert a;
            while (true)
            {
                Thread.Sleep(3000);
                Health? value = this.Check();
                if (value == Health.Negative)
                {
                    a = new ACLAlert();
                    a.Alert = Health.Negative.ToString();
                    this.alert?.Invoke(this, a);
                }
            }
        }

        /* Effettua il confronto fra lo spazio libero su disco e i parametri di percentuale massima e minima */
        public Health? Check()
        {
            try
            {
                double d = GetTotalHDDFreeSpace(this.DriveLetter);
                // A drive that is missing (-1) cannot be judged.
                if (d < 0)
                    return Health.UnableToDetermine;
                // The free space as a percentage of the drive's size is compared with the bounds.
                double free = d * 100 / this.TotalMB;
                // Example with bounds 50 and 90: 500 total and 100 free gives 20, below the
                // minimum, so Negative; 300 free gives 60, so Positive.
                return (free > this.PercentageMax) || (free < this.PercentageMin) ? Health.Negative : Health.Positive;
            }
            catch
            {
                return Health.UnableToDetermine;
            }
        }
    }
}
