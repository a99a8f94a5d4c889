// Stand-in for WMI (System.Management), a Windows service that Mono lacks. It gives the Plug and
// Play view that Form1 reads, with only the members Form1 calls. The attached devices are the
// lines "Caption<TAB>DeviceID" of pnp-devices.txt in the working directory, read afresh on every
// Get(); no file means nothing attached. Every device listed is working, so each one meets
// "ConfigManagerErrorCode = 0".
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementBaseObject
    {
        private string path;
        private Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementBaseObject(string path)
        {
            this.path = path;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
            internal set { properties[propertyName] = value; }
        }

        /// <summary>
        /// The object's path, as WMI gives it: Win32_USBControllerDevice's holds the device's id in
        /// its Dependent part.
        /// </summary>
        public override string ToString()
        {
            return path;
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string path) : base(path) { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private List<ManagementBaseObject> objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private string wmiClass = "";

        public ManagementObjectSearcher(string queryString)
        {
            // The class is the word after FROM.
            string[] words = queryString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("FROM", StringComparison.OrdinalIgnoreCase));
            if (from >= 0 && from + 1 < words.Length)
                wmiClass = words[from + 1];
        }

        public ManagementObjectCollection Get()
        {
            bool pnp = wmiClass.Equals("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase);
            if (!pnp && !wmiClass.Equals("Win32_USBControllerDevice", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid class");

            string[] lines = new string[0];
            try
            {
                lines = File.ReadAllLines("pnp-devices.txt");
            }
            catch (IOException) { }

            List<ManagementBaseObject> objects = new List<ManagementBaseObject>();
            foreach (string line in lines)
            {
                string[] fields = line.Split('\t');
                if (fields.Length < 2)
                    continue;

                string dependent = "Win32_PnPEntity.DeviceID=\"" + fields[1] + "\"";
                if (pnp)
                {
                    ManagementObject device = new ManagementObject(dependent);
                    device["Caption"] = fields[0];
                    device["DeviceID"] = fields[1];
                    objects.Add(device);
                }
                else
                {
                    objects.Add(new ManagementObject("Win32_USBControllerDevice.Dependent=\"" + dependent.Replace("\"", "\\\"") + "\""));
                }
            }
            return new ManagementObjectCollection(objects);
        }

        public void Dispose() { }
    }
}
