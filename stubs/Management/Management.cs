// Stand-in for the WMI queries of System.Management (Win32_Processor, Win32_BaseBoard), which
// Mono does not implement: it answers them with this Linux machine's own processor and board
// identity, read from /proc and /sys, so the answers stay the same on one machine and differ
// between machines. Only the members that HardwareInfo uses.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class PropertyData
    {
        internal PropertyData(object value) { Value = value; }
        public object Value { get; private set; }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> values;

        internal PropertyDataCollection(Dictionary<string, object> values) { this.values = values; }

        public PropertyData this[string propertyName]
        {
            get
            {
                object value;
                if (!values.TryGetValue(propertyName, out value))
                    throw new ManagementException("Not found: " + propertyName);
                return new PropertyData(value);
            }
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementObject
    {
        internal ManagementObject(Dictionary<string, object> values) { Properties = new PropertyDataCollection(values); }

        public PropertyDataCollection Properties { get; private set; }
        public object this[string propertyName] { get { return Properties[propertyName].Value; } }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects) { this.objects = objects; }

        public int Count { get { return objects.Count; } }
        public IEnumerator GetEnumerator() { return objects.GetEnumerator(); }

        /// <summary>The instances of a WMI class; a class this stand-in does not know has none.</summary>
        internal static ManagementObjectCollection Of(string className)
        {
            List<ManagementObject> objects = new List<ManagementObject>();
            if (className.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
                objects.Add(new ManagementObject(new Dictionary<string, object>() { { "ProcessorId", processorId() } }));
            else if (className.Equals("Win32_BaseBoard", StringComparison.OrdinalIgnoreCase))
                objects.Add(new ManagementObject(new Dictionary<string, object>() { { "SerialNumber", boardSerial() } }));
            return new ManagementObjectCollection(objects);
        }

        /// <summary>
        /// Like Windows' ProcessorId, built from the processor's signature: vendor, family, model,
        /// stepping and microcode of the first processor in /proc/cpuinfo.
        /// </summary>
        private static string processorId()
        {
            string[] keys = { "vendor_id", "cpu family", "model", "stepping", "microcode", "CPU implementer", "CPU part", "CPU revision" };
            IEnumerable<string> lines = File.ReadLines("/proc/cpuinfo").TakeWhile(l => l.Trim() != string.Empty);
            string signature = string.Join("-", lines.Select(l => l.Split(new[] { ':' }, 2))
                .Where(p => p.Length == 2 && keys.Contains(p[0].Trim())).Select(p => p[1].Trim()));
            return string.Concat(Text.Encoding.ASCII.GetBytes(signature).Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// The board's serial from /sys; where the firmware gives none (or it is not readable),
        /// the product UUID, else the machine id.
        /// </summary>
        private static string boardSerial()
        {
            foreach (string path in new[] { "/sys/class/dmi/id/board_serial", "/sys/class/dmi/id/product_uuid", "/etc/machine-id" })
            {
                try
                {
                    string value = File.ReadAllText(path).Trim();
                    if (value != string.Empty && !value.Equals("None", StringComparison.OrdinalIgnoreCase) && !value.Contains("O.E.M."))
                        return value;
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
            return string.Empty;
        }
    }

    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path) { this.path = path; }

        public ManagementObjectCollection GetInstances()
        {
            return ManagementObjectCollection.Of(path);
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString) { this.queryString = queryString; }

        /// <summary>Takes "select * from CLASS" and answers with that class's instances.</summary>
        public ManagementObjectCollection Get()
        {
            string[] words = queryString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("from", StringComparison.OrdinalIgnoreCase));
            return ManagementObjectCollection.Of(from >= 0 && from + 1 < words.Length ? words[from + 1] : string.Empty);
        }
    }
}
