/*
 * Runs once when the main form loads and prepares the whole application. It resets login state,
 * then checks the licence: first against a USB dongle, and if none is found, against an activation
 * code or a trial period stored in the registry and tied to the CPU id. That check sets the shared
 * fields fAuthFail, fKeyValid, fExistAuthMsg and KeyType, which decide whether saved settings are
 * restored and which controls stay enabled. It then creates or opens two Access databases through
 * myAccessHelp. Finally it fills combo and list boxes from text config files, creating default
 * files when they are absent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using DemoQrCode;
using ComputerMsg;
using General.Utility;
using System.Security.Cryptography;
using Microsoft.Win32;
using AccessHelper;
using System.Management;

namespace EleInvoicePrint
{
    public partial class Form1 : Form
    {
        #region 窗口初始化.
        /// <summary>
        /// The order matters: licence checks run before the database and config sections because
        /// fAuthFail, set only by the expiry branches, decides whether the config section at the
        /// end runs at all.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            #region 权限及初始化.            
            // Becomes true only in the three expiry branches (dongle expired, activation expired,
            // trial ended); while it is false the saved settings are loaded further down.
            bool fAuthFail = false;//授权验证是否失败.
            this.toolStripProgressBar1.Visible = false;
            this.groupBox4.Visible = false;
            label55.Text = string.Empty;
            // Clears the operator identity and all four permission flags, so nothing is permitted
            // until a login fills them again.
            opUserMsg.name = string.Empty;
            opUserMsg.id = string.Empty;
            opUserMsg.fbxrManagePermission = false;
            opUserMsg.fmanInputPermission = false;
            opUserMsg.frecDelPermission = false;
            opUserMsg.fscanInputPermission = false;
            this.toolStripStatusLabel3.Text = "未登录";
            fKeyValid = false;//防止调试软件时轻易把锁拔出
            // Setting Parent to null removes each tab from tabControl1 so it is hidden; tabPage3
            // is attached again later when the licence has expired or is close to expiring.
            tabPage3.Parent = null;
            tabPage1.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage6.Parent = null;
            tabPage2.Parent = null;
            this.linkLabel1.Text = "官网 其他资源链接";
            // Links.Add takes a start index and a length, so the first two characters of the label
            // text open one target and the six characters starting at index 3 open the other.
            this.linkLabel1.Links.Add(0, 2, "http://www.invoicetools.example");
            this.linkLabel1.Links.Add(3, 6, "https://github.com/example-user/SmartTools");

            // Calls the button45 click handler directly with null sender and arguments, so that
            // handler must not read either of them.
            button45_Click(null, null);

            string strUrl_WeChat2 = "http://wpa.qq.com/msgrd?v=3&uin=100000001&site=qq&menu=yes";
            // Draws a barcode of the contact string scaled to the current size of pictureBox3.
            pictureBox3.Image = BarcodeHelper.Generate1(strUrl_WeChat2, pictureBox3.Width, pictureBox3.Height);

            #region new auth
            // A nonzero return from FindPort means no dongle was found; DevicePath is forced empty
            // so the test below routes to the PC hardware licence path.
            if (mSoftkey.FindPort(0, ref DevicePath) != 0) DevicePath = string.Empty;
            if (DevicePath != string.Empty)
            {
                // KeyType is set before any dongle check passes, so the registry and CPU path at
                // the KeyType test further down is skipped whenever a dongle is plugged in, even
                // if every check here fails.
                KeyType = KEY_TYPE.USB_KEY;
                string strNetDate = DateTime.Now.ToString("yyyy-MM-dd");
                string strEnAutoDate = string.Empty;
                short bank = 0;
                // Bank 0 of the dongle holds the last-use date in yyyy-MM-dd form, written back
                // further down on each valid start; a read error only shows a message and leaves
                // strEnAutoDate empty.
                int flag = readstringex(ref strEnAutoDate, bank, "ffffffff", "ffffffff");
                if (flag != 0)
                {
                    MessageBox.Show("未能从加密锁中获取授权证书，错误码为：" + flag + "\r\n请将错误码反馈给软件开发人员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Removing the dashes turns yyyy-MM-dd into a yyyyMMdd number, so a later date
                // always gives a larger integer and plain integer comparison works.
                string strNetDate2 = strNetDate.Replace("-", "");
                string strFileDate2 = strEnAutoDate.Replace("-", "");
                // If either date parses to 0, for instance because the bank 0 read failed and left
                // the string empty, control falls to the else branch and the program exits.
                if (ParseInt(strNetDate2, 0) != 0 && ParseInt(strFileDate2, 0) != 0)
                {
                    //如果本机时间早于上次使用加密锁的时间.
                    if (ParseInt(strNetDate2, 0) < ParseInt(strFileDate2, 0))
                    {
                        // The local clock is earlier than the last recorded use, so network time
                        // is requested up to 10 times with a 1-second pause, which can block the
                        // UI thread for about 10 seconds.
                        int ResendTimes = 10;
                        string strNowNetDate = string.Empty;
                        while (ResendTimes > 0)
                        {
                            ResendTimes--;
                            strNowNetDate = getNetTimeUser();
                            if (!strNowNetDate.Equals(string.Empty)) break;
                            System.Threading.Thread.Sleep(1000);
                        }
                        // With no network time available, the rollback cannot be ruled out and the
                        // program exits.
                        if (strNowNetDate.Equals(string.Empty))
                        {
                            MessageBox.Show("本台电脑系统时间早于上次使用加密锁的时间\r\n,请将本台电脑时间设定不早于" + strEnAutoDate + "；否则无法正常使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            System.Environment.Exit(0);
                        }
                        else
                        {
                            // Network time is normalised to yyyyMMdd; the program exits only if
                            // the local date differs from it, so a correct local date is accepted
                            // even though it is earlier than the stored one.
                            string netDate = System.Convert.ToDateTime(strNowNetDate).ToString("yyyyMMdd");
                            if (!strNetDate2.Equals(netDate))
                            {
                                MessageBox.Show("本台电脑系统时间未与网络时间同步,请检测本台电脑时间设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                System.Environment.Exit(0);
                            }
                        }
                    }
                }
                else
                {
                    // Reached when today's date or the stored last-use date does not parse to a
                    // nonzero number.
                    MessageBox.Show("软件运行异常！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Environment.Exit(0);
                }
                string szString = "";
                // Bank 50 holds the RSA-encrypted licence string.
                bank = 50;
                flag = readstringex(ref szString, bank, "ffffffff", "ffffffff");
                if (flag != 0)
                {
                    MessageBox.Show("未能从加密锁中获取授权证书，错误码为：" + flag + "\r\n请将错误码反馈给软件开发人员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The licence is decrypted with privatekey; an empty result is treated as an
                // unlicensed dongle and the program exits.
                string decryptStr = rsaHelper.RSACrypt.decryptData(szString, privatekey, "UTF-8");
                if (decryptStr.Equals(string.Empty))
                {
                    MessageBox.Show("此加密锁未授权，请联系软件开发人员！");
                    System.Environment.Exit(0);
                }
                // Comma-separated fields: [0] the end date in yyyy-MM-dd form, [1] the dongle id
                // it was issued for, [2] a marker that must equal UsbKeyValidFlag.
                string[] strArr = decryptStr.Split(',');
                if (strArr[2].Equals(UsbKeyValidFlag) == false)
                {
                    MessageBox.Show("加密锁与软件不匹配，请确认是否插入正确的加密锁。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    System.Environment.Exit(0);
                }
                Int32 KeyID_1 = 0;
                Int32 KeyID_2 = 0;//ID号为两个32位数组成。
                // The 64-bit id comes back as two 32-bit halves; each is formatted as 8 upper-case
                // hex digits, so halves 255 and 16 give "000000FF00000010". On failure keyid is
                // set empty.
                if (mSoftkey.GetID(ref KeyID_1, ref KeyID_2, DevicePath) != 0)
                {
                    MessageBox.Show("获取加密锁ID错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    keyid = string.Empty;
                }
                else keyid = KeyID_1.ToString("X8") + KeyID_2.ToString("X8");
                //获取短制造日期.
                string shortMakeDate = string.Empty;
                // A failure here only shows a message and does not stop the checks.
                flag = mSoftkey.GetProduceDate(ref shortMakeDate, DevicePath);
                if (flag != 0)
                {
                    MessageBox.Show("获取短ID错误。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // A licence issued for another dongle clears fKeyValid but does not exit;
                // fAuthFail stays false, so saved settings are still restored below.
                if (strArr[1] != keyid)
                {
                    fKeyValid = false;
                    MessageBox.Show("不是与当前加密狗相匹配的授权号。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    short bank2 = 0;
                    // Writes today's date into bank 0 so the next start's clock-rollback check
                    // compares against this run.
                    flag = writeData(strNetDate, bank2, "ffffffff", "ffffffff");//加密锁内存储项
                    if (flag != 0)
                    {
                        MessageBox.Show("未能将数据与加密锁同步，错误码为：" + flag + "\r\n请将错误码反馈给软件开发人员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    string strEndUsedDate = strArr[0].Replace("-", "");
                    if (ParseInt(strEndUsedDate, 0) != 0 && ParseInt(strNetDate2, 0) != 0)
                    {
                        // Expired only when today is strictly after the end date, so the end date
                        // itself is still usable on the dongle path.
                        if (ParseInt(strNetDate2, 0) > ParseInt(strEndUsedDate, 0))
                        {
                            MessageBox.Show("软件使用时间已到，授权请联系作者,QQ100000001", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Locks the UI: the main action buttons are disabled and hidden, the
                            // working group boxes are disabled, and the licence tab is shown and
                            // selected.
                            fAuthFail = true;
                            fKeyValid = false;
                            button1.Enabled = false;
                            button10.Enabled = false;
                            button1.Visible = false;
                            button10.Visible = false;
                            groupBox3.Enabled = false;
                            groupBox8.Enabled = false;
                            button12.Enabled = false;
                            button34.Enabled = false;
                            button9.Enabled = false;
                            groupBox7.Enabled = false;
                            groupBox5.Enabled = false;
                            tabPage3.Parent = this.tabControl1;
                            tabControl1.SelectedTab = tabPage3;
                        }
                        else if ((ParseInt(strNetDate2, 0) + 3) > ParseInt(strEndUsedDate, 0))
                        {
                            MessageBox.Show("软件即将在" + strArr[0] + "到期！\r\n为不影响您正常使用，请及时联系软件开发人员进行授权！联系方式：QQ 100000001", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tabPage3.Parent = this.tabControl1;
                            tabControl1.SelectedTab = tabPage3;
                        }
                        else
                        {
                            // The only branch on the dongle path that marks the licence valid.
                            fKeyValid = true;
                            fExistAuthMsg = true;
                        }
                    }
                    else fKeyValid = false;
                }
            }


            // Empties both files on every start, so their contents only cover the current session.
            ClearFileContent(RepeatFiles);
            ClearFileContent(CanNotRecognizeFile);


            printHelper myPrintHelp = new printHelper();
            List<string> printerList = new List<string>();
            // Fills comboBox1 with the printers reported by printHelper; the saved or default
            // printer is selected later, in the config section.
            printerList = myPrintHelp.GetLocalPrinter();
            foreach (string printer in printerList)
                this.comboBox1.Items.Add(printer);
            PrintDialog printDialog = new PrintDialog();
            // Paper sizes come from a fresh PrintDialog's default printer settings; the name
            // filter is case-sensitive, so names such as A4 or B5 pass.
            foreach (PaperSize paper in printDialog.PrinterSettings.PaperSizes)
            {
                if (paper.PaperName.Contains("A") || paper.PaperName.Contains("B"))
                {
                    comboBox3.Items.Add(paper.PaperName);
                }
            }
            printDialog.Dispose();
            // Runs only when the dongle path did not set USB_KEY, meaning no dongle was found.
            if (KeyType != KEY_TYPE.USB_KEY)
            {
                GetHardwareMsg computer = new GetHardwareMsg();
                string cpuId = computer.GetCpuID();//电脑CPU序列.
                computer.GetMacAddress();
                computer.GetDiskID();

                // "unknow" is the value GetCpuID returns when it could not read the CPU id.
                if (cpuId != "unknow")
                {
                    KeyType = KEY_TYPE.PC_HW;
                }
                else
                {
                    MessageBox.Show("获取电脑硬件信息失败，请检测软件是否有足够的运行权限！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }

                // Reset here and set true only when a registry activation code matches this CPU;
                // while it stays false the trial logic below applies.
                fExistAuthMsg = false;
                EncryptHelper encryptHelper = new EncryptHelper();


                string nowUsedDate = DateTime.Now.ToString("yyyyMMdd");
                int nowDate = 0;
                // lasopedat holds the AES-encrypted last-run date as yyyyMMdd; it is decrypted
                // only when the value exists, so a missing value stays empty.
                string lastOpeDate = ReadReg(RegPath, "lasopedat");
                if (!lastOpeDate.Equals(string.Empty))
                {
                    lastOpeDate = encryptHelper.AESDecrypt(lastOpeDate);
                }
                // AuthMsg is an RSA-encrypted activation code with the same field layout as the
                // dongle licence, except that [1] is a CPU id and [2] must equal PcCpuValidFlag.
                string strReAuth = ReadReg(RegPath, "AuthMsg");
                if (!strReAuth.Equals(string.Empty))
                {
                    string decryptStr = rsaHelper.RSACrypt.decryptData(strReAuth, privatekey, "UTF-8");
                    string[] strArr = decryptStr.Split(new char[] { ',' });
                    if (strArr[2].Equals(PcCpuValidFlag))
                    {
                        if (cpuId.Equals(strArr[1]))
                        {
                            fExistAuthMsg = true;
                            string strEndUsedDate = strArr[0].Replace("-", "");
                            string strNowNetDate = DateTime.Now.ToString("yyyyMMdd");
                            if (ParseInt(strEndUsedDate, 0) != 0 && ParseInt(strNowNetDate, 0) != 0)
                            {
                                // Here the test is >=, so the end date itself already counts as
                                // expired, one day earlier than on the dongle path.
                                if (ParseInt(strNowNetDate, 0) >= ParseInt(strEndUsedDate, 0))
                                {
                                    fKeyValid = false;
                                    MessageBox.Show("软件使用时间已到！\r\n请联系软件作者索取新的激活码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    fAuthFail = true;
                                    button1.Enabled = false;
                                    button10.Enabled = false;
                                    button1.Visible = false;
                                    button10.Visible = false;
                                    groupBox3.Enabled = false;
                                    groupBox8.Enabled = false;
                                    button12.Enabled = false;
                                    button34.Enabled = false;
                                    button9.Enabled = false;
                                    groupBox7.Enabled = false;
                                    groupBox5.Enabled = false;
                                    tabPage3.Parent = this.tabControl1;
                                    tabControl1.SelectedTab = tabPage3;
                                }
                                else
                                {
                                    // A last-run value that fails to parse becomes 0, so the
                                    // rollback check below cannot fire on a missing or corrupt
                                    // registry value.
                                    int.TryParse(nowUsedDate, out nowDate);
                                    int lastDate = 0;
                                    int.TryParse(lastOpeDate, out lastDate);
                                    if (nowDate < lastDate)
                                    {
                                        int ResendTimes = 10;
                                        string strNow = string.Empty;
                                        while (ResendTimes > 0)
                                        {
                                            ResendTimes--;
                                            strNow = getNetTimeUser();
                                            if (!strNow.Equals(string.Empty)) break;
                                            System.Threading.Thread.Sleep(1000);
                                        }

                                        // Unlike the dongle path, a failed or mismatched network
                                        // check only warns and the program keeps running.
                                        if (strNow.Equals(string.Empty))
                                        {
                                            MessageBox.Show("本台电脑网络异常，请检测网络连接！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                        else
                                        {
                                            string netDate = Convert.ToDateTime(strNow).ToString("yyyyMMdd");
                                            if (!strNowNetDate.Equals(netDate))
                                            {
                                                MessageBox.Show("本台电脑系统时间未与网络时间同步,请检查本台电脑时间设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                            else
                                            {
                                                // The last-run date is updated only when the local
                                                // date agrees with network time, so a wrong clock
                                                // cannot overwrite the stored date.
                                                string encryStr = encryptHelper.AESEncrypt(nowUsedDate);
                                                ModifyReg(RegPath, "lasopedat", encryStr, false);
                                            }
                                        }

                                    }
                                    // The activation counts as valid whatever the network check
                                    // above found.
                                    fKeyValid = true;
                                    // Warns when today plus 3, as a yyyyMMdd integer, reaches the
                                    // end date; the software stays usable.
                                    if ((ParseInt(strNowNetDate, 0) + 3) >= ParseInt(strEndUsedDate, 0))
                                    {
                                        MessageBox.Show("软件即将在" + strEndUsedDate + "到期！\r\n为不影响您正常使用，请及时联系软件开发人员进行授权！联系方式：QQ 100000001", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }

                            }
                        }
                        else
                        {
                            fKeyValid = false;
                            MessageBox.Show("不是与当前电脑相匹配的授权号。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // The marker does not match; fExistAuthMsg stays false, so the trial rules
                        // below decide access.
                        fKeyValid = false;
                    }
                }
                // Trial state lives in the registry: cnt under RegPathBak is an encrypted day
                // counter, and per is the encrypted trial end date, kept under both RegPath and
                // RegPathBak.
                if (!fExistAuthMsg)
                {
                    string str7 = ReadReg(RegPathBak, "cnt");
                    string str11 = ReadReg(RegPathBak, "per");
                    string str12 = ReadReg(RegPath, "per");
                    if (str7.Trim() == "")
                    {
                        // Seeds the counter only when it is absent; the counter's limit is checked
                        // further down.
                        int vouchersDefaultValue = 20130430;
                        string encrytdVouchersCount = encryptHelper.AESEncrypt(vouchersDefaultValue.ToString());
                        ModifyReg(RegPathBak, "cnt", encrytdVouchersCount, false);
                    }
                    // First run, neither copy of per exists: the trial ends 30 days from today.
                    // Both copies, the last-run date and an MD5 hash of the end date under "date"
                    // are written.
                    if (str12.Trim() == "" && str11.Trim() == "")
                    {
                        string strEndDate = DateTime.Now.AddDays(30.0).ToString("yyyyMMdd");
                        string str2 = encryptHelper.AESEncrypt(strEndDate);
                        ModifyReg(RegPath, "per", str2, false);
                        ModifyReg(RegPathBak, "per", str2, false);
                        str2 = encryptHelper.AESEncrypt(nowUsedDate);
                        ModifyReg(RegPath, "lasopedat", str2, false);
                        // Encoding.Default uses the system's ANSI code page; BitConverter gives
                        // dash-separated hex pairs, and removing the dashes leaves 32 upper-case
                        // hex characters.
                        byte[] bytes = Encoding.Default.GetBytes(strEndDate);
                        MD5CryptoServiceProvider provider2 = new MD5CryptoServiceProvider();
                        string str6 = BitConverter.ToString(provider2.ComputeHash(bytes)).Replace("-", "");
                        ModifyReg(RegPath, "date", str6, false);
                    }
                    else
                    {
                        #region
                        int.TryParse(nowUsedDate, out nowDate);
                        int lastOpeDat = 0;
                        int.TryParse(lastOpeDate, out lastOpeDat);
                        // Same clock-rollback check as on the activation path: it warns and
                        // updates the last-run date only when network time confirms the local
                        // date.
                        if (nowDate < lastOpeDat)
                        {
                            int ResendTimes = 10;
                            string strNow = string.Empty;
                            while (ResendTimes > 0)
                            {
                                ResendTimes--;
                                strNow = getNetTimeUser();
                                if (!strNow.Equals(string.Empty)) break;
                                System.Threading.Thread.Sleep(1000);
                            }

                            if (strNow.Equals(string.Empty))
                            {
                                MessageBox.Show("本台电脑网络异常，请检测网络连接！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                string nowNetDate = Convert.ToDateTime(strNow).ToString("yyyyMMdd");
                                if (!nowUsedDate.Equals(nowNetDate))
                                {
                                    MessageBox.Show("本台电脑系统时间未与网络时间同步,请检查本台电脑时间设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    string encryStr = encryptHelper.AESEncrypt(nowUsedDate);
                                    ModifyReg(RegPath, "lasopedat", encryStr, false);
                                }
                            }
                        }


                        // Any value that fails to decrypt or parse becomes 0.
                        string str8 = encryptHelper.AESDecrypt(str7);
                        int num = 0;
                        int.TryParse(str8, out num);
                        string str13 = encryptHelper.AESDecrypt(str12);
                        int num2 = 0;
                        int.TryParse(str13, out num2);
                        int.TryParse(nowUsedDate, out nowDate);
                        // The trial ends when today is past the stored end date, when the two
                        // copies of per differ (including one of them missing), or when the
                        // counter exceeds 20130454, i.e. more than 24 increments above its seed.
                        if (nowDate > num2 || str11.Trim() != str12.Trim() || num > 20130454)
                        {
                            MessageBox.Show("试用已结束，激活软件请联系作者,QQ100000001", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            fAuthFail = true;
                            button1.Enabled = false;
                            button10.Enabled = false;
                            button1.Visible = false;
                            button10.Visible = false;
                            groupBox3.Enabled = false;
                            groupBox8.Enabled = false;
                            button12.Enabled = false;
                            button34.Enabled = false;
                            button9.Enabled = false;
                            groupBox7.Enabled = false;
                            tabPage3.Parent = this.tabControl1;
                            tabControl1.SelectedTab = tabPage3;
                        }
                        else if (!nowUsedDate.Equals(lastOpeDate))
                        {
                            string encryptStr = string.Empty;
                            encryptStr = encryptHelper.AESEncrypt(nowUsedDate);
                            ModifyReg(RegPath, "lasopedat", encryptStr, false);
                            num += 1;
                            encryptStr = encryptHelper.AESEncrypt(num.ToString());
                            ModifyReg(RegPathBak, "cnt", encryptStr, false);
                        }
                        #endregion
                    }
                }
            }

            #endregion
            #endregion


            #region 检查SysConf.mdb是否存在,不存在则创建,用于存放用户等一系列的操作员信息.
            // Created here and set to null after both database sections; the remember-password
            // lookup creates a new instance of its own.
            myAccessHelp = new AccessHelp();
            // Creates the config database when it is missing. userMsg has eight nullable text
            // columns of up to 255 characters and gets a default admin row; the database also gets
            // the bxr_msg, PcHwMsg and dbFileMsg tables.
            if (!File.Exists(SoftwareConfDbFullName))
            {
                ADOX.DataTypeEnum dataType = ADOX.DataTypeEnum.adLongVarWChar;
                int definedSize = 255;
                ADOX.ColumnAttributesEnum columnAttributes = ADOX.ColumnAttributesEnum.adColNullable;
                int i = 0;
                ADOX.Column[] testColumns = new ADOX.Column[8];
                for (i = 0; i < 8; i++)
                {
                    testColumns[i] = new ADOX.Column();
                    testColumns[i].Type = dataType;
                    testColumns[i].DefinedSize = definedSize;
                    testColumns[i].Attributes = columnAttributes;
                }
                testColumns[0].Name = "userNo";
                testColumns[1].Name = "userName";
                testColumns[2].Name = "userPsw";
                testColumns[3].Name = "userEmail";
                testColumns[4].Name = "manInputPermission";
                testColumns[5].Name = "scanInputPermission";
                testColumns[6].Name = "bxrManagePermission";
                testColumns[7].Name = "recDelPermission";
                myAccessHelp.CreateAccessTab(SoftwareConfDbFullName, DbPsw, "userMsg", testColumns);
                // Each AccessItem name must match a column created above; the default account gets
                // "Y" for all four permissions.
                AccessItem[] aitem = new AccessItem[8];
                for (i = 0; i < 8; i++) aitem[i] = new AccessItem();
                aitem[0].name = "userNo";
                aitem[0].val = "001";
                aitem[1].name = "userName";
                aitem[1].val = "admin";
                aitem[2].name = "userPsw";
                aitem[2].val = "admin";
                aitem[3].name = "userEmail";
                aitem[3].val = "";
                aitem[4].name = "manInputPermission";
                aitem[4].val = "Y";
                aitem[5].name = "scanInputPermission";
                aitem[5].val = "Y";
                aitem[6].name = "bxrManagePermission";
                aitem[6].val = "Y";
                aitem[7].name = "recDelPermission";
                aitem[7].val = "Y";
                myAccessHelp.InsertNewVals(SoftwareConfDbFullName, DbPsw, "userMsg", aitem);
                ADOX.Column[] testColumns1 = new ADOX.Column[4];
                for (i = 0; i < 4; i++)
                {
                    testColumns1[i] = new ADOX.Column();
                    testColumns1[i].Type = dataType;
                    testColumns1[i].DefinedSize = definedSize;
                    testColumns1[i].Attributes = columnAttributes;
                }
                testColumns1[0].Name = "bxrm";
                testColumns1[1].Name = "bxrgh";
                testColumns1[2].Name = "bxrzw";
                testColumns1[3].Name = "bxrbm";
                myAccessHelp.CreateAccessTab(SoftwareConfDbFullName, DbPsw, "bxr_msg", testColumns1);

                //创建电脑硬件信息数据表
                ADOX.Column[] testColumns3 = new ADOX.Column[3];
                testColumns3[0] = new ADOX.Column();
                testColumns3[0].Type = dataType;
                testColumns3[0].DefinedSize = definedSize;
                testColumns3[0].Name = "cpuId";
                testColumns3[0].Attributes = columnAttributes;

                testColumns3[1] = new ADOX.Column();
                testColumns3[1].Type = dataType;
                testColumns3[1].DefinedSize = definedSize;
                testColumns3[1].Name = "macAddr";
                testColumns3[1].Attributes = columnAttributes;

                testColumns3[2] = new ADOX.Column();
                testColumns3[2].Type = dataType;
                testColumns3[2].DefinedSize = definedSize;
                testColumns3[2].Name = "diskId";
                testColumns3[2].Attributes = columnAttributes;
                myAccessHelp.CreateAccessTab(SoftwareConfDbFullName, DbPsw, "PcHwMsg", testColumns3);
                ADOX.Column[] testColumns2 = new ADOX.Column[1];
                for (i = 0; i < 1; i++)
                {
                    testColumns2[i] = new ADOX.Column();
                    testColumns2[i].Type = dataType;
                    testColumns2[i].DefinedSize = definedSize;
                    testColumns2[i].Attributes = columnAttributes;
                }

                testColumns2[0].Name = "dbCreateDate";
                myAccessHelp.CreateAccessTab(SoftwareConfDbFullName, DbPsw, "dbFileMsg", testColumns2);

                AccessItem[] aitem1 = new AccessItem[1] { new AccessItem() };
                aitem1[0].name = "dbCreateDate";
                // Stored as yyyy-MM-dd HH:mm:ss; the record database uses the same format when its
                // age is checked at the next start.
                aitem1[0].val = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                myAccessHelp.InsertNewVals(SoftwareConfDbFullName, DbPsw, "dbFileMsg", aitem1);
            }
            else
            {
                //加载报销人信息。
                DataSet bxr_msg = new DataSet();
                // The database already exists: the first column of every bxr_msg row fills
                // comboBox7, and an empty table leaves the combo unchanged.
                bxr_msg = myAccessHelp.GetTabAllRecord(SoftwareConfDbFullName, DbPsw, "bxr_msg");
                if (bxr_msg.Tables.Count > 0 && bxr_msg.Tables[0].Rows != null && bxr_msg.Tables[0].Rows.Count > 0 &&
                    bxr_msg.Tables[0].Columns.Count >= 1)
                {
                    for (int i = 0; i < bxr_msg.Tables[0].Rows.Count; i++)
                        comboBox7.Items.Add(bxr_msg.Tables[0].Rows[i][0].ToString());
                    comboBox7.Refresh();
                }
                bxr_msg.Dispose();
            }
            #endregion

            #region 检查InvoiceRecord.mdb是否存在,不存在则创建,用于存发票记录
            if (!File.Exists(RecordDbFullName))
            {
                ADOX.DataTypeEnum dataType = ADOX.DataTypeEnum.adLongVarWChar;
                int definedSize = 255;
                ADOX.ColumnAttributesEnum columnAttributes = ADOX.ColumnAttributesEnum.adColNullable;
                int i = 0;
                // The record table has 18 columns. Only lrrq is a date column, and it gets no
                // nullable attribute; all the others are nullable text of up to 255 characters.
                ADOX.Column[] testColumns = new ADOX.Column[18];
                testColumns[0] = new ADOX.Column();
                testColumns[0].Type = ADOX.DataTypeEnum.adDate;
                testColumns[0].DefinedSize = 64;
                for (i = 1; i < 18; i++)
                {
                    testColumns[i] = new ADOX.Column();
                    testColumns[i].Type = dataType;
                    testColumns[i].DefinedSize = definedSize;
                    testColumns[i].Attributes = columnAttributes;
                }
                testColumns[0].Name = "lrrq";
                testColumns[1].Name = "fplx";
                testColumns[2].Name = "fpdm";
                testColumns[3].Name = "fphm";
                testColumns[4].Name = "fpje";
                testColumns[5].Name = "kprq";
                testColumns[6].Name = "jym";
                testColumns[7].Name = "sl";
                testColumns[8].Name = "se";
                testColumns[9].Name = "jshj";
                testColumns[10].Name = "xfmc";
                testColumns[11].Name = "pzh";
                testColumns[12].Name = "bxrm";
                testColumns[13].Name = "bxbm";
                testColumns[14].Name = "pjfl";
                testColumns[15].Name = "bz";
                testColumns[16].Name = "lrrm";
                testColumns[17].Name = "lrfs";
                myAccessHelp.CreateAccessTab(RecordDbFullName, DbPsw, "record", testColumns);

                //创建数据表用于记录数据库文件的创建时间.相当于做个监督，以便于按照年份进行数据库备份，将上一年数据库重命名。
                ADOX.Column[] testColumns2 = new ADOX.Column[1];
                for (i = 0; i < 1; i++)
                {
                    testColumns2[i] = new ADOX.Column();
                    testColumns2[i].Type = dataType;
                    testColumns2[i].DefinedSize = definedSize;
                    testColumns2[i].Attributes = columnAttributes;
                }

                testColumns2[0].Name = "dbCreateDate";
                // dbFileMsg stores the creation time, so the next start can tell in which year
                // this database was created.
                myAccessHelp.CreateAccessTab(RecordDbFullName, DbPsw, "dbFileMsg", testColumns2);

                AccessItem[] aitem = new AccessItem[1] { new AccessItem() };
                aitem[0].name = "dbCreateDate";
                aitem[0].val = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                myAccessHelp.InsertNewVals(RecordDbFullName, DbPsw, "dbFileMsg", aitem);
            }
            else
            {
                // An existing record database is checked for age; an empty creation value skips
                // the check.
                string dbcreateData = myAccessHelp.getFirstRowValue(RecordDbFullName, DbPsw, "dbFileMsg", "dbCreateDate");

                if (!dbcreateData.Equals(string.Empty))
                {
                    int ipos = dbcreateData.IndexOf("-");
                    // The text before the first dash is the four-digit year in the stored
                    // yyyy-MM-dd HH:mm:ss format.
                    string strCreateYear = dbcreateData.Substring(0, ipos);

                    string strNowYear = System.DateTime.Now.ToString("yyyy");
                    if (!strCreateYear.Equals(strNowYear))
                    {
                        // Only when the year differs and the user answers Yes is the database
                        // moved aside.
                        if (MessageBox.Show("数据库陈旧，数据库文件是" + strCreateYear + "年创建的！\r\n是否重新创建新的数据库？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string backupPathName = bakupPath + "\\手动备份";
                            if (!System.IO.Directory.Exists(backupPathName))
                            {
                                System.IO.Directory.CreateDirectory(backupPathName);
                            }

                            FileInfo dbinfo = new FileInfo(RecordDbFullName);
                            ipos = dbinfo.Name.LastIndexOf(".");
                            string tmp1 = dbinfo.Name.Substring(0, ipos);
                            // The backup keeps the base name, adds a yyyyMMddHHmmss suffix and
                            // lower-cases the extension, so a file named X.MDB becomes
                            // X_yyyyMMddHHmmss.mdb in the manual backup folder.
                            string newdbName = backupPathName + "\\" + tmp1 + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + dbinfo.Extension.ToLower();
                            try
                            {
                                // Copy comes before delete, so if the copy throws, the original
                                // stays in place and only the error message is shown.
                                File.Copy(RecordDbFullName, newdbName);
                                File.Delete(RecordDbFullName);
                                MessageBox.Show("数据库备份成功,软件重启后自动创建" + strNowYear + "数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // After the restart, the missing file sends the next start into
                                // the create branch, which builds an empty database.
                                System.Windows.Forms.Application.Restart();
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show("数据库文件更新异常！\r\n" + ex.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            dbinfo = null;
                        }
                    }
                }
            }
            #endregion
            myAccessHelp = null;

            #region 进行配置文件系统配置的加载.
            // After any expiry branch, saved settings are not restored and the controls keep their
            // designer defaults.
            if (!fAuthFail)
            {
                string tmpConfData = string.Empty;
                //pdf和Excel的存储路径.
                tmpConfData = SystemConfigHelper.GetConfigData("PdfPath", string.Empty);
                tmpConfData = SystemConfigHelper.GetConfigData("ExcelPath", string.Empty);
                // A non-empty ExcelPath value is shown in textBox5.
                if (tmpConfData.Length > 0)
                {
                    this.textBox5.Text = tmpConfData;
                }
                //获取打印设置.
                tmpConfData = SystemConfigHelper.GetConfigData("SelPrinterName", string.Empty);
                if (tmpConfData.Length > 0)
                {
                    this.comboBox1.Text = tmpConfData;
                }
                else this.comboBox1.Text = myPrintHelp.DefaultPrinter;
                tmpConfData = SystemConfigHelper.GetConfigData("PrintSize", string.Empty);
                if (tmpConfData.Length > 0)
                {
                    this.comboBox3.Text = tmpConfData;
                }
                else this.comboBox3.Text = "A4";
                tmpConfData = SystemConfigHelper.GetConfigData("PrintColor", string.Empty);
                if (tmpConfData.Length > 0)
                {
                    this.comboBox4.Text = tmpConfData;
                }
                else this.comboBox4.Text = comboBox4.Items[0].ToString();
                tmpConfData = SystemConfigHelper.GetConfigData("PageLayout", string.Empty);
                if (tmpConfData.Length > 0)
                {
                    this.comboBox2.Text = tmpConfData;
                }
                else this.comboBox2.Text = comboBox2.Items[0].ToString();
                // FucSel maps manInput, scanInput and rdPdf to indexes 0, 1 and 2 of comboBox8;
                // any other non-empty value leaves the selection unchanged but still starts timer1
                // after 50 ms.
                tmpConfData = SystemConfigHelper.GetConfigData("FucSel", string.Empty);
                if (tmpConfData.Length > 0)
                {
                    //打开软件默认功能.
                    if (tmpConfData.Trim().Equals("manInput"))
                    {
                        this.comboBox8.SelectedIndex = 0;
                    }
                    else if (tmpConfData.Trim().Equals("scanInput"))
                    {
                        this.comboBox8.SelectedIndex = 1;
                    }
                    else if (tmpConfData.Trim().Equals("rdPdf"))
                    {
                        this.comboBox8.SelectedIndex = 2;
                    }
                    timer1.Interval = 50;
                    timer1.Enabled = true;
                    timer1.Start();
                }
                else
                {
                    // With no saved default function, nothing is selected and button34 is
                    // disabled.
                    this.comboBox8.SelectedIndex = -1;
                    this.button34.Enabled = false;
                }
                tmpConfData = SystemConfigHelper.GetConfigData("rememberPsw", string.Empty);
                if (tmpConfData.Length > 0)
                {
                    // Only the exact value "Y", after trimming, turns on remember-password.
                    if (tmpConfData.Trim().Equals("Y"))
                    {
                        this.checkBox2.Checked = true;
                        //记住密码.
                        //取出账户.
                        string accountNo = SystemConfigHelper.GetConfigData("loginUserNo", string.Empty);
                        // The saved account fills textBox27 and timer2 is started with a 300 ms
                        // interval.
                        if (accountNo.Length > 0)
                        {
                            this.textBox27.Text = accountNo;
                            timer2.Enabled = true;
                            timer2.Interval = 300;
                            timer2.Start();
                            //密码.
                            myAccessHelp = new AccessHelp();
                            // An account containing both "@" and "." is looked up by the userEmail
                            // column, any other by userNo; the stored password is filled in only
                            // when one is found.
                            string psw = myAccessHelp.AccurateGetTabOneRecord(SoftwareConfDbFullName, DbPsw, "userPsw", "userMsg", accountNo.Contains("@") && accountNo.Contains(".") ? "userEmail" : "userNo", accountNo);
                            if (!psw.Equals(string.Empty))
                            {
                                this.textBox28.Text = psw;
                            }
                            myAccessHelp = null;
                        }
                    }
                    else
                    {
                        this.checkBox2.Checked = false;
                    }
                }
                else
                {
                    this.checkBox2.Checked = false;
                }
                //提取操作项.
                tmpConfData = SystemConfigHelper.GetConfigData("ItemsSet_sl", string.Empty);
                // Each ItemsSet_* key checks its checkbox only for "Y"; any other value, including
                // a missing key, clears it.
                if (tmpConfData.Trim().Equals("Y"))
                {
                    checkBox7.Checked = true;
                }
                else checkBox7.Checked = false;
                tmpConfData = SystemConfigHelper.GetConfigData("ItemsSet_se", string.Empty);
                if (tmpConfData.Trim().Equals("Y"))
                {
                    checkBox8.Checked = true;
                }
                else checkBox8.Checked = false;
                tmpConfData = SystemConfigHelper.GetConfigData("ItemsSet_jshj", string.Empty);
                if (tmpConfData.Trim().Equals("Y"))
                {
                    checkBox9.Checked = true;
                }
                else checkBox9.Checked = false;
                tmpConfData = SystemConfigHelper.GetConfigData("ItemsSet_xfmc", string.Empty);
                if (tmpConfData.Trim().Equals("Y"))
                {
                    checkBox10.Checked = true;
                }
                else checkBox10.Checked = false;
                tmpConfData = SystemConfigHelper.GetConfigData("ItemsSet_pzh", string.Empty);
                if (tmpConfData.Trim().Equals("Y"))
                {
                    checkBox11.Checked = true;
                }
                else checkBox11.Checked = false;
                tmpConfData = SystemConfigHelper.GetConfigData("ItemsSet_pjfl", string.Empty);
                if (tmpConfData.Trim().Equals("Y"))
                {
                    checkBox12.Checked = true;
                }
                else checkBox12.Checked = false;
                tmpConfData = SystemConfigHelper.GetConfigData("ItemsSet_bz", string.Empty);
                if (tmpConfData.Trim().Equals("Y"))
                {
                    checkBox13.Checked = true;
                }
                else checkBox13.Checked = false;
                // AutoSave, NotNotifyAfterSave and VouchersNoAdd follow the same "Y" rule.
                tmpConfData = SystemConfigHelper.GetConfigData("AutoSave", string.Empty);
                if (tmpConfData.Trim().Equals("Y"))
                {
                    checkBox14.Checked = true;
                }
                else checkBox14.Checked = false;
                tmpConfData = SystemConfigHelper.GetConfigData("NotNotifyAfterSave", string.Empty);
                if (tmpConfData.Trim().Equals("Y"))
                {
                    checkBox15.Checked = true;
                }
                else checkBox15.Checked = false;
                tmpConfData = SystemConfigHelper.GetConfigData("VouchersNoAdd", string.Empty);
                if (tmpConfData.Trim().Equals("Y"))
                {
                    checkBox16.Checked = true;
                }
                else checkBox16.Checked = false;
            }
            #endregion

            toolStripStatusLabel5.Text = string.Empty;
            // With a valid licence, a dongle user gets groupBox9 disabled; KeyType is then set to
            // PC_HW in both cases.
            if (fKeyValid)
            {
                if (KeyType == KEY_TYPE.USB_KEY)
                {
                    groupBox9.Enabled = false;
                }
                KeyType = KEY_TYPE.PC_HW;
            }

            #region 初始化时在桌面创建快捷方式
            //判断配置文件夹是否存在.
            if (System.IO.Directory.Exists(cfgFilePath) == false)
            {
                System.IO.Directory.CreateDirectory(cfgFilePath);
                // The shortcut target is built from the base directory plus the form's title and
                // ".exe", so it only points at the program when the executable is named after
                // this.Text.
                ShortcutCreatHelper.ShortcutCreator.CreateShortcutOnDesktop(this.Text,
                    AppDomain.CurrentDomain.BaseDirectory + this.Text + ".exe", null,
                    AppDomain.CurrentDomain.BaseDirectory + this.Text + ".exe");
                System.Windows.Forms.MessageBox.Show("已在桌面创建快捷方式\n以后使用建议从桌面快捷方式打开本软件！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion

            #region 加载导出项至配置栏.
            // The fixed list of 15 exportable field names shown in the export settings.
            listBox1.Items.Clear();
            listBox1.Items.Add("发票种类");
            listBox1.Items.Add("发票代码");
            listBox1.Items.Add("发票号码");
            listBox1.Items.Add("项目名称");
            listBox1.Items.Add("开票金额");
            listBox1.Items.Add("税额");
            listBox1.Items.Add("税率");
            listBox1.Items.Add("价税合计");
            listBox1.Items.Add("开票日期");
            listBox1.Items.Add("发票校验码");
            listBox1.Items.Add("车牌号");
            listBox1.Items.Add("类型");
            listBox1.Items.Add("通行时间");
            listBox1.Items.Add("销方名称");
            listBox1.Items.Add("销方税号");
            string str1 = null;
            #endregion

            #region 加载票据分类配置 1.4
            listBox3.Items.Clear();
            // When the category file is missing it is created with 11 default categories; each
            // line of the file then becomes an item in both listBox3 and comboBox9.
            if (!File.Exists(pjflCfgFile))
            {
                StreamWriter w = File.CreateText(pjflCfgFile);
                w.WriteLine("礼品费");
                w.WriteLine("招待费");
                w.WriteLine("办公费");
                w.WriteLine("物业费");
                w.WriteLine("水电费");
                w.WriteLine("人事费");
                w.WriteLine("快递费");
                w.WriteLine("电话费");
                w.WriteLine("过路费");
                w.WriteLine("加油费");
                w.WriteLine("交通费");

                w.Dispose();
            }
            StreamReader sr1 = new StreamReader(pjflCfgFile);
            while ((str1 = sr1.ReadLine()) != null)
            {
                listBox3.Items.Add(str1);
                comboBox9.Items.Add(str1);
            }
            sr1.Dispose();
            comboBox9.Refresh();

            #endregion

            #region 加载报销部门 1.4
            // The department file gets 6 defaults when missing; each line goes to listBox4 and to
            // comboBox10, comboBox11 and comboBox12.
            if (!File.Exists(bxbmCfgFile))
            {
                StreamWriter w = File.CreateText(bxbmCfgFile);
                w.WriteLine("市场部");
                w.WriteLine("销售部");
                w.WriteLine("人事部");
                w.WriteLine("开发部");
                w.WriteLine("服务部");
                w.WriteLine("生产部");
                w.Dispose();
            }
            sr1 = new StreamReader(bxbmCfgFile);
            while ((str1 = sr1.ReadLine()) != null)
            {
                listBox4.Items.Add(str1);
                comboBox10.Items.Add(str1);
                comboBox11.Items.Add(str1);
                comboBox12.Items.Add(str1);
            }
            comboBox10.Refresh();
            comboBox11.Refresh();
            comboBox12.Refresh();
            sr1.Dispose();
            #endregion

            listBox2.Items.Clear();
            // fExpCfgFileExist records whether an export-field selection was saved; when it
            // exists, each line becomes a selected field in listBox2.
            if (!File.Exists(outItemsCfgFile))
            {
                fExpCfgFileExist = false;
            }
            else
            {
                fExpCfgFileExist = true;
                str1 = null;
                StreamReader sr = new StreamReader(outItemsCfgFile);
                while ((str1 = sr.ReadLine()) != null)
                {
                    listBox2.Items.Add(str1);
                }
                sr.Dispose();
            }
        }
        #endregion
    }
}
