// Stand-in for System.Management (WMI): answers "SELECT ... FROM Win32_NetworkAdapterConfiguration [WHERE p = 'v' AND ...]" from System.Net.NetworkInformation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// Runs a WQL SELECT over the classes this stand-in knows (Win32_NetworkAdapterConfiguration).
    /// </summary>
    public class ManagementObjectSearcher
    {
        private readonly string m_Query;

        public ManagementObjectSearcher(string queryString)
        {
            m_Query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match m = Regex.Match(m_Query ?? "", @"^\s*SELECT\s+(?<props>.+?)\s+FROM\s+(?<cls>\w+)(\s+WHERE\s+(?<where>.+?))?\s*$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success)
                throw new ManagementException("Invalid query");
            // Any class other than Win32_NetworkAdapterConfiguration throws in this stub, while
            // WMI answers every class of the namespace.
            if (!string.Equals(m.Groups["cls"].Value, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid class");

            string props = m.Groups["props"].Value.Trim();
            string[] selected = props == "*" ? null : props.Split(',').Select(p => p.Trim()).ToArray();

            // Each condition is "Property = 'value'" (or without quotes), joined by AND.
            var conditions = new List<KeyValuePair<string, string>>();
            if (m.Groups["where"].Success)
            {
                foreach (string cond in Regex.Split(m.Groups["where"].Value, @"\s+AND\s+", RegexOptions.IgnoreCase))
                {
                    Match c = Regex.Match(cond, @"^\s*(\w+)\s*=\s*'?(.*?)'?\s*$");
                    if (!c.Success)
                        throw new ManagementException("Invalid query");
                    conditions.Add(new KeyValuePair<string, string>(c.Groups[1].Value, c.Groups[2].Value));
                }
            }

            var result = new List<ManagementBaseObject>();
            foreach (Dictionary<string, object> adapter in NetworkAdapterConfigurations())
            {
                bool match = conditions.All(c => adapter.TryGetValue(c.Key, out object v) && v != null
                    && string.Equals(v.ToString(), c.Value, StringComparison.OrdinalIgnoreCase));
                if (!match)
                    continue;
                var shown = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (var kv in adapter)
                    if (selected == null || selected.Contains(kv.Key, StringComparer.OrdinalIgnoreCase))
                        shown[kv.Key] = kv.Value;
                result.Add(new ManagementObject(shown));
            }
            return new ManagementObjectCollection(result);
        }

        /// <summary>
        /// One entry per interface: SettingID is the interface name (what libpcap opens), IPEnabled whether it holds an
        /// IP address.
        /// </summary>
        private static IEnumerable<Dictionary<string, object>> NetworkAdapterConfigurations()
        {
            uint index = 0;
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                bool ipEnabled;
                try
                {
                    ipEnabled = ni.GetIPProperties().UnicastAddresses.Any(a =>
                        a.Address.AddressFamily == AddressFamily.InterNetwork || a.Address.AddressFamily == AddressFamily.InterNetworkV6);
                }
                catch (NetworkInformationException)
                {
                    ipEnabled = false;
                }
                // Only these four properties exist in this stub, and Index is just the enumeration
                // order counted from 0, not the adapter index that WMI reports.
                yield return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                {
                    { "Index", index++ },
                    { "SettingID", ni.Id },
                    { "Description", ni.Description },
                    { "IPEnabled", ipEnabled },
                };
            }
        }

    }

    /// <summary>
    /// This collection only enumerates in this stub, while the library's collection also offers
    /// Count, CopyTo and Dispose.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementBaseObject> m_Objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            m_Objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Objects.GetEnumerator();
        }
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> m_Properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            m_Properties = properties;
        }

        /// <summary>
        /// As WMI does, a property that the query did not select is "Not found".
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            if (!m_Properties.TryGetValue(propertyName, out object value))
                throw new ManagementException("Not found");
            return value;
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties)
        {
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
