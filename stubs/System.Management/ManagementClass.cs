// Stand-in for WMI's System.Management.ManagementClass: WMI does not exist on Linux and Mono's
// System.Management throws NotImplementedException. Answers Win32_Processor,
// Win32_NetworkAdapterConfiguration and Win32_DiskDrive from /proc/cpuinfo and /sys.
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// WMI 类：GetInstances 返回它的实例（只认 GetHardwareMsg 用到的三个类）。
    /// </summary>
    public class ManagementClass
    {
        private readonly string path;

        /// <summary>path 为 WMI 类名，如 "Win32_Processor"。</summary>
        public ManagementClass(string path)
        {
            this.path = path;
        }

        /// <summary>该类的实例；读不到时为空集合。</summary>
        public ManagementObjectCollection GetInstances()
        {
            List<Dictionary<string, object>> instances;
            switch (path)
            {
                case "Win32_Processor":
                    instances = LinuxHardware.Processors();
                    break;
                case "Win32_NetworkAdapterConfiguration":
                    instances = LinuxHardware.NetworkAdapters();
                    break;
                case "Win32_DiskDrive":
                    instances = LinuxHardware.DiskDrives();
                    break;
                default:
                    throw new NotSupportedException("WMI class not available here: " + path);
            }
            var objects = new List<ManagementObject>();
            foreach (Dictionary<string, object> properties in instances)
                objects.Add(new ManagementObject(properties));
            return new ManagementObjectCollection(objects);
        }
    }
}
