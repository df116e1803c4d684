using System.Management;

namespace ComputerMsg
{
    /// <summary>
    /// 通过 WMI 获取电脑硬件信息（CPU 序列号、网卡 MAC 地址、硬盘型号）。
    /// </summary>
    public class GetHardwareMsg
    {
        /// <summary>
        /// 获取 CPU 序列号（ProcessorId），失败返回 "unknow"。
        /// </summary>
        public string GetCpuID()
        {
            try
            {
                string cpuInfo = "";
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if (mo["ProcessorId"] != null)
                    {
                        cpuInfo = mo["ProcessorId"].ToString();
                        break;
                    }
                }
                return cpuInfo == "" ? "unknow" : cpuInfo;
            }
            catch
            {
                return "unknow";
            }
        }

        /// <summary>
        /// 获取第一块启用 IP 的网卡的 MAC 地址，失败返回 "unknow"。
        /// </summary>
        public string GetMacAddress()
        {
            try
            {
                string mac = "";
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"] && mo["MACAddress"] != null)
                    {
                        mac = mo["MACAddress"].ToString();
                        break;
                    }
                }
                return mac == "" ? "unknow" : mac;
            }
            catch
            {
                return "unknow";
            }
        }

        /// <summary>
        /// 获取第一块硬盘的型号（没有型号时取序列号），失败返回 "unknow"。
        /// </summary>
        public string GetDiskID()
        {
            try
            {
                string diskId = "";
                ManagementClass mc = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    object value = mo["Model"] ?? mo["SerialNumber"];
                    if (value != null)
                    {
                        diskId = value.ToString().Trim();
                        break;
                    }
                }
                return diskId == "" ? "unknow" : diskId;
            }
            catch
            {
                return "unknow";
            }
        }
    }
}
