/*
 * Stand-in for WMI (System.Management), a Windows service this machine lacks. It holds only the
 * members cfWPSEnabler calls and answers one query, "select <columns> from Win32_NetworkAdapter",
 * from /sys/class/net: one row for each entry there, in name order. Description is the entry's
 * name; PNPDeviceID is built from the entry's device/uevent, PCI_ID=VVVV:DDDD giving
 * PCI\VEN_VVVV&DEV_DDDD and a USB PRODUCT=v/p/... giving USB\VID_vvvv&PID_pppp, and is null where
 * the entry has no device. Only the columns named in the select list are answered.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
        }

        // There is no service to reach: the adapters are read when the query runs.
        public void Connect()
        {
        }
    }

    public class ObjectQuery
    {
        public readonly string QueryString;

        public ObjectQuery(string query)
        {
            QueryString = query;
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        // A column left out of the select list throws KeyNotFoundException.
        public object GetPropertyValue(string propertyName)
        {
            return properties[propertyName];
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> rows;

        internal ManagementObjectCollection(List<ManagementObject> rows)
        {
            this.rows = rows;
        }

        public IEnumerator GetEnumerator()
        {
            return rows.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private const string NetRoot = "/sys/class/net";
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            Match select = Regex.Match(query.QueryString, @"^\s*select\s+(.+?)\s+from\s+Win32_NetworkAdapter\s*$", RegexOptions.IgnoreCase);
            if (!select.Success)
            {
                throw new NotSupportedException("Only select ... from Win32_NetworkAdapter is answered: " + query.QueryString);
            }
            string[] entries = Directory.GetFileSystemEntries(NetRoot);
            Array.Sort(entries, StringComparer.Ordinal);
            List<ManagementObject> rows = new List<ManagementObject>();
            foreach (string entry in entries)
            {
                Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (string column in select.Groups[1].Value.Split(','))
                {
                    string name = column.Trim();
                    if (name.Equals("Description", StringComparison.OrdinalIgnoreCase))
                    {
                        row[name] = Path.GetFileName(entry);
                    }
                    else if (name.Equals("PNPDeviceID", StringComparison.OrdinalIgnoreCase))
                    {
                        row[name] = PnpDeviceId(entry);
                    }
                    else
                    {
                        throw new NotSupportedException("Win32_NetworkAdapter has no column " + name + " here");
                    }
                }
                rows.Add(new ManagementObject(row));
            }
            return new ManagementObjectCollection(rows);
        }

        private static string PnpDeviceId(string entry)
        {
            string uevent = Path.Combine(entry, "device/uevent");
            if (!File.Exists(uevent))
            {
                return null;
            }
            foreach (string line in File.ReadAllLines(uevent))
            {
                if (line.StartsWith("PCI_ID="))
                {
                    string[] id = line.Substring("PCI_ID=".Length).Split(':');
                    return "PCI\\VEN_" + id[0].ToUpperInvariant() + "&DEV_" + id[1].ToUpperInvariant();
                }
                if (line.StartsWith("PRODUCT="))
                {
                    string[] id = line.Substring("PRODUCT=".Length).Split('/');
                    return string.Format("USB\\VID_{0:X4}&PID_{1:X4}", Convert.ToInt32(id[0], 16), Convert.ToInt32(id[1], 16));
                }
            }
            return null;
        }
    }
}
