// STAND-IN: Windows' management service (WMI) cannot be had here, and Mono's System.Management
// throws NotImplementedException from Get(). This answers WQL queries of the form
// "SELECT <properties or *> FROM <class> [WHERE <property>=<value>]" from a plain text file
// named by the setting (environment variable) WMI_DATA. Each line of that file is one object:
//     <class>; <property>=<value>; <property>=<value> ...
// for example "Win32_LogicalDisk; DeviceID=C:; VolumeSerialNumber=1A2B3C4D; DriveType=3".
// Only the properties that the query selects are answered; any other reads as null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string _query;

        public ManagementObjectSearcher(string queryString)
        {
            _query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            // Only one equality condition is read; WQL's AND, OR, LIKE and other operators fail
            // the match and throw ArgumentException, where real WMI accepts them.
            var match = Regex.Match(_query, @"^\s*SELECT\s+(.+?)\s+FROM\s+(\w+)(?:\s+WHERE\s+(\w+)\s*=\s*'?([^']*?)'?)?\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
                throw new ArgumentException("Unsupported query: " + _query);
            string[] selected = match.Groups[1].Value.Split(',').Select(p => p.Trim()).ToArray();
            string className = match.Groups[2].Value;
            var found = new List<ManagementBaseObject>();
            string dataFile = Environment.GetEnvironmentVariable("WMI_DATA");
            if (string.IsNullOrEmpty(dataFile) || !File.Exists(dataFile))
                return new ManagementObjectCollection(found);

            foreach (string line in File.ReadAllLines(dataFile))
            {
                string[] fields = line.Split(';');
                if (!string.Equals(fields[0].Trim(), className, StringComparison.OrdinalIgnoreCase))
                    continue;
                var properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (string field in fields.Skip(1))
                {
                    int eq = field.IndexOf('=');
                    if (eq > 0)
                        properties[field.Substring(0, eq).Trim()] = field.Substring(eq + 1).Trim();
                }
                if (match.Groups[3].Success)
                {
                    string value;
                    if (!properties.TryGetValue(match.Groups[3].Value, out value) || value != match.Groups[4].Value)
                        continue;
                }
                if (selected.Length != 1 || selected[0] != "*")
                    properties = properties.Where(p => selected.Contains(p.Key, StringComparer.OrdinalIgnoreCase))
                        .ToDictionary(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase);
                found.Add(new ManagementBaseObject(properties));
            }
            return new ManagementObjectCollection(found);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementBaseObject>
    {
        private readonly List<ManagementBaseObject> _objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator<ManagementBaseObject> GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, string> _properties;

        internal ManagementBaseObject(Dictionary<string, string> properties)
        {
            _properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                string value;
                // Every value comes back as a string and an unselected or absent property as null,
                // whereas System.Management returns typed values such as UInt32 and throws
                // ManagementException for a property the object lacks.
                return _properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }
}
