// Stand-in for System.Management (WMI), which Mono does not implement: only the members that
// Form1.GetDisks calls. "select * from win32_logicaldisk" answers one hard disk (DriveType "3")
// whose Name is ".": the folder the program is started in stands in for the disk.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class SelectQuery
    {
        public string QueryString;

        public SelectQuery(string queryString)
        {
            QueryString = queryString;
        }
    }

    public class ManagementObjectSearcher
    {
        private SelectQuery query;

        public ManagementObjectSearcher(SelectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection result = new ManagementObjectCollection();
            string q = query.QueryString.ToLower();
            if (q.Substring(q.LastIndexOf(" from ") + 6).Trim() == "win32_logicaldisk")
            {
                ManagementObject disk = new ManagementObject();
                disk.Properties["Name"] = ".";
                disk.Properties["DriveType"] = "3";
                result.Objects.Add(disk);
            }
            return result;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        internal List<ManagementObject> Objects = new List<ManagementObject>();

        public IEnumerator GetEnumerator()
        {
            return Objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }
    }
}
