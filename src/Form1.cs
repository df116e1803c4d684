/*
 * Holds the main window's controls and a set of helpers for the form's wider logic, with all paths
 * resolved under the program's base directory. The helpers read and write length-prefixed strings
 * in a hardware key's memory, store trial and licence values under HKEY_CURRENT_USER, and append
 * to, clear or count files. They also pull text from PDFs, decode QR codes from images, place
 * values into Excel columns and send mail. The key helpers share mSoftkey and DevicePath, so
 * DevicePath must be set before either is called. SetExcelCellValUser takes its column order from
 * the items of listBox2.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using AccessHelper;
using ExcelHelper;
using Microsoft.Win32;
using NPOI.SS.UserModel;
using Spire.Pdf;
using Utility.GetNetTime;
using ZXing;

namespace EleInvoicePrint
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static, so the flag is shared by every Form1 instance rather than held per window.
        /// </summary>
        public static bool fExistAuthMsg;

        public static KEY_TYPE KeyType;

        public static bool fKeyValid;

        private System.ComponentModel.BackgroundWorker QueryInvoiceInfoFromDbBgWorker;
        private AccessHelp myAccessHelp;
        private System.ComponentModel.IContainer components;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Panel panel1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripProgressBar toolStripProgressBar1;
        private Panel panel6;
        private Timer timer1;
        private Timer timer2;
        private TabControl tabControl1;
        private TabPage tabPage7;
        private Panel panel10;
        private GroupBox groupBox13;
        private Label label56;
        private CheckBox checkBox2;
        private TextBox textBox28;
        private TextBox textBox27;
        private Label label40;
        private Button button35;
        private Label label55;
        private Label label54;
        private Label label39;
        private TabPage tabPage4;
        private Panel panel4;
        private Button button9;
        private Button button40;
        private Button button34;
        private Button button2;
        private LinkLabel linkLabel1;
        private GroupBox groupBox7;
        private Label label32;
        private TextBox textBox1;
        private ComboBox comboBox8;
        private GroupBox groupBox5;
        private CheckBox checkBox1;
        private ComboBox comboBox6;
        private TextBox textBox19;
        private ComboBox comboBox9;
        private ComboBox comboBox7;
        private ComboBox comboBox5;
        private TextBox textBox23;
        private TextBox textBox22;
        private TextBox textBox21;
        private TextBox textBox18;
        private TextBox textBox17;
        private TextBox textBox15;
        private TextBox textBox14;
        private TextBox textBox13;
        private DateTimePicker dateTimePicker2;
        private TextBox textBox5;
        private Label label18;
        private Label label24;
        private Label label34;
        private Label label30;
        private Label label31;
        private Label label28;
        private Label label29;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label23;
        private Label label10;
        private Label label3;
        private Label label17;
        private Label label13;
        private TextBox textBox4;
        private Label label33;
        private TabPage tabPage1;
        private Panel panel7;
        private Panel panel9;
        private DataGridView dataGridView1;
        private GroupBox groupBox11;
        private TextBox textBox9;
        private DateTimePicker dateTimePicker1;
        private Button button24;
        private Button button22;
        private Button button21;
        private Label label51;
        private Label label22;
        private Label label50;
        private Label label21;
        private Label label20;
        private Label label19;
        private TextBox textBox34;
        private TextBox textBox12;
        private TextBox textBox30;
        private TabPage tabPage5;
        private Panel panel5;
        private TabControl tabControl2;
        private TabPage tabPage10;
        private Panel panel8;
        private Label label53;
        private Label label45;
        private TextBox textBox32;
        private TextBox textBox31;
        private Label label44;
        private TextBox textBox29;
        private Label label43;
        private Label label41;
        private Button button36;
        private Label label48;
        private Label label42;
        private TabPage tabPage11;
        private Panel panel12;
        private Panel panel13;
        private DataGridView dataGridView3;
        private GroupBox groupBox14;
        private CheckBox checkBox4;
        private TextBox textBox36;
        private TextBox textBox35;
        private Button button38;
        private Button button37;
        private Button button39;
        private CheckBox checkBox6;
        private TextBox textBox33;
        private CheckBox checkBox3;
        private Button button42;
        private CheckBox checkBox5;
        private Label label47;
        private Label label52;
        private Label label46;
        private Label label49;
        private TabPage tabPage8;
        private Panel panel11;
        private DataGridView dataGridView2;
        private Panel panel2;
        private Label label38;
        private Label label37;
        private Label label36;
        private Label label35;
        private Button button30;
        private Button button31;
        private Button button32;
        private Button button29;
        private Button button28;
        private Button button33;
        private TextBox textBox25;
        private TextBox textBox24;
        private TextBox textBox20;
        private TabPage tabPage9;
        private GroupBox groupBox2;
        private Button button27;
        private Button button8;
        private ListBox listBox3;
        private TextBox textBox16;
        private TabPage tabPage3;
        private Panel panel3;
        private GroupBox groupBox10;
        private TextBox textBox6;
        private Label label11;
        private TextBox textBox8;
        private Label label16;
        private TextBox textBox7;
        private Button button20;
        private Label label15;
        private Button button16;
        private Button button17;
        private Button button18;
        private Button button19;
        private GroupBox groupBox9;
        private TextBox textBox3;
        private Label label2;
        private TextBox textBox2;
        private Label label1;
        private Button button3;
        private Button button6;
        private Button button5;
        private Button button4;
        private TabPage tabPage6;
        private Button button1;
        private Button button11;
        private Button button10;
        private GroupBox groupBox8;
        private Button button15;
        private Button button14;
        private Button button13;
        private Button button12;
        private ListBox listBox2;
        private ListBox listBox1;
        private Label label14;
        private Label label12;
        private GroupBox groupBox3;
        private GroupBox groupBox1;
        private ComboBox comboBox1;
        private Label label4;
        private Label label7;
        private Label label6;
        private Label label5;
        private ComboBox comboBox4;
        private ComboBox comboBox3;
        private ComboBox comboBox2;
        private GroupBox groupBox6;
        private Button button25;
        private Button button26;
        private TextBox textBox11;
        private DateTimePicker dateTimePicker3;
        private Label label58;
        private TextBox textBox38;
        private Button button41;
        private Label label57;
        private TextBox textBox37;
        private GroupBox groupBox12;
        private Button button23;
        private Button button43;
        private ListBox listBox4;
        private TextBox textBox39;
        private ComboBox comboBox10;
        private ComboBox comboBox11;
        private ComboBox comboBox12;
        private Label label59;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private GroupBox groupBox4;
        private Button button7;
        private Label label9;
        private Label label8;
        private Button button44;
        private LinkLabel linkLabel2;
        private TabPage tabPage2;
        private Panel panel14;
        private GroupBox groupBox15;
        private TextBox textBox10;
        private TextBox textBox26;
        private Label label61;
        private Button button46;
        private Label label64;
        private TextBox textBox40;
        private Label label62;
        private Label label60;
        private GroupBox groupBox17;
        private Label label63;
        private TextBox textBox43;
        private GroupBox groupBox16;
        private Label label65;
        private LinkLabel linkLabel3;
        private GroupBox groupBox18;
        private PictureBox pictureBox1;
        private Button button45;
        private Button button47;
        private Label label66;
        private PictureBox pictureBox2;
        private Label label67;
        private LinkLabel linkLabel4;
        private Label label68;
        private PictureBox pictureBox3;
        private Label label71;
        private Label label70;
        private GroupBox groupBox20;
        private CheckBox checkBox16;
        private CheckBox checkBox15;
        private CheckBox checkBox14;
        private GroupBox groupBox19;
        private Label label72;
        private CheckBox checkBox13;
        private CheckBox checkBox12;
        private CheckBox checkBox11;
        private CheckBox checkBox10;
        private CheckBox checkBox9;
        private CheckBox checkBox8;
        private CheckBox checkBox7;
        private StatusStrip statusStrip1;
        private Label label74;
        private Label label73;
        private Label label75;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private Label label76;
        private Button button48;

        private readonly string privatekey = "YOUR_PRIVATE_KEY";

        private readonly string publickey =
            "MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQDLK6Hw+RE///HKM1zukQTao/ybdm7RpbQ2bvDTHtDWysx46vIC4wosNZwP3bmxEpzq8f6B3jZeqtcoxCWfVNi1S1FNjyKpC55xmjzrCTNUe9mSgKwyoGU/kHpR4FyXTgP02XkuDXXJrODlDQQg0UNrgbkA9BboLxdxkZLsp1tshQIDAQAB";

        /// <summary>
        /// The one hardware-key helper instance; readstringex and writeData send every memory call
        /// through it, always passing the current DevicePath.
        /// </summary>
        private SoftKeyYT88Helper.SoftKeyYT88 mSoftkey = new SoftKeyYT88Helper.SoftKeyYT88();

        /// <summary>
        ///     系统参数数据库连接密码
        /// </summary>
        public string DbPsw = "YOUR_DB_PASSWORD";

        /// <summary>
        ///     发票记录数据库文件名
        /// </summary>
        public const string RecordDbName = "InvoiceRecord.mdb";

        /// <summary>
        ///     系统参数数据库文件名
        /// </summary>
        public const string SoftwareConfDbName = "SysConf.mdb";

        /// <summary>
        ///     试用信息注册表项(HKEY_CURRENT_USER)及其备份项
        /// </summary>
        public string RegPath = "Software\\EleInvoicePrint";

        /// <summary>
        /// Nested under RegPath; because CreateSubKey builds any missing parent keys, ModifyReg on
        /// this path also creates RegPath if it is absent.
        /// </summary>
        public string RegPathBak = "Software\\EleInvoicePrint\\Bak";

        /// <summary>
        ///     授权信息中加密锁授权与电脑授权的标识
        /// </summary>
        public string UsbKeyValidFlag = "USBKEY";

        public string PcCpuValidFlag = "PCCPU";

        /// <summary>
        ///     加密锁设备路径及ID
        /// </summary>
        public string DevicePath = string.Empty;

        public string keyid = string.Empty;

        /// <summary>
        /// Like the other cfg paths, this is built by plain concatenation with a forward slash;
        /// Windows file calls accept the mixed separators.
        /// </summary>
        public string RepeatFiles = AppDomain.CurrentDomain.BaseDirectory + "cfg/RepeatFiles.txt";

        public string CanNotRecognizeFile = AppDomain.CurrentDomain.BaseDirectory + "cfg/CanNotRecognizeFile.txt";

        /// <summary>
        ///     票据分类、报销部门及导出模板配置文件
        /// </summary>
        public string pjflCfgFile = AppDomain.CurrentDomain.BaseDirectory + "cfg/pjfl.txt";

        public string bxbmCfgFile = AppDomain.CurrentDomain.BaseDirectory + "cfg/bxbm.txt";

        public string outItemsCfgFile = AppDomain.CurrentDomain.BaseDirectory + "cfg/outItems.txt";

        public bool fExpCfgFileExist;

        /// <summary>
        ///     当前登录的操作员
        /// </summary>
        public UserMsgClass opUserMsg = new UserMsgClass();

        public string RecordDbFullName = AppDomain.CurrentDomain.BaseDirectory + RecordDbName;

        public string SoftwareConfDbFullName = AppDomain.CurrentDomain.BaseDirectory + SoftwareConfDbName;

        /// <summary>
        /// Ends with a separator, so a bare file name can be appended directly, unlike bakupPath
        /// below, which has no trailing separator.
        /// </summary>
        public string cfgFilePath = AppDomain.CurrentDomain.BaseDirectory + "cfg/";


        public string bakupPath = AppDomain.CurrentDomain.BaseDirectory + "\\bakup";

        public Form1()
        {
            // Creates the controls declared above; any code that touches them must run after this
            // call.
            InitializeComponent();
        }

        /// <summary>
        /// Reads a string stored as a length byte at addr followed by the text from addr+1, the
        /// layout writeData produces; for example, "ABC" written at 10 leaves 3 at address 10, so
        /// this reads 3 and then 3 characters from 11. Returns 0 on success and otherwise the key's
        /// nonzero code after showing it.
        /// </summary>
        private int readstringex(ref string outdata, short addr, string H_KEY, string L_KEY)
        {
            byte num = 0;
            var text = "";
            var num2 = mSoftkey.YRead(ref num, addr, H_KEY, L_KEY, DevicePath);
            if (num2 != 0)
            {
                MessageBox.Show("未能将数据从加密锁EPROM中读出，原因请参看返回码：" + num2, "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                // On a failed length read, outdata is left unchanged and the string read is not
                // attempted.
                return num2;
            }

            num2 = mSoftkey.YReadString(ref text, (short) (addr + 1), num, H_KEY, L_KEY, DevicePath);
            if (num2 != 0)
                MessageBox.Show("未能将数据从加密锁EPROM中读出，原因请参看返回码：" + num2, "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            // Assigned even when the string read failed, so callers must check the return code
            // before trusting outdata.
            outdata = text;
            return num2;
        }

        private int writeData(string indata, int addr, string H_KEY, string L_KEY)
        {
            // The result is reduced to its low byte before the zero check.
            int num = (byte) mSoftkey.YWriteString(indata, addr + 1, H_KEY, L_KEY, DevicePath);
            if (num != 0)
            {
                MessageBox.Show("未能将数据写入到加密锁EPROM中，原因请参看返回码：" + num, "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return num;
            }

            // The length is the ANSI byte count stored in one byte, so it wraps above 255; a
            // 300-byte string records 44.
            var length = (byte) SoftKeyYT88Helper.SoftKeyYT88.lstrlenA(indata);
            // The length byte is written only after the text succeeds, so a failed text write
            // leaves the stored length as it was.
            num = mSoftkey.YWrite(length, addr, H_KEY, L_KEY, DevicePath);
            if (num != 0)
                MessageBox.Show("未能将数据写入到加密锁EPROM中，原因请参看返回码：" + num, "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            return num;
        }

        /// <summary>
        /// Returns defaultValue for null, empty, non-numeric or out-of-range input; "12" gives 12
        /// and "abc" gives 0 with the default.
        /// </summary>
        public static int ParseInt(string intStr, int defaultValue = 0)
        {
            int result;
            if (int.TryParse(intStr, out result))
                return result;
            return defaultValue;
        }

        private string GetStr(string TxtStr, string FirstStr, string SecondStr)
        {
            // Gives "" when SecondStr occurs inside FirstStr, since the end search, which starts
            // one past the start, could then match within the start marker itself. An empty
            // SecondStr also lands here, because IndexOf("") returns 0.
            if (FirstStr.IndexOf(SecondStr, 0) != -1)
                return "";
            var start = TxtStr.IndexOf(FirstStr, 0);
            var end = TxtStr.IndexOf(SecondStr, start + 1);
            // If FirstStr is missing, start is -1 and the end search above starts at 0. This check
            // still returns "" in that case.
            if (start == -1 || end == -1) return "";
            // Text strictly between the first FirstStr and the next SecondStr after it. For
            // "a[12]b" with "[" and "]": start = 1, end = 4, and the length is 4 - 1 - 1 = 2,
            // giving "12".
            return TxtStr.Substring(start + FirstStr.Length, end - start - FirstStr.Length);
        }

        /// <summary>
        /// Returns "" only when FirstStr is absent; otherwise it returns text from just after the
        /// first FirstStr up to index GetLen.
        /// </summary>
        private string GetStrByLen(string TxtStr, string FirstStr, int GetLen)
        {
            var start = TxtStr.IndexOf(FirstStr, 0);
            if (start == -1) return "";
            // GetLen is an absolute end index in TxtStr, not a length. For TxtStr "No:12345",
            // FirstStr "No:" and GetLen 8: start = 0, the text begins at 3 and the length is 8 - 0 - 3 =
            // 5, giving "12345". GetLen below the start or past TxtStr.Length makes Substring
            // throw ArgumentOutOfRangeException.
            return TxtStr.Substring(start + FirstStr.Length, GetLen - start - FirstStr.Length);
        }

        /// <summary>
        /// Writes one value under HKEY_CURRENT_USER, creating the key first if missing. With
        /// fIsNum, the string must convert to a DWord; text such as "abc" makes SetValue throw,
        /// which lands in the catch. Any failure, including denied access, shows a message and
        /// returns false.
        /// </summary>
        public bool ModifyReg(string path, string name, string vale, bool fIsNum)
        {
            try
            {
                var localMachine = Registry.CurrentUser;
                var registryKey = localMachine.OpenSubKey(path, true);
                if (registryKey == null) registryKey = localMachine.CreateSubKey(path);
                registryKey.GetValueNames();
                if (!fIsNum)
                    registryKey.SetValue(name, vale, RegistryValueKind.String);
                else
                    registryKey.SetValue(name, vale, RegistryValueKind.DWord);
                localMachine.Close();
                registryKey.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("软件获取运行权限失败!\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Has three outcomes callers can tell apart: "" when the key or value is missing, the
        /// value's text when present (a DWord comes back in decimal), and null when the registry
        /// access throws.
        /// </summary>
        public string ReadReg(string path, string name)
        {
            try
            {
                var currentUser = Registry.CurrentUser;
                var registryKey = currentUser.OpenSubKey(path, true);
                var result = string.Empty;
                if (registryKey == null) return result;
                var valueNames = registryKey.GetValueNames();
                var flag = false;
                var array = valueNames;
                // The name check uses ordinal, case-sensitive equality, so a stored name differing
                // only in letter case is read as absent.
                foreach (var text in array)
                    if (text == name)
                        flag = true;
                result = string.Empty;
                if (flag)
                    result = registryKey.GetValue(name).ToString();
                currentUser.Close();
                registryKey.Close();
                return result;
            }
            catch (Exception ex)
            {
                MessageBox.Show("软件获取运行权限失败!\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// Tries three time sources in turn and takes the first that answers; the first two yield
        /// date values formatted with the current culture's full pattern ("F"), while the last
        /// returns its own text unchanged.
        /// </summary>
        public static string getNetTimeUser()
        {
            var result = string.Empty;
            var getNetTimeHelper = new GetNetTimeHelper();
            var webTime = getNetTimeHelper.getWebTime();
            if (webTime != null)
            {
                result = webTime?.ToString("F");
            }
            else
            {
                webTime = getNetTimeHelper.DataStandardTime();
                if (webTime != null)
                    result = webTime?.ToString("F");
                else
                    result = getNetTimeHelper.GetNetDateTime();
            }

            return result;
        }

        /// <summary>
        /// The dialog's result is not checked; on Cancel a fresh dialog's SelectedPath is empty, so
        /// callers receive "".
        /// </summary>
        private string SelectPath(string desc)
        {
            var folderBrowserDialog = new FolderBrowserDialog
            {
                Description = desc
            };
            folderBrowserDialog.ShowDialog();
            return folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Allows one file of any type and returns string.Empty when the dialog is not confirmed.
        /// </summary>
        private string SelectFile(string desc)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "请选择文件夹";
            openFileDialog.Filter = "所有文件(*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK) return openFileDialog.FileName;
            return string.Empty;
        }

        /// <summary>
        /// Creates the file if needed, then adds content plus a line break, so each call yields one
        /// line. The folder must already exist, and I/O errors are not caught here.
        /// </summary>
        public static void AppendNewData2TxtFile(string FileName, string content)
        {
            if (!File.Exists(FileName))
            {
                var fileInfo = new FileInfo(FileName);
                fileInfo.Create().Close();
            }

            var streamWriter = File.AppendText(FileName);
            streamWriter.WriteLine(content);
            streamWriter.Flush();
            streamWriter.Close();
        }

        /// <summary>
        /// Truncates an existing file to zero bytes but keeps it; a missing file is left missing,
        /// as the Exists check skips the OpenOrCreate.
        /// </summary>
        public void ClearFileContent(string FileName)
        {
            if (File.Exists(FileName))
            {
                var fileStream = File.Open(FileName, FileMode.OpenOrCreate, FileAccess.Write);
                fileStream.Seek(0L, SeekOrigin.Begin);
                fileStream.SetLength(0L);
                fileStream.Close();
            }
        }

        /// <summary>
        /// Counts files in the top folder only, matching the extension case-insensitively; ext
        /// needs its dot, so ".pdf" matches "A.PDF". An empty dir gives 0, while a missing folder
        /// throws DirectoryNotFoundException.
        /// </summary>
        public static int GetFilesCount(string dir, string ext)
        {
            if (dir.Equals(string.Empty)) return 0;
            var count = 0;
            foreach (var fileInfo in new DirectoryInfo(dir).GetFiles())
                if (fileInfo.Extension.ToUpper() == ext.ToUpper())
                    count++;
            return count;
        }

        /// <summary>
        /// Places val in the column offset from startColNo by Item's position in listBox2, so that
        /// list's order sets the layout. With listBox2 holding "Date", "Amount" and startColNo 2,
        /// "Amount" goes to column 3. Items not in the list are skipped silently.
        /// </summary>
        private void SetExcelCellValUser(ExcelHelp myexcel, int rowNo, int startColNo, string Item, string val,
            ICellStyle style)
        {
            var index = 0;
            if (listBox2.Items.Contains(Item))
            {
                index = listBox2.Items.IndexOf(Item);
                myexcel.SetValue(rowNo, startColNo + index, val, style);
            }
        }

        /// <summary>
        /// Joins the extracted text of every page in order with no separator between pages; the
        /// document is released by the using block even if extraction throws.
        /// </summary>
        private string getPdfFullContent(string pdfFile)
        {
            using (var document = new PdfDocument())
            {
                document.LoadFromFile(pdfFile);
                var stringBuilder = new StringBuilder();
                foreach (PdfPageBase pdfPageBase in document.Pages) stringBuilder.Append(pdfPageBase.ExtractText());
                return stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Decodes at most one code from the image and returns its text, or "" when none is found.
        /// The Bitmap is disposed here, but the stream stays owned by the caller; a stream that is
        /// not a valid image makes the Bitmap constructor throw before decoding.
        /// </summary>
        private string ReadQRCode(Stream stream)
        {
            var barcodeReader = new BarcodeReader();
            barcodeReader.Options.CharacterSet = "UTF-8";
            var bitmap = new Bitmap(stream);
            var result = barcodeReader.Decode(bitmap);
            bitmap.Dispose();
            if (result != null) return result.Text;
            return "";
        }

        /// <summary>
        /// Picks the SMTP host from the sender address and logs in as that sender. Unmatched
        /// senders get a notice and nothing is sent. Success and failure are reported only through
        /// message boxes, and exceptions never reach the caller.
        /// </summary>
        private static void SendMail(MailMsgClass MailMsg)
        {
            try
            {
                using (var smtpClient = new SmtpClient())
                {
                    // A substring test, so any sender address containing "@qq.com" selects this
                    // host.
                    if (MailMsg.fromEmail.Contains("@qq.com"))
                    {
                        smtpClient.Host = "smtp.qq.com";
                    }
                    else if (MailMsg.fromEmail.Contains("@163.com"))
                    {
                        smtpClient.Host = "smtp.163.com";
                    }
                    else
                    {
                        MessageBox.Show("目前仅支持QQ和163邮箱！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // No port is set, so SmtpClient's default port is used.
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential(MailMsg.fromEmail, MailMsg.fromEmailPwd);
                    var mailMessage = new MailMessage();
                    mailMessage.BodyEncoding = Encoding.UTF8;
                    // Asks the server to return a notice only when delivery fails.
                    mailMessage.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
                    mailMessage.From = new MailAddress(MailMsg.fromEmail);
                    mailMessage.To.Add(new MailAddress(MailMsg.toEmail));
                    mailMessage.Subject = MailMsg.subject;
                    mailMessage.Body = MailMsg.body;
                    smtpClient.Send(mailMessage);
                    MessageBox.Show("邮件已发送！请登录您的邮箱查看！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Console.WriteLine("Succeed!");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                MessageBox.Show("邮件发送失败！\r\n失败原因：" + ex.Message, "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }
    }
}
