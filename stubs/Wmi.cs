// Stand-in for WMI (System.Management), which exists only on Windows: a query of
// Win32_OperatingSystem reads this machine's total memory from the MemTotal: line of /proc/meminfo.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ObjectQuery
    {
        public string QueryString;

        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }
    }

    public class ManagementObject : Dictionary<string, object>
    {
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObjectSearcher
    {
        private ObjectQuery query;

        public ManagementObjectSearcher(ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection results = new ManagementObjectCollection();
            // Only a query ending exactly in this text gets a result; others give an empty
            // collection, unlike WMI, which evaluates any WQL query.
            if (query.QueryString.EndsWith("FROM Win32_OperatingSystem"))
            {
                // "MemTotal:       24643228 kB"
                string line = File.ReadLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
                ManagementObject os = new ManagementObject();
                os["TotalVisibleMemorySize"] = ulong.Parse(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)[1]);
                results.Add(os);
            }
            return results;
        }
    }
}
