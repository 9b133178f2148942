// Stand-in for System.Management (WMI), a Windows service that Mono does not implement.
// Only the members that RAMManagement calls; the one class it asks for,
// Win32_PhysicalMemory, is answered from this machine's /proc/meminfo as one module.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        /// <summary>
        /// Runs a "SELECT property[, property] FROM class" query; a class this stand-in does not
        /// know yields no objects.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            Match m = Regex.Match(query, @"^\s*SELECT\s+(.+?)\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new ArgumentException("Unsupported query: " + query);

            List<ManagementBaseObject> found = new List<ManagementBaseObject>();
            if (m.Groups[2].Value.Equals("Win32_PhysicalMemory", StringComparison.OrdinalIgnoreCase))
            {
                // Capacity is in bytes; MemTotal in /proc/meminfo is in kilobytes.
                string memTotal = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
                var all = new Dictionary<string, object> { { "Capacity", ulong.Parse(Regex.Match(memTotal, @"\d+").Value) * 1024 } };
                found.Add(new ManagementBaseObject(all, m.Groups[1].Value.Split(',').Select(s => s.Trim())));
            }
            return new ManagementObjectCollection(found);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementBaseObject> objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementBaseObject
    {
        internal ManagementBaseObject(Dictionary<string, object> all, IEnumerable<string> selected)
        {
            Properties = new PropertyDataCollection();
            foreach (var p in all.Where(p => selected.Any(s => s == "*" || s.Equals(p.Key, StringComparison.OrdinalIgnoreCase))))
                Properties.values[p.Key] = new PropertyData { Value = p.Value };
        }

        public PropertyDataCollection Properties { get; private set; }
    }

    public class PropertyDataCollection
    {
        internal readonly Dictionary<string, PropertyData> values = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public PropertyData this[string propertyName] { get { return values[propertyName]; } }
    }

    public class PropertyData
    {
        public object Value { get; internal set; }
    }
}
