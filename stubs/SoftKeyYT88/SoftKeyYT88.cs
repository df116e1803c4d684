// Stand-in for the YT88 USB dongle (加密锁) driver class SoftKeyYT88.
// Why: the real class talks to a USB hardware key through a Windows-only native driver; neither the
// driver nor a dongle exists here. Every device call therefore reports "no device found" and leaves its
// ref outputs unchanged, so the program's dongle branch never passes and it falls back to the trial /
// PC licence. Only the members Form1 calls are provided.
using System.Text;

namespace SoftKeyYT88Helper
{
    /// <summary>YT88 加密锁驱动的替身：没有加密锁，所有设备操作都返回 NoDeviceFound。</summary>
    public class SoftKeyYT88
    {
        /// <summary>返回码：未找到加密锁（非零；低 8 位也非零，调用方转成 byte 后仍表示失败）。</summary>
        public const int NoDeviceFound = 1;

        /// <summary>从第 start 个设备起查找加密锁，成功时在 keyPath 返回设备路径。</summary>
        public int FindPort(int start, ref string keyPath)
        {
            return NoDeviceFound;
        }

        /// <summary>读 EPROM 地址 address 处的一个字节。</summary>
        public int YRead(ref byte outData, short address, string hKey, string lKey, string keyPath)
        {
            return NoDeviceFound;
        }

        /// <summary>从 EPROM 地址 address 起读 len 个字节的字符串。</summary>
        public int YReadString(ref string outString, short address, short len, string hKey, string lKey, string keyPath)
        {
            return NoDeviceFound;
        }

        /// <summary>把字符串写到 EPROM 地址 address 起。</summary>
        public int YWriteString(string inString, int address, string hKey, string lKey, string keyPath)
        {
            return NoDeviceFound;
        }

        /// <summary>向 EPROM 地址 address 写一个字节。</summary>
        public int YWrite(byte inData, int address, string hKey, string lKey, string keyPath)
        {
            return NoDeviceFound;
        }

        /// <summary>读加密锁 ID（两个 32 位数）。</summary>
        public int GetID(ref int id1, ref int id2, string keyPath)
        {
            return NoDeviceFound;
        }

        /// <summary>读加密锁的生产日期。</summary>
        public int GetProduceDate(ref string outDate, string keyPath)
        {
            return NoDeviceFound;
        }

        /// <summary>字符串的 ANSI 字节长度（同 Win32 lstrlenA）。</summary>
        public static int lstrlenA(string s)
        {
            return s == null ? 0 : Encoding.Default.GetByteCount(s);
        }
    }
}
