// Part of the stand-in for WMI (System.Management): WMI does not exist on Linux and Mono's
// System.Management throws NotImplementedException. Reads the properties of Win32_Processor,
// Win32_NetworkAdapterConfiguration and Win32_DiskDrive from /proc/cpuinfo and /sys.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Management
{
    /// <summary>
    /// 从 /proc/cpuinfo 和 /sys 读取硬件信息；读不到就没有实例，不给假值。
    /// </summary>
    internal static class LinuxHardware
    {
        /// <summary>CPUID leaf 1 EDX feature bits 0..31, as Linux names them in the cpuinfo flags.</summary>
        private static readonly string[] EdxFlags =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "", "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe"
        };

        /// <summary>Win32_Processor: ProcessorId, one instance per physical processor.</summary>
        public static List<Dictionary<string, object>> Processors()
        {
            var result = new List<Dictionary<string, object>>();
            List<Dictionary<string, string>> cpus = ReadCpuInfo();
            string id = null;

            // ARM: MIDR_EL1 of cpu0 (arm64 shows it in /sys), else computed from the cpuinfo fields.
            string midr = ReadText("/sys/devices/system/cpu/cpu0/regs/identification/midr_el1");
            Dictionary<string, string> arm = cpus.FirstOrDefault(c => c.ContainsKey("CPU implementer"));
            ulong value;
            if (midr != null && ulong.TryParse(midr.Replace("0x", ""), NumberStyles.HexNumber, null, out value))
                id = value.ToString("X16");
            else if (arm != null)
                id = ArmProcessorId(arm);

            if (id != null)
            {
                result.Add(new Dictionary<string, object> { { "ProcessorId", id } });
                return result;
            }

            // x86: one instance per "physical id" (socket).
            foreach (var cpu in cpus.Where(c => c.ContainsKey("flags")).GroupBy(c => Value(c, "physical id")).Select(g => g.First()))
            {
                id = X86ProcessorId(cpu);
                if (id != null)
                    result.Add(new Dictionary<string, object> { { "ProcessorId", id } });
            }
            return result;
        }

        /// <summary>Win32_NetworkAdapterConfiguration: MACAddress and IPEnabled (interface up) for each interface with a MAC address.</summary>
        public static List<Dictionary<string, object>> NetworkAdapters()
        {
            var result = new List<Dictionary<string, object>>();
            if (!Directory.Exists("/sys/class/net"))
                return result;
            var interfaces = Directory.GetDirectories("/sys/class/net")
                .Where(d => Path.GetFileName(d) != "lo")
                .OrderBy(d => ParseInt(ReadText(Path.Combine(d, "ifindex"))));
            foreach (string dir in interfaces)
            {
                string address = ReadText(Path.Combine(dir, "address"));
                if (string.IsNullOrEmpty(address) || address.All(c => c == '0' || c == ':'))
                    continue;
                int flags = ParseInt(ReadText(Path.Combine(dir, "flags")));
                result.Add(new Dictionary<string, object>
                {
                    { "MACAddress", address.ToUpperInvariant() },
                    { "IPEnabled", (flags & 1) != 0 } // IFF_UP
                });
            }
            return result;
        }

        /// <summary>Win32_DiskDrive: Model and SerialNumber of each disk backed by a device (no loop, ram, zram, dm, CD-ROM).</summary>
        public static List<Dictionary<string, object>> DiskDrives()
        {
            var result = new List<Dictionary<string, object>>();
            if (!Directory.Exists("/sys/block"))
                return result;
            foreach (string dir in Directory.GetDirectories("/sys/block").OrderBy(d => d, StringComparer.Ordinal))
            {
                string name = Path.GetFileName(dir);
                if (!Directory.Exists(Path.Combine(dir, "device")) || name.StartsWith("sr") || name.StartsWith("fd"))
                    continue;
                string model = ReadText(Path.Combine(dir, "device/model"));
                string serial = ReadText(Path.Combine(dir, "device/serial")) ?? ReadText(Path.Combine(dir, "serial"));
                if (string.IsNullOrEmpty(model) && string.IsNullOrEmpty(serial))
                    continue;
                result.Add(new Dictionary<string, object>
                {
                    { "Model", string.IsNullOrEmpty(model) ? null : model },
                    { "SerialNumber", string.IsNullOrEmpty(serial) ? null : serial }
                });
            }
            return result;
        }

        /// <summary>MIDR_EL1 from the cpuinfo fields, as 16 hex digits.</summary>
        private static string ArmProcessorId(Dictionary<string, string> cpu)
        {
            int implementer = ParseInt(Value(cpu, "CPU implementer"));
            int variant = ParseInt(Value(cpu, "CPU variant"));
            int part = ParseInt(Value(cpu, "CPU part"));
            int revision = ParseInt(Value(cpu, "CPU revision"));
            if (implementer == 0)
                return null;
            // ARMv7 and later (all that Mono runs on) identify themselves through the CPUID scheme: field 0xF.
            uint midr = (uint)((implementer << 24) | (variant << 20) | (0xF << 16) | (part << 4) | revision);
            return midr.ToString("X16");
        }

        /// <summary>CPUID leaf 1 EDX (feature flags) then EAX (signature), 8 hex digits each, as WMI shows it.</summary>
        private static string X86ProcessorId(Dictionary<string, string> cpu)
        {
            if (Value(cpu, "cpu family") == null || Value(cpu, "model") == null)
                return null;
            var flags = new HashSet<string>(Value(cpu, "flags").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            uint edx = 0;
            for (int bit = 0; bit < 32; bit++)
                if (EdxFlags[bit] != "" && flags.Contains(EdxFlags[bit]))
                    edx |= 1u << bit;

            int family = ParseInt(Value(cpu, "cpu family"));
            int model = ParseInt(Value(cpu, "model"));
            int stepping = ParseInt(Value(cpu, "stepping"));
            int baseFamily = Math.Min(family, 0xF);
            int extFamily = family - baseFamily;
            int extModel = (baseFamily == 6 || baseFamily == 0xF) ? model >> 4 : 0;
            uint eax = (uint)((extFamily << 20) | (extModel << 16) | (baseFamily << 8) | ((model & 0xF) << 4) | (stepping & 0xF));
            return edx.ToString("X8") + eax.ToString("X8");
        }

        /// <summary>/proc/cpuinfo as one key/value table per processor block.</summary>
        private static List<Dictionary<string, string>> ReadCpuInfo()
        {
            var cpus = new List<Dictionary<string, string>>();
            string text = ReadText("/proc/cpuinfo");
            if (text == null)
                return cpus;
            Dictionary<string, string> current = null;
            foreach (string line in text.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                {
                    current = null;
                    continue;
                }
                if (current == null)
                {
                    current = new Dictionary<string, string>();
                    cpus.Add(current);
                }
                current[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            return cpus;
        }

        private static string Value(Dictionary<string, string> table, string key)
        {
            string value;
            return table.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>Decimal or 0x hex; 0 when it is not a number.</summary>
        private static int ParseInt(string text)
        {
            int value;
            if (string.IsNullOrEmpty(text))
                return 0;
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return int.TryParse(text.Substring(2), NumberStyles.HexNumber, null, out value) ? value : 0;
            return int.TryParse(text, out value) ? value : 0;
        }

        /// <summary>A file's text, trimmed; null when it cannot be read.</summary>
        private static string ReadText(string path)
        {
            try
            {
                return File.ReadAllText(path).Trim();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
