/*
 * Keeps named string settings as add elements with key and value attributes under the root element
 * of cfg/SystemConfig.xml in the program folder. Each read and each write loads the whole file
 * again, and a write saves it at once, so no state is cached between calls.
 */
using System;
using System.IO;
using System.Xml;

namespace EleInvoicePrint
{
    /// <summary>
    ///     软件设置，保存在cfg/SystemConfig.xml中，每项一个键值
    /// </summary>
    public static class SystemConfigHelper
    {
        private static readonly string ConfigFile = AppDomain.CurrentDomain.BaseDirectory + "cfg/SystemConfig.xml";

        /// <summary>
        ///     读取设置项，文件或设置项不存在时返回默认值
        /// </summary>
        public static string GetConfigData(string key, string defaultValue)
        {
            if (!File.Exists(ConfigFile)) return defaultValue;
            var doc = new XmlDocument();
            doc.Load(ConfigFile);
            // Only direct children of the root are searched; a matching element without a value
            // attribute gives an empty string, not the default.
            var node = doc.DocumentElement.SelectSingleNode("add[@key='" + key + "']") as XmlElement;
            return node == null ? defaultValue : node.GetAttribute("value");
        }

        /// <summary>
        ///     写入设置项，文件夹或文件不存在时创建
        /// </summary>
        public static void WriteConfigData(string key, string value)
        {
            var doc = new XmlDocument();
            if (File.Exists(ConfigFile))
            {
                doc.Load(ConfigFile);
            }
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
                // A new file starts with a configuration root element, so the lookup below finds
                // nothing yet but does not fail.
                doc.AppendChild(doc.CreateElement("configuration"));
            }

            var node = doc.DocumentElement.SelectSingleNode("add[@key='" + key + "']") as XmlElement;
            if (node == null)
            {
                node = doc.CreateElement("add");
                node.SetAttribute("key", key);
                doc.DocumentElement.AppendChild(node);
            }

            // An existing key keeps its element and only its value changes, so each key appears
            // once.
            node.SetAttribute("value", value);
            doc.Save(ConfigFile);
        }
    }
}
