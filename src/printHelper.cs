/*
 * Lists the printers installed on this machine and names the default one.
 */
using System.Collections.Generic;
using System.Drawing.Printing;

namespace EleInvoicePrint
{
    /// <summary>
    ///     本机打印机信息
    /// </summary>
    public class printHelper
    {
        /// <summary>
        ///     默认打印机名称
        /// </summary>
        public string DefaultPrinter
        {
            // A new PrinterSettings starts on the system default printer, so the name is read
            // again on every call.
            get { return new PrinterSettings().PrinterName; }
        }

        /// <summary>
        ///     获取本机已安装的打印机列表
        /// </summary>
        public List<string> GetLocalPrinter()
        {
            var printers = new List<string>();
            // An empty list means no printer is installed.
            foreach (string printer in PrinterSettings.InstalledPrinters) printers.Add(printer);
            return printers;
        }
    }
}
