using System;
using System.IO;
using System.Text;

namespace ShortcutCreatHelper
{
    /// <summary>桌面快捷方式：写一个 .url 文件（不需要 COM）。</summary>
    public static class ShortcutCreator
    {
        /// <summary>
        /// 在桌面创建 name.url，指向 target，图标取自 icon。
        /// description 在 .url 文件中没有对应项，不写入。
        /// </summary>
        public static void CreateShortcutOnDesktop(string name, string target, string description, string icon)
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            Directory.CreateDirectory(desktop);
            var sb = new StringBuilder();
            sb.Append("[InternetShortcut]\r\n");
            sb.Append("URL=file:///").Append(target).Append("\r\n");
            if (!string.IsNullOrEmpty(icon))
            {
                sb.Append("IconFile=").Append(icon).Append("\r\n");
                sb.Append("IconIndex=0\r\n");
            }
            // Written as UTF-8 without a byte-order mark; an existing file of the same name is
            // overwritten.
            File.WriteAllText(Path.Combine(desktop, name + ".url"), sb.ToString(), new UTF8Encoding(false));
        }
    }
}
