// Stand-in for WMI's System.Management off Windows, where ManagementClass cannot be created.
// Only what trialReg calls: the instances of a class and a property by name. "ProcessorId" of
// Win32_Processor is read from this machine's id (/etc/machine-id).
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string mPath;

        public ManagementClass(string path)
        {
            mPath = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> objs = new List<ManagementObject>();
            if (mPath == "Win32_Processor" && File.Exists("/etc/machine-id"))
            {
                ManagementObject mo = new ManagementObject();
                mo.Properties["ProcessorId"] = File.ReadAllText("/etc/machine-id").Trim().ToUpperInvariant();
                objs.Add(mo);
            }
            return new ManagementObjectCollection(objs);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> mObjs;

        internal ManagementObjectCollection(List<ManagementObject> objs)
        {
            mObjs = objs;
        }

        public IEnumerator GetEnumerator()
        {
            return mObjs.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }
    }
}
